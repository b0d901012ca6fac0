/*
 * Represents one entry of a DevCmd's ParamsWrite or ParamsRead group, carrying two attributes: nm
 * as text and position as an integer, which reads as 0 when the attribute is absent.
 */
namespace FdtXmler.Communication {
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DevCmd2Param {
        
        private string _nm;
        
        private int _position;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string nm {
            get {
                return this._nm;
            }
            set {
                this._nm = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int position {
            get {
                return this._position;
            }
            set {
                this._position = value;
            }
        }
    }
}
