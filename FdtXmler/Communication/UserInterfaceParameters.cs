/*
 * Acts as the root of the user-interface XML: a vendor attribute and a list of RequestGroups, each
 * holding RequestGroup entries with their IncludedParam children, all read and written by one
 * cached XmlSerializer. Serialize and Deserialize convert between the object tree and a string.
 * SaveToFile serializes the tree and writes the text to a file, and LoadFromFile reads a file's
 * text and then deserializes it. The bool overloads wrap the throwing forms, catch any exception
 * and return it through an out parameter, so callers can test a flag instead of handling
 * exceptions.
 */
namespace FdtXmler.Communication {

    [System.Serializable()]
    public class UserInterfaceParameters {
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        private System.Collections.Generic.List<RequestGroups> _requestGroupsList;
        
        private string _vendor;
        
        /// <summary>
        /// Not public, so XmlSerializer skips it and it never appears in the XML.
        /// </summary>
        private Logger.LogService logService;
        
        /// <summary>
        /// Each RequestGroups element directly under the root becomes one list item. The property
        /// name RequestGroupList does not appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RequestGroups")]
        public System.Collections.Generic.List<RequestGroups> RequestGroupList
        {
            get {
                return this._requestGroupsList;
            }
            set {
                this._requestGroupsList = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string vendor
        {
            get {
                return this._vendor;
            }
            set {
                this._vendor = value;
            }
        }

        /// <summary>
        /// XmlSerializer calls this constructor for every object it deserializes, so loading also
        /// builds and initializes a log service that writes errors to a fixed folder.
        /// </summary>
        public UserInterfaceParameters()
        {
            try
            {
                // vendor starts empty rather than null, so the attribute is always written. The
                // list starts empty, so groups can be added without a null check.
                this._vendor = "";
                this._requestGroupsList = new System.Collections.Generic.List<RequestGroups>();
                logService = new Logger.LogService();
                logService.Initialize(Logger.LogLevel.Error, "ErrorLogger", "C:\\Program Files (x86)\\MeltaNo\\MT2523 Rev 1 DTM\\Configuration\\Logger\\");
            }
            catch (System.Exception ex) {
                // The conditional call covers the case where creating the log service itself
                // failed and logService is still null.
                logService?.LogMessage(Logger.LogLevel.Error, "FdtXmler.UserInterfaceParameters()", ex.Message);
            }
        }

        /// <summary>
        /// Created on first use and kept in a static field, so all instances share one serializer
        /// and pay its construction cost only once.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(UserInterfaceParameters));
                }
                return serializer;
            }
        }

        public virtual string Serialize()
        {
            System.IO.StreamReader streamReader = null;
            System.IO.MemoryStream memoryStream = null;
            try
            {
                memoryStream = new System.IO.MemoryStream();
                Serializer.Serialize(memoryStream, this);
                // The rewind is needed because writing leaves the position at the end, and reading
                // from there would yield an empty string.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally
            {
                if ((streamReader != null))
                {
                    streamReader.Dispose();
                }
                if ((memoryStream != null))
                {
                    memoryStream.Dispose();
                }
            }
        }

        public static bool Deserialize(string xml, out UserInterfaceParameters obj, out System.Exception exception)
        {
            exception = null;
            // Clearing both outputs first means a failure yields a null object and a success
            // leaves the exception null.
            obj = null;
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out UserInterfaceParameters obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        public static UserInterfaceParameters Deserialize(string xml)
        {
            System.IO.StringReader stringReader = null;
            try
            {
                stringReader = new System.IO.StringReader(xml);
                // Malformed XML, or XML whose root and shape do not match this type, throws and
                // the exception propagates out of this overload.
                return ((UserInterfaceParameters)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally
            {
                if ((stringReader != null))
                {
                    stringReader.Dispose();
                }
            }
        }

        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName)
        {
            System.IO.StreamWriter streamWriter = null;
            try
            {
                string xml = this.Serialize();
                System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
                // CreateText creates the file or replaces its contents, and WriteLine appends a
                // line break after the XML.
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xml);
                streamWriter.Close();
            }
            finally
            {
                if ((streamWriter != null))
                {
                    streamWriter.Dispose();
                }
            }
        }

        public static bool LoadFromFile(string fileName, out UserInterfaceParameters obj, out System.Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out UserInterfaceParameters obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static UserInterfaceParameters LoadFromFile(string fileName)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                // Opening with FileMode.Open makes a nonexistent file throw instead of creating
                // one.
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                string xml = sr.ReadToEnd();
                sr.Close();
                file.Close();
                // Both streams are closed after the whole text is read, so parsing works from a
                // string rather than an open file.
                return Deserialize(xml);
            }
            finally
            {
                if ((file != null))
                {
                    file.Dispose();
                }
                if ((sr != null))
                {
                    sr.Dispose();
                }
            }
        }
    }
    
    /// <summary>
    /// Middle level of the tree: each RequestGroup is written as a repeated RequestGroup element
    /// directly under a RequestGroups element. The list starts empty, so entries can be added
    /// without a null check.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RequestGroups
    {
        
        private System.Collections.Generic.List<RequestGroup> requestGroupList;
        
        [System.Xml.Serialization.XmlElementAttribute("RequestGroup")]
        public System.Collections.Generic.List<RequestGroup> RequestGroupList
        {
            get
            {
                return this.requestGroupList;
            }
            set
            {
                this.requestGroupList = value;
            }
        }
        public RequestGroups()
        {
            this.requestGroupList = new System.Collections.Generic.List<RequestGroup>();
        }
    }
}
