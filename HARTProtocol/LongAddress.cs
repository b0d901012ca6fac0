/*
 * Holds a device's five-part long address as integers. OnConnectDone parses each part from the
 * LongAddress element's attributes with int.Parse.
 */
namespace FDTInterfaces
{
    public class LongAddress
    {
        private int _manufacturerId;
        private int _deviceTypeId;
        private int _address1;
        private int _address2;
        private int _address3;
        public int manufacturerId { get { return _manufacturerId; } set { _manufacturerId = value; } }
        public int deviceTypeId { get { return _deviceTypeId; } set { _deviceTypeId = value; } }
        public int address1 { get { return _address1; } set { _address1 = value; } }
        public int address2 { get { return _address2; } set { _address2 = value; } }
        public int address3 { get { return _address3; } set { _address3 = value; } }
        public LongAddress()
        {
            // Only manufacturerId is set here; the other int fields already default to zero.
            _manufacturerId = 0;
        }
    }
}
