/*
 * Describes one request group for the user-interface XML: seven text attributes such as name,
 * requestCount and lastUpdate, plus IncludedParam entries written as repeated child elements.
 * RequestGroups collects these, and UserInterfaceParameters holds a list of RequestGroups and
 * serializes the tree with XmlSerializer.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RequestGroup {
        
        private string _name;
        
        /// <summary>
        /// Every attribute, including requestCount and lastUpdate, is kept as a string. The XML
        /// text is stored as-is, with no number or date parsing and no format check.
        /// </summary>
        private string _requestCount;
        
        private string _save;
        
        private string _upload;
        
        private string _download;
        
        private string _errorSeverity;
        
        private string _lastUpdate;
        
        private System.Collections.Generic.List<IncludedParam> includedParamList;
        
        /// <summary>
        /// Each IncludedParam element directly under RequestGroup becomes one item, in document
        /// order, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IncludedParam")]
        public System.Collections.Generic.List<IncludedParam> IncludedParamList
        {
            get {
                return this.includedParamList;
            }
            set {
                this.includedParamList = value;
            }
        }
        
        /// <summary>
        /// Attribute names follow the property spelling, so lastUpdate, errorSeverity and
        /// requestCount are camel case in the XML and must match exactly.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string lastUpdate
        {
            get {
                return this._lastUpdate;
            }
            set {
                this._lastUpdate = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string errorSeverity
        {
            get
            {
                return this._errorSeverity;
            }
            set
            {
                this._errorSeverity = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string download
        {
            get
            {
                return this._download;
            }
            set
            {
                this._download = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string upload
        {
            get
            {
                return this._upload;
            }
            set
            {
                this._upload = value;
            }
        }

        /// <summary>
        /// save, upload and download are strings as well, so any text the XML holds for them is
        /// accepted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string save
        {
            get
            {
                return this._save;
            }
            set
            {
                this._save = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string requestCount
        {
            get
            {
                return this._requestCount;
            }
            set
            {
                this._requestCount = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        /// <summary>
        /// Only the list is initialized. The string attributes start null, and XmlSerializer leaves
        /// null attributes out of the output until they are set.
        /// </summary>
        public RequestGroup()
        {
            this.includedParamList = new System.Collections.Generic.List<IncludedParam>();
        }
    }
}
