/*
 * Represents one device parameter as a pair of values: the value being edited in the user
 * interface and the value held as the device's, plus a tag, a unit, enabled and modified flags, a
 * validation state and a data type. ApplyChanges copies the UI value into the device value, and
 * CancelChanges does the reverse; both clear Modified. No setter updates Modified, so callers that
 * edit UserInterfaceValue must set it themselves.
 */
using System;

namespace GenericBO
{
    public class CustomDataType
    {
        private string tag;
        private string userInterfaceValue;
        private string deviceValue;
        private string units;
        private Boolean enabled;
        private Boolean modified;
        /// <summary>
        /// Apart from the constructors, only the DataState setter changes this value; nothing in
        /// this class derives it from the stored values.
        /// </summary>
        private State dataState;

        private DataType dataType;

        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public string UserInterfaceValue
        {
            get
            {
                return userInterfaceValue;
            }
            set
            {
                userInterfaceValue = value;
            }
        }

        public string DeviceValue
        {
            get
            {
                return deviceValue;
            }
            set
            {
                deviceValue = value;
            }
        }

        public string Unit
        {
            get
            {
                return units;
            }
            set
            {
                units = value;
            }
        }

        public Boolean Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public Boolean Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
            }
        }

        public State DataState
        {
            get
            {
                return dataState;
            }
            set
            {
                dataState = value;
            }
        }

        public DataType DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        public CustomDataType()
        {
            tag = "";
            userInterfaceValue = "";
            deviceValue = "";
            units = "";
            enabled = false;
            modified = false;
            dataState = State.Default;
            dataType = DataType.String;
        }

        /// <summary>
        /// Value seeds both userInterfaceValue and deviceValue, so a new instance has no pending
        /// edit, while Modified is still taken from the argument as given.
        /// </summary>
        public CustomDataType(string Tag, string Value, string Units, Boolean Enabled, Boolean Modified)
        {
            tag = Tag;
            userInterfaceValue = Value;
            deviceValue = Value;
            units = Units;
            enabled = Enabled;
            modified = Modified;
            dataState = State.Default;
            dataType = DataType.String;
        }

        public void ApplyChanges()
        {
            deviceValue = userInterfaceValue;
            modified = false;
        }

        /// <summary>
        /// Example: with the device value "10" and the UI value edited to "12", CancelChanges sets
        /// the UI value back to "10".
        /// </summary>
        public void CancelChanges()
        {
            userInterfaceValue = deviceValue;
            modified = false;
        }
    }
}
