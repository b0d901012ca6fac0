namespace Validation
{
    /// <summary>
    /// Validator type enum values.
    /// </summary>
    public enum ValidatorType
    {
        /// <summary>
        /// The explicit 0 fixes the first value and the rest follow in declaration order, so
        /// inserting a member renumbers every member after it.
        /// </summary>
        NumericRangeSigned = 0,
        NumericRangeUnsigned,
        NumericRangeDouble,
        NumericRangeFloat,
        PackedAscii
    }
    /// <summary>
    /// Holds one validator of each kind. The constructor creates all of them, so the properties are
    /// non-null unless a caller assigns null.
    /// </summary>
    public class Validator
    {
        /// <summary>
        /// The setters replace the whole instance. The range validators give Min, Max and Step
        /// private setters, so a new range needs a new validator object.
        /// </summary>
        private ValidatorNumericRangeSigned numericRangeSignedValidator;
        /// <summary>
        /// Gets or sets the numeric range signed validator.
        /// </summary>
        /// <value>
        /// The numeric range signed validator.
        /// </value>
        public ValidatorNumericRangeSigned NumericRangeSignedValidator
        {
            get { return numericRangeSignedValidator; }
            set { numericRangeSignedValidator = value; }
        }

        private ValidatorNumericRangeUnsigned numericRangeUnsignedValidator;
        /// <summary>
        /// Gets or sets the numeric range unsigned validator.
        /// </summary>
        /// <value>
        /// The numeric range unsigned validator.
        /// </value>
        public ValidatorNumericRangeUnsigned NumericRangeUnsignedValidator
        {
            get { return numericRangeUnsignedValidator; }
            set { numericRangeUnsignedValidator = value; }
        }

        private ValidatorNumericRangeDouble numericRangeDoubleValidator;
        /// <summary>
        /// Gets or sets the numeric range double validator.
        /// </summary>
        /// <value>
        /// The numeric range double validator.
        /// </value>
        public ValidatorNumericRangeDouble NumericRangeDoubleValidator
        {
            get { return numericRangeDoubleValidator; }
            set { numericRangeDoubleValidator = value; }
        }

        private ValidatorNumericRangeFloat numericRangeFloatValidator;
        /// <summary>
        /// Gets or sets the numeric range float validator.
        /// </summary>
        /// <value>
        /// The numeric range float validator.
        /// </value>
        public ValidatorNumericRangeFloat NumericRangeFloatValidator
        {
            get { return numericRangeFloatValidator; }
            set { numericRangeFloatValidator = value; }
        }

        private ValidatorPackedAscii packedAsciiValidator;
        /// <summary>
        /// Gets or sets the packed ASCII validator.
        /// </summary>
        /// <value>
        /// The packed ASCII validator.
        /// </value>
        public ValidatorPackedAscii PackedAsciiValidator
        {
            get { return packedAsciiValidator; }
            set { packedAsciiValidator = value; }
        }

        private ValidatorNoSpecialCharacters noSpecialCharValidator;
        public ValidatorNoSpecialCharacters NoSpecialCharValidator
        {
            get { return noSpecialCharValidator; }
            set { this.noSpecialCharValidator = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Validator" /> class.
        /// </summary>
        public Validator()
        {
            // The numeric range validators start with the full range of their type and a step of
            // 0, so they check only that the text parses.
            numericRangeSignedValidator = new ValidatorNumericRangeSigned();
            numericRangeUnsignedValidator = new ValidatorNumericRangeUnsigned();
            numericRangeDoubleValidator = new ValidatorNumericRangeDouble();
            numericRangeFloatValidator = new ValidatorNumericRangeFloat();
            packedAsciiValidator = new ValidatorPackedAscii();
            noSpecialCharValidator = new ValidatorNoSpecialCharacters();
        }
    }
}
