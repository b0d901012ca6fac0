/*
 * Holds a byteArray string that OnDataExchangeRequest copies from a template attribute.
 */
namespace FDTInterfaces
{
    public class CommunicationData
    {
        private string _byteArray;
        public string byteArray { get { return _byteArray; } set { _byteArray = value; } }
        public CommunicationData()
        {
            _byteArray = "";
        }
    }
}
