/*
 * Shared root of the UI data model. The private constructor blocks construction from outside, and
 * RootNodeInstance creates the one instance on its first call and returns that same instance on
 * every later call. The root builds its identification, input, output and measured-value data at
 * once, so the whole tree exists from first access.
 */
namespace GenericBO
{
    public class RootNode
    {
        private IdentificationUCData identificationData;
        private InputUCData inputData;
        private OutputUCData outputData;
        private DisplayMeasuredValuesUCData displayMeasuredValuesData;
        public IdentificationUCData IdentificationData
        {
            get
            {
                return identificationData;
            }
            set
            {
                identificationData = value;
            }
        }

        public InputUCData InputData
        {
            get
            {
                return inputData;
            }
            set
            {
                inputData = value;
            }
        }

        public OutputUCData OutputData
        {
            get
            {
                return outputData;
            }
            set
            {
                outputData = value;
            }
        }

        public DisplayMeasuredValuesUCData DisplayMeasuredValues
        {
            get
            {
                return displayMeasuredValuesData;
            }
            set
            {
                displayMeasuredValuesData = value;
            }
        }

        /// <summary>
        /// Private, so RootNodeInstance is the only way for outside code to obtain a RootNode.
        /// </summary>
        private RootNode()
        {
            identificationData = new IdentificationUCData();
            inputData = new InputUCData();
            outputData = new OutputUCData();
            displayMeasuredValuesData = new DisplayMeasuredValuesUCData();
        }

        /// <summary>
        /// Static, so the instance lasts for the application domain; its setters can still swap
        /// child objects, and every caller then sees the change.
        /// </summary>
        private static RootNode rootNode;

        public static RootNode RootNodeInstance()
        {
            if (rootNode == null)
            {
                rootNode = new RootNode();
            }

            return rootNode;
        }
    }
}
