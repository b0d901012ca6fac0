using System;
using System.Globalization;

namespace Validation
{
    /// <summary>
    /// Class ValidatorNumericRangeUnsigned.
    /// </summary>
    public class ValidatorNumericRangeUnsigned : IValidator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeUnsigned"/> class.
        /// </summary>
        public ValidatorNumericRangeUnsigned() : this(UInt64.MinValue, UInt64.MaxValue) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeUnsigned"/> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public ValidatorNumericRangeUnsigned(ulong min, ulong max) : this(min, max, 0) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorNumericRangeUnsigned"/> class.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <param name="step">The step.</param>
        public ValidatorNumericRangeUnsigned(ulong min, ulong max, ulong step)
        {
            // Min greater than Max is not rejected here; with such a range every value fails the
            // range test.
            Min = min;
            Max = max;
            Step = step;

            errorText = string.Empty;
        }

        private string errorText;
        public string ErrorMessage
        {
            get { return errorText; }
        }

        public ulong Max { get; private set; }

        public ulong Min { get; private set; }

        public ulong Step { get; private set; }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the parameter value is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid(string parameterValue)
        {
            try
            {
                // A single backspace character passes without parsing, and ErrorMessage keeps its
                // previous value.
                if (parameterValue == "\b")
                {
                    return true;
                }

                // Null converts to 0. A negative number such as "-1" throws OverflowException
                // rather than FormatException, so it gets the overflow message.
                ulong result = Convert.ToUInt64(parameterValue, CultureInfo.InvariantCulture);

                if (result >= Min && result <= Max)
                {
                    // For ulong, Step <= 0 only matches 0, which disables the check and avoids a
                    // division by zero. Multiples count from zero: with Min 3 and Step 4, 4 and 8
                    // pass but 3 fails.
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
                errorText = "Not a valid unsigned integer number.";

                return false;
            }
            catch (OverflowException)
            {
                // Reports the UInt64 limits rather than Min and Max, because the text did not fit
                // in a ulong at all.
                errorText = string.Format(CultureInfo.InvariantCulture,
                                          "The value is less than {0} or greater than {1}.",
                                          UInt64.MinValue, UInt64.MaxValue);
                return false;
            }
        }
    }
}
