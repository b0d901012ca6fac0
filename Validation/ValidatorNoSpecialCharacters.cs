/*
 * Accepts a string when every character is a letter or digit, and treats null and empty input as
 * valid. The loop stops at the first other character, stores a fixed message in ErrorMessage and
 * returns false.
 */
using System;
using System.Text;

namespace Validation
{
    public class ValidatorNoSpecialCharacters : IValidator
    {
        public string ErrorMessage
        {
            get { return errorText; }
            set { this.errorText = value; }
        }

        public string ValidateNoSpecialCharacters
        {
            get { return validateNoSpecialCharacters; }
        }

        private string validateNoSpecialCharacters = string.Empty;
        private string errorText;
        private bool valid = true;
        private StringBuilder correctedText;


        public bool IsValid(string parameterValue)
        {
            if (parameterValue != null && parameterValue != "")
            {
                for (int i = 0; i < parameterValue.Length; i++)
                {
                    // Char.IsLetterOrDigit uses Unicode categories, so accented or non-Latin
                    // letters pass while spaces, punctuation and symbols fail.
                    valid = Char.IsLetterOrDigit(parameterValue[i]);
                    if (!valid)
                    {
                        errorText = "Please enter letters or digits only";
                        return valid;
                    }
                }

            }
            return true;

        }
    }
}
