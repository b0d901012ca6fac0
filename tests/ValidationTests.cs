/*
 * Checks the input validators used for parameter entry. Each IsValid call returns a bool and
 * leaves the reason for the latest failure in ErrorMessage, so every message is checked right
 * after its failing call. Numeric validators take optional range bounds and an optional step, and
 * the string validators restrict which characters are allowed.
 */
using Validation;
using Xunit;

namespace MT2523v1Dtm.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void SignedRangeWithStep()
        {
            ValidatorNumericRangeSigned validator = new ValidatorNumericRangeSigned(-10, 100, 5);
            Assert.True(validator.IsValid("-5"));
            // A lone backspace character passes, as it does for the float validator.
            Assert.True(validator.IsValid("\b"));
            // 7 is inside the range but does not fall on step 5, while -5 does.
            Assert.False(validator.IsValid("7"));
            Assert.Equal("Parameter value 7 is invalid for step 5.", validator.ErrorMessage);
            Assert.False(validator.IsValid("105"));
            Assert.Equal("Parameter value is out of range [-10,100].", validator.ErrorMessage);
            Assert.False(validator.IsValid("ten"));
            Assert.Equal("Not a valid signed integer number.", validator.ErrorMessage);
            // Twenty digits cannot parse as a signed integer, so the input is refused before any
            // range check.
            Assert.False(validator.IsValid("99999999999999999999"));
        }

        [Fact]
        public void UnsignedRangeRefusesNegativeNumbers()
        {
            ValidatorNumericRangeUnsigned validator = new ValidatorNumericRangeUnsigned(1, 400);
            Assert.True(validator.IsValid("400"));
            // 0 is below the minimum 1. -1 fails earlier, with the full unsigned 64-bit range in
            // the message, because it cannot parse as an unsigned value.
            Assert.False(validator.IsValid("0"));
            Assert.False(validator.IsValid("-1"));
            Assert.Equal("The value is less than 0 or greater than 18446744073709551615.", validator.ErrorMessage);
            Assert.False(validator.IsValid("x"));
            Assert.Equal("Not a valid unsigned integer number.", validator.ErrorMessage);
        }

        [Fact]
        public void DoubleRangeTakesNumbersInRangeAndStep()
        {
            ValidatorNumericRangeDouble validator = new ValidatorNumericRangeDouble(0, 10, 2);
            Assert.True(validator.IsValid("4"));
            Assert.False(validator.IsValid("3"));
            Assert.False(validator.IsValid("12"));
            Assert.Equal("Parameter value is out of range [0,10].", validator.ErrorMessage);
            // 1.5 is in range but not a multiple of step 2; without a step the same value passes,
            // and the parameterless validator accepts even 1e300.
            Assert.False(validator.IsValid("1.5"));
            Assert.True(new ValidatorNumericRangeDouble(0, 10).IsValid("1.5"));
            Assert.True(new ValidatorNumericRangeDouble().IsValid("1e300"));
        }

        [Fact]
        public void FloatTakesNumbersInRangeAPointOrBackspace()
        {
            ValidatorNumericRangeFloat validator = new ValidatorNumericRangeFloat(0, 20);
            Assert.True(validator.IsValid("12.5"));
            // A lone point passes as well as backspace, and the parameterless validator accepts
            // negative numbers.
            Assert.True(validator.IsValid("."));
            Assert.True(validator.IsValid("\b"));
            Assert.True(new ValidatorNumericRangeFloat().IsValid("-3"));
            Assert.False(validator.IsValid("21"));
            Assert.Equal("Parameter value is out of range [0,20].", validator.ErrorMessage);
            // A lone e cannot parse as a double, so it gets the parse message instead of the range
            // message.
            Assert.False(validator.IsValid("e"));
            Assert.Equal("Not a valid double number.", validator.ErrorMessage);
        }

        [Fact]
        public void PackedAsciiTakesCharacters32To95()
        {
            ValidatorPackedAscii validator = new ValidatorPackedAscii();
            // Packed ASCII allows codes 32 to 95, so space, digits, capitals and symbols such as -
            // _ ? pass; lower-case t is 116 and is refused.
            Assert.True(validator.IsValid("LT-101 _?"));
            Assert.Equal("", validator.ErrorMessage);
            Assert.False(validator.IsValid("Lt"));
            Assert.Equal("Invalid character for packed ASCII.", validator.ErrorMessage);
            // ValidatorError carries the same text as ErrorMessage.
            Assert.Equal("Invalid character for packed ASCII.", validator.ValidatorError);
            // An empty string passes and clears the previous error message.
            Assert.True(validator.IsValid(""));
            Assert.Equal("", validator.ErrorMessage);
        }

        [Fact]
        public void NoSpecialCharactersTakesLettersAndDigits()
        {
            ValidatorNoSpecialCharacters validator = new ValidatorNoSpecialCharacters();
            Assert.True(validator.IsValid("Tank1"));
            Assert.True(validator.IsValid(""));
            // A space counts as a special character and is refused.
            Assert.False(validator.IsValid("Tank 1"));
            Assert.Equal("Please enter letters or digits only", validator.ErrorMessage);
        }
    }
}
