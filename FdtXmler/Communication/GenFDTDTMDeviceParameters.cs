/*
 * Acts as the root of the device-parameter XML. It holds lists of DevParams and DevCommands groups
 * plus a bus attribute, and converts the whole tree to and from text or files with one cached
 * XmlSerializer. Serialize and Deserialize work on strings, SaveToFile builds on Serialize, and
 * LoadFromFile reads the file text and then calls Deserialize. Each operation comes in a throwing
 * form plus bool wrappers that catch any exception, return false and pass the exception back
 * through an out parameter, so callers choose between exceptions and flags.
 */
namespace FdtXmler.Communication {
    
    

    [System.Serializable()]
    public class GenFDTDTMDeviceParameters {
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        private System.Collections.Generic.List<DevParams> _devParamsList;
        
        private System.Collections.Generic.List<DevCommands> _devCommandsList;
        
        private string genFDTDTMDeviceParametersBus;
        
        /// <summary>
        /// XmlSerializer ignores private fields, so the log service never appears in the XML.
        /// </summary>
        private Logger.LogService logService;
        
        /// <summary>
        /// XmlSerializer runs this constructor for every object it reads, so each load also creates
        /// and initializes a fresh log service in a fixed folder.
        /// </summary>
        public GenFDTDTMDeviceParameters() {
            try {
                this._devParamsList = new System.Collections.Generic.List<DevParams>();
                this._devCommandsList = new System.Collections.Generic.List<DevCommands>();
                this.genFDTDTMDeviceParametersBus = "";
                logService = new Logger.LogService();
                logService.Initialize(Logger.LogLevel.Error, "ErrorLogger", "C:\\Program Files (x86)\\DalneVan\\SMARTPoz 8400S Rev 1 DTM\\Configuration\\Logger\\");
            } catch (System.Exception ex) {
                // If creating the log service is what failed, logService is still null and the
                // conditional call skips logging.
                logService?.LogMessage(Logger.LogLevel.Error, "FdtXmler.GenFDTDTMDeviceParameters()", ex.Message);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DevParams")]
        public System.Collections.Generic.List<DevParams> DevParamsList
        {
            get {
                return this._devParamsList;
            }
            set {
                this._devParamsList = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DevCommands")]
        public System.Collections.Generic.List<DevCommands> DevCommandsList
        {
            get {
                return this._devCommandsList;
            }
            set {
                this._devCommandsList = value;
            }
        }
        
        /// <summary>
        /// bus starts as an empty string, so the attribute is written even when it is never
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string bus
        {
            get
            {
                return genFDTDTMDeviceParametersBus;
            }
            set
            {
                genFDTDTMDeviceParametersBus = value;
            }
        }
        /// <summary>
        /// Built once on first use and then reused, because constructing an XmlSerializer for a
        /// type is costly. Every serialize and deserialize call in this class goes through it.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(GenFDTDTMDeviceParameters));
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
                // After Serialize the stream position sits at the end, so without this rewind
                // ReadToEnd would return an empty string.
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

        public static bool Deserialize(string xml, out GenFDTDTMDeviceParameters obj, out System.Exception exception)
        {
            // Both out values are cleared first, so a failure leaves obj null and a success leaves
            // exception null.
            exception = null;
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

        /// <summary>
        /// Discards the exception and keeps only the success flag and the object.
        /// </summary>
        public static bool Deserialize(string xml, out GenFDTDTMDeviceParameters obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        public static GenFDTDTMDeviceParameters Deserialize(string xml)
        {
            System.IO.StringReader stringReader = null;
            try
            {
                stringReader = new System.IO.StringReader(xml);
                // Malformed XML, or text that does not match this type's shape, throws here and
                // the exception reaches the caller.
                return ((GenFDTDTMDeviceParameters)(Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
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
                // CreateText creates the file or overwrites an existing one, and WriteLine adds a
                // line break after the XML text.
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

        public static bool LoadFromFile(string fileName, out GenFDTDTMDeviceParameters obj, out System.Exception exception)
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

        public static bool LoadFromFile(string fileName, out GenFDTDTMDeviceParameters obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static GenFDTDTMDeviceParameters LoadFromFile(string fileName)
        {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try
            {
                // FileMode.Open requires the file to exist, so a nonexistent path throws instead
                // of creating an empty file.
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                // The whole file is read into memory and both streams are closed before
                // Deserialize parses the text.
                string xml = sr.ReadToEnd();
                sr.Close();
                file.Close();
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
}
