/*
 * Represents one IncludedParam entry of a RequestGroup. name is written as an attribute, while
 * value and description have no XML attribute marker, so XmlSerializer writes them as child
 * elements.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IncludedParam {
        
        private string _name;
        
        private string _value;
        
        private string _description;
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        /// <summary>
        /// In this setter the keyword value is the incoming argument, not this property, so the
        /// assignment stores the new text.
        /// </summary>
        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
    }
}
