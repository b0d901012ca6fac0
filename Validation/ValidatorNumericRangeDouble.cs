/*
 * Parses a string as a double with invariant culture and accepts it when it lies within the
 * inclusive [Min, Max] range and, if Step is positive, is an exact multiple of Step. Each parsed
 * outcome overwrites ErrorMessage: it is empty on success and holds a formatted reason on a range,
 * step, format or overflow failure. A lone backspace is accepted without touching the message.
 */
using System;
using System.Globalization;

namespace Validation
{
    /// <summary>
    /// Class ValidatorNumericRangeDouble.
    /// </summary>
    public class ValidatorNumericRangeDouble : IValidator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeDouble" /> class.
        /// </summary>
        public ValidatorNumericRangeDouble() : this(double.MinValue, double.MaxValue) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeDouble" /> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public ValidatorNumericRangeDouble(double min, double max) : this(min, max, 0) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeDouble" /> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <param name="step">The step.</param>
        public ValidatorNumericRangeDouble(double min, double max, double step)
        {
            Min = min;
            Max = max;
            // A Step of zero, which the two shorter constructors pass, turns off the multiple
            // check in IsValid.
            Step = step;

            errorText = string.Empty;
        }

        private string errorText;
        public string ErrorMessage
        {
            get { return errorText; }
        }

        public double Max { get; private set; }

        public double Min { get; private set; }

        public double Step { get; private set; }

        public bool IsValid(string parameterValue)
        {
            double result;
            try
            {
                if (parameterValue == "\b")
                {
                    return true;
                }

                // Invariant culture makes "." the decimal separator whatever the machine's locale.
                // A null string converts to 0 and is then range-checked.
                result = Convert.ToDouble(parameterValue, CultureInfo.InvariantCulture);

                if (result >= Min && result <= Max)
                {
                    // The remainder is taken on doubles, so with Step 2.5, "7.5" gives 0 and
                    // passes while "7" gives 2 and fails.
                    if (Step <= 0 || result % Step == 0)
                    {
                        errorText = string.Empty;
                        return true;
                    }
                    else
                    {
                        errorText = string.Format(CultureInfo.InvariantCulture,
                                                  "Parameter value {0} is invalid for step {1}.", result, Step);
                        return false;
                    }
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
                // Text that is not a number, including an empty string, ends up here.
                errorText = "Not a valid signed integer number.";

                return false;
            }
            catch (OverflowException)
            {
                // Reached only if the conversion raises OverflowException, and the result is false
                // like the other failures.
                errorText = string.Format(CultureInfo.InvariantCulture,
                                          "The value is less than {0} or greater than {1}.",
                                          Int64.MinValue, Int64.MaxValue);
                return false;
            }
        }

    }
}
