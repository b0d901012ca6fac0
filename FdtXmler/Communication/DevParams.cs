/*
 * Groups DevParam entries, each written as a repeated DevParam element directly under a DevParams
 * element. GenFDTDTMDeviceParameters holds a list of these groups.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DevParams {
        
        private System.Collections.Generic.List<DevParam> _devParamList;

        
        [System.Xml.Serialization.XmlElementAttribute("DevParam")]
        public System.Collections.Generic.List<DevParam> DevParamList
        {
            get {
                return this._devParamList;
            }
            set {
                this._devParamList = value;
            }
        }

        /// <summary>
        /// The list starts empty, so parameters can be added without a null check.
        /// </summary>
        public DevParams()
        {
            this._devParamList = new System.Collections.Generic.List<DevParam>();
        }
    }
}
