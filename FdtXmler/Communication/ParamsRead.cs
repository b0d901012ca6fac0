/*
 * Represents one read group of a DevCmd, holding DevCmd2Param entries that are written as repeated
 * DevCmd2Param elements directly under a ParamsRead element.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParamsRead {
        
        private System.Collections.Generic.List<DevCmd2Param> _devCmd2ParamList;
        
        [System.Xml.Serialization.XmlElementAttribute("DevCmd2Param")]
        public System.Collections.Generic.List<DevCmd2Param> DevCmd2ParamList
        {
            get {
                return this._devCmd2ParamList;
            }
            set {
                this._devCmd2ParamList = value;
            }
        }

        /// <summary>
        /// The list is assigned through the property and starts empty, so entries can be added
        /// without a null check.
        /// </summary>
        public ParamsRead()
        {
            this.DevCmd2ParamList = new System.Collections.Generic.List<DevCmd2Param>();
        }
    }
}
