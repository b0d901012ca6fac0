/*
 * Collects nine setup parameters, each wrapped in its own CustomDataType that carries a tag,
 * UI-side and device-side values, a unit, and enabled and modified flags. The properties are plain
 * reference accessors with no validation or change tracking, so any edit, apply or cancel logic
 * runs on the CustomDataType objects themselves. The constructor fills every field with a new
 * default instance, so all getters return non-null objects until a caller assigns null.
 */
namespace GenericBO
{
    public class BasicSetup
    {
        /// <summary>
        /// This actuatorType is a separate object from the Actuator class field of the same name,
        /// and nothing here links the two, so a value set on one does not appear on the other.
        /// </summary>
        private CustomDataType actuatorType;
        private CustomDataType actuatorFunction;
        private CustomDataType displayUnit;
        private CustomDataType failSafeAction;
        private CustomDataType deadband;
        private CustomDataType setpointDirection;
        private CustomDataType displayDirection;
        private CustomDataType tightClosing;
        private CustomDataType startupMode;

        public CustomDataType StartupMode
        {
            get
            {
                return startupMode;
            }
            set
            {
                startupMode = value;
            }
        }

        public CustomDataType TightClosing
        {
            get
            {
                return tightClosing;
            }
            set
            {
                tightClosing = value;
            }
        }

        public CustomDataType DisplayDirection
        {
            get
            {
                return displayDirection;
            }
            set
            {
                displayDirection = value;
            }
        }

        public CustomDataType SetpointDirection
        {
            get
            {
                return setpointDirection;
            }
            set
            {
                setpointDirection = value;
            }
        }

        public CustomDataType Deadband
        {
            get
            {
                return deadband;
            }
            set
            {
                deadband = value;
            }
        }

        public CustomDataType FailSafeAction
        {
            get
            {
                return failSafeAction;
            }
            set
            {
                failSafeAction = value;
            }
        }

        public CustomDataType DisplayUnit
        {
            get
            {
                return displayUnit;
            }
            set
            {
                displayUnit = value;
            }
        }

        public CustomDataType ActuatorFunction
        {
            get
            {
                return actuatorFunction;
            }
            set
            {
                actuatorFunction = value;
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

        /// <summary>
        /// Each field gets a distinct instance holding empty strings, both flags false,
        /// State.Default and DataType.String, as set by the CustomDataType parameterless
        /// constructor.
        /// </summary>
        public BasicSetup()
        {
            actuatorType = new CustomDataType();
            actuatorFunction = new CustomDataType();
            displayUnit = new CustomDataType();
            failSafeAction = new CustomDataType();
            deadband = new CustomDataType();
            setpointDirection = new CustomDataType();
            displayDirection = new CustomDataType();
            tightClosing = new CustomDataType();
            startupMode = new CustomDataType();
        }
    }
}
