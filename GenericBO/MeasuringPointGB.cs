/*
 * Holds four measuring-point parameters as CustomDataType objects, reached through
 * IdentificationUCData.MeasuringPoint.
 */
namespace GenericBO
{
    public class MeasuringPointGB
    {
        private CustomDataType description;
        /// <summary>
        /// This Tag is a whole CustomDataType, distinct from the string Tag property inside each
        /// CustomDataType.
        /// </summary>
        private CustomDataType tag;
        private CustomDataType userMessage;
        /// <summary>
        /// Date is held like the others as a string-typed CustomDataType, and nothing here parses
        /// or formats it.
        /// </summary>
        private CustomDataType date;

        public CustomDataType Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public CustomDataType Tag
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

        public CustomDataType UserMessage
        {
            get
            {
                return userMessage;
            }
            set
            {
                userMessage = value;
            }
        }


        public CustomDataType Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        /// <summary>
        /// Each of the four fields starts as its own empty CustomDataType with DataType.String.
        /// </summary>
        public MeasuringPointGB()
        {
            description = new CustomDataType();
            tag = new CustomDataType();
            userMessage = new CustomDataType();
            date = new CustomDataType();
        }
    }
}
