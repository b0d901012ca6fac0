/*
 * Models one device command as an XML-serializable record: its scalar settings map to attributes
 * of a DevCmd element, and two lists hold the ParamsWrite and ParamsRead groups, each made of
 * DevCmd2Param entries. DevCommands collects these commands, and GenFDTDTMDeviceParameters
 * serializes the whole tree with XmlSerializer, which builds each object through the parameterless
 * constructor and then fills the public properties.
 */
namespace FdtXmler.Communication {
    
    
    /// <summary>
    /// Serializable marks the type for runtime serialization. DebuggerStepThrough makes the
    /// debugger step over these plain accessors instead of into them.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DevCmd {
        
        private string _name;
        
        private int _cmdGroup;
        
        private int _cmd;
        
        private int _isWriteNrd;
        
        private int _index;
        
        private int _genCommand;
        
        private int _revision;
        
        private string _cmdDelayTime;
        
        private int _replyLength;
        
        private System.Collections.Generic.List<ParamsWrite> paramsWriteList;
        
        private System.Collections.Generic.List<ParamsRead> paramsReadList;
        
        /// <summary>
        /// Because the list carries XmlElement, each ParamsWrite item is written as its own
        /// ParamsWrite element directly under DevCmd, with no wrapping list element. Reading the
        /// XML back adds one item for each such element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ParamsWrite")]
        public System.Collections.Generic.List<ParamsWrite> ParamsWriteList
        {
            get {
                return this.paramsWriteList;
            }
            set {
                this.paramsWriteList = value;
            }
        }
        
        /// <summary>
        /// Same flat mapping as ParamsWriteList: each ParamsRead element directly under DevCmd
        /// becomes one item, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ParamsRead")]
        public System.Collections.Generic.List<ParamsRead> ParamsReadList
        {
            get {
                return this.paramsReadList;
            }
            set {
                this.paramsReadList = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string name
        {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        /// <summary>
        /// An integer attribute such as this one stays 0 when it is absent from the XML. Text that
        /// is not a whole number within int range makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int cmdgroup
        {
            get {
                return this._cmdGroup;
            }
            set {
                this._cmdGroup = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int cmd
        {
            get {
                return this._cmd;
            }
            set {
                this._cmd = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int iswriteNrd
        {
            get {
                return this._isWriteNrd;
            }
            set {
                this._isWriteNrd = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int index
        {
            get {
                return this._index;
            }
            set {
                this._index = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int gencommand
        {
            get {
                return this._genCommand;
            }
            set {
                this._genCommand = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int revision
        {
            get {
                return this._revision;
            }
            set {
                this._revision = value;
            }
        }
        
        /// <summary>
        /// Held as a string, unlike DevParam.cmddelaytime, so the attribute text is kept exactly as
        /// written and is never parsed.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string cmddelaytime
        {
            get {
                return this._cmdDelayTime;
            }
            set {
                this._cmdDelayTime = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public int replylength
        {
            get {
                return this._replyLength;
            }
            set {
                this._replyLength = value;
            }
        }

        /// <summary>
        /// Both lists start empty, so callers can add groups straight away without a null check.
        /// </summary>
        public DevCmd()
        {
            try
            {
                this.paramsWriteList = new System.Collections.Generic.List<ParamsWrite>();
                this.paramsReadList = new System.Collections.Generic.List<ParamsRead>();
            }
            catch { }
        }
    }
}
