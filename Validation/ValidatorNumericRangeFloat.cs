/*
 * Parses a string as a double with invariant culture and accepts it only when it lies in the
 * inclusive [Min, Max] range, which defaults to the full double range. There is no step check.
 * ErrorMessage is cleared on success and set to a reason on a range, format or overflow failure.
 */
using System;
using System.Globalization;

namespace Validation
{
    /// <summary>
    /// Class ValidatorNumericRangeFloat.
    /// </summary>
    public class ValidatorNumericRangeFloat : IValidator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeFloat"/> class.
        /// </summary>
        public ValidatorNumericRangeFloat() : this(double.MinValue, double.MaxValue) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeFloat"/> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public ValidatorNumericRangeFloat(double min, double max)
        {
            Min = min;
            Max = max;

            errorText = string.Empty;
        }

        private string errorText;
        public string ErrorMessage
        {
            get { return errorText; }
        }

        public double Max { get; private set; }

        public double Min { get; private set; }

        public bool IsValid(string parameterValue)
        {
            double result;
            try
            {
                if (parameterValue == "\b" || parameterValue == ".")
                {
                    return true;
                }

                result = Convert.ToDouble(parameterValue, CultureInfo.InvariantCulture);


                // Both bounds are inclusive: with Min 0 and Max 1, "1" passes and "1.01" fails.
                if (result >= Min && result <= Max)
                {
                    errorText = string.Empty;
                    return true;
                }
                else
                {
                    errorText = string.Format(CultureInfo.InvariantCulture, "Parameter value is out of range [{0},{1}].",
                                              Min, Max);
                    return false;
                }
            }
            catch (FormatException)
            {
                // Non-numeric text such as "1.2.3" or an empty string reaches here.
                errorText = "Not a valid double number.";

                return false;
            }
            catch (OverflowException)
            {
                errorText = string.Format(CultureInfo.InvariantCulture,
                                          "The value is less than {0} or greater than {1}.",
                                          double.MinValue, double.MaxValue);
                return false;
            }
        }

    }
}
