namespace GenericBO
{
    public class RootNode
    {
        private IdentificationUCData identificationData;
        private InputUCData inputData;
        private OutputUCData outputData;
        private DisplayMeasuredValuesUCData displayMeausuredValuesData;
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
                return displayMeausuredValuesData;
            }
            set
            {
                displayMeausuredValuesData = value;
            }
        }

        private RootNode()
        {
            identificationData = new IdentificationUCData();
            inputData = new InputUCData();
            outputData = new OutputUCData();
            displayMeausuredValuesData = new DisplayMeasuredValuesUCData();
        }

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
