/*
 * Groups DevCmd entries, each written as a repeated DevCmd element directly under a DevCommands
 * element. GenFDTDTMDeviceParameters holds a list of these groups.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DevCommands {
        
        private System.Collections.Generic.List<DevCmd> _devCmdList;
        
        [System.Xml.Serialization.XmlElementAttribute("DevCmd")]
        public System.Collections.Generic.List<DevCmd> DevCmdList
        {
            get {
                return this._devCmdList;
            }
            set {
                this._devCmdList = value;
            }
        }

        /// <summary>
        /// The list starts empty, so commands can be added without a null check.
        /// </summary>
        public DevCommands()
        {
            this._devCmdList = new System.Collections.Generic.List<DevCmd>();
        }
    }
}
