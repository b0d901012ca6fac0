/*
 * Describes one device parameter as a flat XML element in which every setting is an attribute:
 * text fields for name, storage, value and description, and integers for revision, timing,
 * ordering, identifiers and flags. DevParams gathers these into lists held by
 * GenFDTDTMDeviceParameters, and XmlSerializer fills them through the public properties after
 * running the parameterless constructor.
 */
namespace FdtXmler.Communication {
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DevParam {
        
        private string _name;
        
        private string _storage;
        
        private string _description;
        
        private int _revision;
        
        private int _cmdDelayTime;
        
        private int _rdOrder;
        
        private int _wrOrder;
        
        private int _tokenizeID;
        
        private int _docuOrder;
        
        private int _updateCycle;
        
        private int _isChannel;
        
        private int _isInput;
        
        private int _isOutput;
        
        private int _isExportedVariable;
        
        private int _isWorking;
        
        private string _value;
        
        /// <summary>
        /// The flags are integers rather than booleans, so the XML carries numeric text such as 0
        /// or 1, and any value in int range is accepted. An absent flag reads as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int isworking {
            get {
                return this._isWorking;
            }
            set {
                this._isWorking = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int isexportedvariable {
            get {
                return this._isExportedVariable;
            }
            set {
                this._isExportedVariable = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer takes the attribute name from the property name. This one is therefore
        /// spelled isOutput in the XML, and isInput likewise, while the other flags are all
        /// lowercase. Renaming a property changes which attribute is read and written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int isOutput {
            get {
                return this._isOutput;
            }
            set {
                this._isOutput = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int isInput {
            get {
                return this._isInput;
            }
            set {
                this._isInput = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int ischannel {
            get {
                return this._isChannel;
            }
            set {
                this._isChannel = value;
            }
        }
        
        /// <summary>
        /// As with every integer attribute here, text that is not a whole number makes the whole
        /// deserialization throw; the value does not just fall back to 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int updatecycle {
            get {
                return this._updateCycle;
            }
            set {
                this._updateCycle = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int docuorder {
            get {
                return this._docuOrder;
            }
            set {
                this._docuOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int tokenizeid {
            get {
                return this._tokenizeID;
            }
            set {
                this._tokenizeID = value;
            }
        }
        
        /// <summary>
        /// wrorder, rdorder and docuorder are plain integers. Nothing in this class checks their
        /// range or uniqueness, so duplicates are kept as given.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int wrorder {
            get {
                return this._wrOrder;
            }
            set {
                this._wrOrder = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int rdorder {
            get {
                return this._rdOrder;
            }
            set {
                this._rdOrder = value;
            }
        }
        
        /// <summary>
        /// Typed as int here, while DevCmd keeps its cmddelaytime as a string, so the same
        /// attribute name is parsed differently on the two elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int cmddelaytime {
            get {
                return this._cmdDelayTime;
            }
            set {
                this._cmdDelayTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int revision {
            get {
                return this._revision;
            }
            set {
                this._revision = value;
            }
        }
        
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
        /// XmlSerializer leaves out string attributes that are null, so storage, value and
        /// description appear in the output only once they are set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string storage {
            get {
                return this._storage;
            }
            set {
                this._storage = value;
            }
        }
        
        /// <summary>
        /// Inside this setter the keyword value is the incoming argument, not the property of the
        /// same name, so the assignment stores the new text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string value
        {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
        /// <summary>
        /// Setting name to an empty string instead of null means a new DevParam always writes a
        /// name attribute, even before a name is assigned.
        /// </summary>
        public DevParam()
        {
            this._name = "";
        }
    }
}
