/*
 * Holds four measured-value parameters as CustomDataType objects: a PV units code, the PV value,
 * and a current value and range. RootNode owns one instance through its DisplayMeasuredValues
 * property.
 */
namespace GenericBO
{
    public class DisplayMeasuredValuesUCData
    {
        private CustomDataType pvUnitsCode;
        private CustomDataType pvValue;
        private CustomDataType currentValue;
        private CustomDataType currentRange;

        public CustomDataType PVUnitsCode
        {
            get
            {
                return pvUnitsCode;
            }
            set
            {
                pvUnitsCode = value;
            }
        }

        public CustomDataType PVValue
        {
            get
            {
                return pvValue;
            }
            set
            {
                pvValue = value;
            }
        }

        public CustomDataType CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                currentValue = value;
            }
        }

        public CustomDataType CurrentRange
        {
            get
            {
                return currentRange;
            }
            set
            {
                currentRange = value;
            }
        }

        /// <summary>
        /// The fields are set in a different order from their declarations, but each of the four
        /// still gets its own new empty instance, so none starts null.
        /// </summary>
        public DisplayMeasuredValuesUCData()
        {
            pvUnitsCode = new CustomDataType();
            pvValue = new CustomDataType();
            currentRange = new CustomDataType();
            currentValue = new CustomDataType();
        }
    }
}
