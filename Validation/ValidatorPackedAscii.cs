namespace Validation
{
    /// <summary>
    /// Class ValidatorPackedAscii.
    /// </summary>
    public class ValidatorPackedAscii : IValidator
    {
        /// <summary>
        /// IsValid and ValidatePackedAsciiChar share this message, and every character check
        /// overwrites it.
        /// </summary>
        private string validatePackedAsciiCharMessage = string.Empty;
        /// <summary>
        /// Gets the validate packed ASCII char message.
        /// </summary>
        /// <value>
        /// The validate packed ASCII char message.
        /// </value>
        public string ValidatePackedAsciiCharMessage
        {
            get { return validatePackedAsciiCharMessage; }
        }

        //Packed ASCII Characters from 32 to 95.
        private const byte PACKED_ASCII_LOW = 32;
        /// <summary>
        /// The range 32 to 95 runs from space to underscore, so lowercase letters are rejected.
        /// </summary>
        private const byte PACKED_ASCII_HIGH = 95;

        #region Validation members

        private bool valid = true;
        /// <summary>
        /// Null until the first IsValid. After that it holds a copy of the message that call left.
        /// </summary>
        private string validatorError;

        /// <summary>
        /// Gets the validator error.
        /// </summary>
        /// <value>The validator error.</value>
        public string ValidatorError
        {
            get { return validatorError; }
        }

        public string ErrorMessage
        {
            get { return validatePackedAsciiCharMessage; }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <param name="parameterValue">The parameter value.</param>
        /// <returns>True if valid, otherwise false.</returns>
        public bool IsValid(string parameterValue)
        {
            // Reset so that a failure from an earlier call does not carry over.
            valid = true;
            validatePackedAsciiCharMessage = string.Empty;
            // Null and empty text both pass.
            if (parameterValue != null)
            {

                for (int i = 0; i < parameterValue.Length; i++)
                {
                    valid = ValidatePackedAsciiChar(parameterValue[i]);
                    if (!valid)
                    {
                        // Stops at the first bad character, so the message set for it stays.
                        break;
                    }
                }
            }
            validatorError = ValidatePackedAsciiCharMessage;
            return valid;
        }
        #endregion

        /// <summary>
        /// Validates the packed ASCII character.
        /// </summary>
        /// <param name="asciiValue">The ASCII value.</param>
        /// <returns>True if valid, false otherwise.</returns>
        public bool ValidatePackedAsciiChar(char asciiValue)
        {
            //
            // Validate the char's range from [32..95] or backspace.
            //
            bool valid = (asciiValue >= PACKED_ASCII_LOW && asciiValue <= PACKED_ASCII_HIGH) ||
                            asciiValue == '\b';

            // This method is public, so calling it directly also changes ErrorMessage, but not
            // ValidatorError.
            validatePackedAsciiCharMessage = valid == true ? string.Empty : "Invalid character for packed ASCII.";
            return valid;
        }
    }
}
