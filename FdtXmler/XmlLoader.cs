using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace FdtXmler
{
    /// <summary>
    /// Xml Loader that uses Xsd Schema to validate XML documents and return type xelement tree.  Handles both xml file and 
    /// a raw xml string.
    /// </summary>
    internal class XmlLoader
    {
        #region Data
        string _currentXmlDocument = "";
        /// <summary>
        /// Filled by the first pass, keyed by the full x-schema reference text, and used by the
        /// validating second pass.
        /// </summary>
        XmlSchemaCollection _dynamicSchemaCollection = new System.Xml.Schema.XmlSchemaCollection();
        string _schemaLocation = "";

        #endregion

        /// <summary>
        /// Xml Element Tree for next document
        /// </summary>
        public XElement ElementTree { get; set; }

        /// <summary>
        /// SchemaLocation
        /// </summary>
        public string SchemaLocation
        {
            get { return _schemaLocation; }
            set {
                   // A new cache is started only when the path really changes, so assigning the
                   // same path again keeps the schemas already loaded.
                   if ( _schemaLocation != value)
                   {
                       _dynamicSchemaCollection = new System.Xml.Schema.XmlSchemaCollection();          // Start dynamic schema cache;
                       _schemaLocation = value; 
                   }
                }
        }

        /// <summary>
        /// Any Xml Validation errors
        /// </summary>
        public bool XmlHasErrors {get;private set;}

        /// <summary>
        /// Xml parse error
        /// </summary>
        public string XmlParseError { get; private set; }

        public XmlLoader()
        {
        }

        /// <summary>
        /// Get Xml string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (!XmlHasErrors)
                return ElementTree.ToString();
            else 
                return XmlParseError;
        }

        /// <summary>
        /// Parse xml file validating against xsd schema provided.  Loads xml element tree
        /// </summary>
        /// <param name="filename"></param>
        public void ValidateAndLoadFromFile(string filename)
        {
            if ( String.IsNullOrEmpty(filename) )
            {
                XmlParseError = "Logical: Empty file Name";
                throw new ArgumentNullException(XmlParseError);
            }

            // Kept only for the text of validation messages.
            _currentXmlDocument = filename;

            // The file is opened twice because the first reader stops at the root element and
            // cannot be rewound. The second read validates against the schemas the first one
            // cached.
            using (FileStream fileStream1 = new FileStream(_currentXmlDocument, FileMode.Open, FileAccess.Read))
            {
                StreamReader reader1 = new StreamReader(fileStream1);
                System.Xml.XmlTextReader xmlTextReader1 = new XmlTextReader(reader1);

                // First populate the schema cache
                PopulateSchemaCache(xmlTextReader1);
            }

            using (FileStream fileStream = new FileStream(_currentXmlDocument, FileMode.Open, FileAccess.Read))
            {
                StreamReader reader = new StreamReader(fileStream);
                System.Xml.XmlTextReader xmlTextReader = new XmlTextReader(reader);

                ReadXml(xmlTextReader);
            }

        }

        /// <summary>
        /// Parse Xml string, validating against xsd schema and return loaded xelement tree.
        /// </summary>
        /// <param name="Xml"></param>
        public void ValidateAndLoadFromXml(string Xml)
        {
            StringReader stringReader = new StringReader(Xml);
            System.Xml.XmlTextReader xmlTextReader = new XmlTextReader(stringReader);

            // Here the validation message will embed the whole XML string rather than a file name.
            _currentXmlDocument = Xml;      // setup for validation callback

            PopulateSchemaCache(xmlTextReader);

            // A fresh reader over the same text is needed because the first one was closed after
            // the schema pass.
            stringReader = new StringReader(Xml);
            xmlTextReader = new XmlTextReader(stringReader);        // xmlTextReader for schema must disposed before re-using;

            ReadXml(xmlTextReader);


        }


        /// <summary>
        /// Read the xml, validate and load xelement tree
        /// </summary>
        /// <param name="textReader"></param>
        private void ReadXml(XmlTextReader textReader)
        {
            // Schemas come from the cache filled by the first pass; no external resources are fetched
            textReader.XmlResolver = null;
            // Reset before reading; ValidationCallBack is the only place that sets it again.
            XmlHasErrors = false;

            XmlValidatingReader vr = new XmlValidatingReader(textReader);
            // Add dynamic schema
            vr.Schemas.Add(_dynamicSchemaCollection);

            vr.ValidationEventHandler +=
                new ValidationEventHandler(ValidationCallBack); 

            XmlReader r = vr;

            // Advances to the root element. Validation events for the prolog are raised here and
            // can set XmlHasErrors.
            while (r.NodeType != XmlNodeType.Element)
                r.Read();

            // An error before the root skips loading, and ElementTree keeps its previous value.
            // Errors inside the root are raised during Load, so XmlHasErrors can turn true after
            // the tree has been built.
            if (!XmlHasErrors)
                ElementTree = XElement.Load(r);

            r.Close();


        }

        /// <summary>
        /// First pass on xml to load the httphead xml references as predefined, Xml will have reference to 
        /// httphead schema location similar to "x-schema:DeviceSchema.xsd".  When ReadXml is performed the reference
        /// will be resolved via validation handler.  Note the direct feed back from reader callback to avoid dedicated 
        /// global variables.
        /// </summary>
        /// <param name="textReader"></param>
        private void PopulateSchemaCache(XmlTextReader textReader)
        {
            // Only the root element attributes are needed here, the document type is read in the second pass
            textReader.DtdProcessing = DtdProcessing.Ignore;

            // Load the dynamic schema handling on direct schema element
            XmlValidatingReader vr = new XmlValidatingReader(textReader);

            // Add the dynamic schema collection
            vr.Schemas.Add(_dynamicSchemaCollection);

            vr.ValidationEventHandler += new ValidationEventHandler(SchemaLoadEventCallBack);

            XmlReader r = vr;

            // Loop into the xml loading any schema references
            while (r.NodeType != XmlNodeType.Element)
                r.Read();

            r.Close();
        }

        private void SchemaLoadEventCallBack(object sender, ValidationEventArgs args)
        {
            // The reader is positioned on the attribute that raised the event. For example,
            // "x-schema:DeviceSchema.xsd" with SchemaLocation C:\Schemas is loaded from
            // C:\Schemas\DeviceSchema.xsd.
            XmlReader xmlreader = sender as XmlReader;

            if (xmlreader.NodeType == XmlNodeType.Attribute && xmlreader.Value.Contains("x-schema"))
            {

                string schemaName = xmlreader.Value;
                schemaName = schemaName.Replace("x-schema:",""); 
                schemaName = _schemaLocation + @"\" + schemaName;
                
                // FDT schema dynamic on load references this location

                if (IsInSchemaLocation(schemaName))
                    _dynamicSchemaCollection.Add(xmlreader.Value, schemaName);

            }
        }

        /// <summary>
        /// Both paths go through GetFullPath, so ".." segments are collapsed before the comparison.
        /// The trailing separator keeps C:\SchemasOld from counting as inside C:\Schemas, and case
        /// is ignored.
        /// </summary>
        private bool IsInSchemaLocation(string path)
        {
            string basePath = Path.GetFullPath(_schemaLocation + @"\");
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Validation of xml callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            // A message with this text clears the error state instead of setting it, including any
            // error recorded earlier in the same read.
            if (args.Message.Contains("No validation occurred."))        // catch case of invalid xml, parse exception will be captured seperatly
            {
                XmlHasErrors = false;
                XmlParseError = "";
                return;
            }

            // The line and position come from the schema exception attached to the event.
            XmlParseError = String.Format("Xml: \"{0}\"\nValidation failed:\nLine Number:{1}, Position: {2}\nReason: {3}",
                             _currentXmlDocument,args.Exception.LineNumber, args.Exception.LinePosition, args.Message);
            XmlHasErrors = true;


        }

    }
}
