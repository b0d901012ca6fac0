/*
 * Carries a data exchange request's command number, communication reference and payload as
 * strings. OnDataExchangeRequest fills one from a template's attributes.
 */
namespace FDTInterfaces
{
    public class DataExchangeRequest
    {
        private string _commandNumber;
        private string _communicationReference;
        private CommunicationData _commData;
        public string commandNumber { get { return _commandNumber; } set { _commandNumber = value; } }
        public string communicationReference { get { return _communicationReference; } set { _communicationReference = value; } }
        public CommunicationData communicationData { get { return _commData; } set { _commData = value; } }
        public DataExchangeRequest()
        {
            _commandNumber = "";
            _communicationReference = "";
            // Starts with a non-null payload so its byteArray can be set directly.
            _commData = new CommunicationData();
        }
    }
}
