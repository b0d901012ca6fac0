/*
 * Holds seven device identity parameters (manufacturer, type, serial and sensor numbers,
 * identification, and software and hardware versions), each as a CustomDataType.
 * IdentificationUCData creates one DeviceGB alongside a MeasuringPointGB. The properties only pass
 * references through, so edits land on the CustomDataType objects, whose ApplyChanges and
 * CancelChanges act on one parameter at a time.
 */
namespace GenericBO
{
    public class DeviceGB
    {
        private CustomDataType manufacturer;
        /// <summary>
        /// The field and property names differ here: type is exposed as DeviceType, and serialNo,
        /// sensorNo and identification as SerialNumber, SensorNumber and DeviceIdentification.
        /// </summary>
        private CustomDataType type;
        private CustomDataType serialNo;
        private CustomDataType sensorNo;
        private CustomDataType identification;
        private CustomDataType softwareVersion;
        private CustomDataType hardwareVersion;

        public CustomDataType Manufacturer
        {
            get
            {
                return manufacturer;
            }
            set
            {
                manufacturer = value;
            }
        }

        public CustomDataType DeviceType
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public CustomDataType SerialNumber
        {
            get
            {
                return serialNo;
            }
            set
            {
                serialNo = value;
            }
        }

        public CustomDataType SensorNumber
        {
            get
            {
                return sensorNo;
            }
            set
            {
                sensorNo = value;
            }
        }

        public CustomDataType DeviceIdentification
        {
            get
            {
                return identification;
            }
            set
            {
                identification = value;
            }
        }

        public CustomDataType SoftwareVersion
        {
            get
            {
                return softwareVersion;
            }
            set
            {
                softwareVersion = value;
            }
        }

        public CustomDataType HardwareVersion
        {
            get
            {
                return hardwareVersion;
            }
            set
            {
                hardwareVersion = value;
            }
        }

        /// <summary>
        /// All seven fields start as separate empty instances, so no getter returns null until a
        /// caller assigns one.
        /// </summary>
        public DeviceGB()
        {
            manufacturer = new CustomDataType();
            type = new CustomDataType();
            serialNo = new CustomDataType();
            sensorNo = new CustomDataType();
            identification = new CustomDataType();
            softwareVersion = new CustomDataType();
            hardwareVersion = new CustomDataType();
        }
    }
}
