/*
 * Groups six actuator parameters of a device, each held as its own CustomDataType so that every
 * parameter carries its own tag, UI value, device value, unit and flags. The constructor gives
 * each field a fresh empty CustomDataType, so a new Actuator never returns null from its getters
 * until a caller assigns null.
 */
namespace GenericBO
{
    public class Actuator
    {
        /// <summary>
        /// Each field holds a reference, and the setters replace it rather than copy values, so one
        /// CustomDataType assigned to two owners is shared by both.
        /// </summary>
        private CustomDataType actuatorManufacturer;
        private CustomDataType actuatorModel;
        private CustomDataType actuatorType;
        private CustomDataType booster;
        private CustomDataType actuatorTorque;
        private CustomDataType supplyPressure;

        public CustomDataType ActuatorManufacturer
        {
            get
            {
                return actuatorManufacturer;
            }
            set
            {
                actuatorManufacturer = value;
            }
        }

        public CustomDataType ActuatorModel
        {
            get
            {
                return actuatorModel;
            }
            set
            {
                actuatorModel = value;
            }
        }

        public CustomDataType ActuatorType
        {
            get
            {
                return actuatorType;
            }
            set
            {
                actuatorType = value;
            }
        }

        public CustomDataType Booster
        {
            get
            {
                return booster;
            }
            set
            {
                booster = value;
            }
        }

        public CustomDataType ActuatorTorque
        {
            get
            {
                return actuatorTorque;
            }
            set
            {
                actuatorTorque = value;
            }
        }

        public CustomDataType SupplyPressure
        {
            get
            {
                return supplyPressure;
            }
            set
            {
                supplyPressure = value;
            }
        }

        /// <summary>
        /// Separate instances per field mean that ApplyChanges or CancelChanges on one parameter
        /// leaves the other five untouched.
        /// </summary>
        public Actuator()
        {
            actuatorManufacturer = new CustomDataType();
            actuatorModel = new CustomDataType();
            actuatorType = new CustomDataType();
            booster = new CustomDataType();
            actuatorTorque = new CustomDataType();
            supplyPressure = new CustomDataType();
        }
    }
}
