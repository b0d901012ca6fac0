/*
 * Caches the parsed fields of a successful connect response. OnConnectDone reads the tag, preamble
 * count, primary master and communication reference from the ConnectResponse element, and the
 * short address from the ShortAddress element.
 */
using System.Collections.Generic;

namespace FDTInterfaces
{
    public class ConnectResponse
    {
        private string _tag;
        private int _preambleCount;
        private int _primaryMaster;
        private string _communicationReference;
        /// <summary>
        /// Despite its name, this holds a single parsed integer.
        /// </summary>
        private int _shortAddressList;
        private List<LongAddress> _longAddressList;
        public string tag { get { return _tag; } set { _tag = value; } }
        public int preambleCount { get { return _preambleCount; } set { _preambleCount = value; } }
        public int primaryMaster { get { return _primaryMaster; } set { _primaryMaster = value; } }
        public string communicationReference { get { return _communicationReference; } set { _communicationReference = value; } }
        public int shortAddressList { get { return _shortAddressList; } set { _shortAddressList = value; } }
        public List<LongAddress> LongAddressList { get { return _longAddressList; } set { _longAddressList = value; } }
        public ConnectResponse()
        {
            _tag = "";
            _preambleCount=0;
            _primaryMaster=0;
            _communicationReference="";
            _shortAddressList=0;
            // The list starts empty because OnConnectDone adds a LongAddress only when the
            // response contains one, and it appends without clearing.
            _longAddressList = new List<LongAddress>();
        }
        
    }
}
