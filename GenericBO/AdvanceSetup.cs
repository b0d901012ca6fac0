/*
 * Holds two input parameters as CustomDataType objects, each created empty by the constructor, so
 * neither property is null until a caller assigns null.
 */
namespace GenericBO
{
    public class AdvanceSetup
    {
        private CustomDataType foiInput1;
        private CustomDataType foiInput2;

        public CustomDataType FOIInput2
        {
            get
            {
                return foiInput2;
            }
            set
            {
                foiInput2 = value;
            }
        }

        /// <summary>
        /// Reads and writes the field foiInput1.
        /// </summary>
        public CustomDataType FOInput1
        {
            get
            {
                return foiInput1;
            }
            set
            {
                foiInput1 = value;
            }
        }

        public AdvanceSetup()
        {
            foiInput1 = new CustomDataType();
            foiInput2 = new CustomDataType();
        }

    }
}
