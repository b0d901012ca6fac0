/*
 * Loads XML from a file or a string through an XmlLoader. When the loader reports no errors, the
 * loaded element tree is wrapped in a DynamicXMLNode for name-based access.
 */
namespace FdtXmler
{
    public class FdtXmler    {

        DynamicXMLNode FDT;
        
        public string SchemaPath
        {
            get
            {
                return this._schemaPath;
            }
            // The path is forwarded to the loader as soon as it is set. The load methods never
            // read _schemaPath themselves.
            set
            {this._schemaPath = value;
                this.validationLoader.SchemaLocation = this._schemaPath;
     }
        }
       
        public DynamicXMLNode LoadFromFile(string xmlFileName)
        {
            // Clearing the previous result first makes a load that reports errors return null
            // instead of the last good tree.
            FDT = null;
            this.validationLoader.ValidateAndLoadFromFile(xmlFileName);
            if (validationLoader.XmlHasErrors == false)
            {
                FDT = new DynamicXMLNode(validationLoader.ElementTree);
            }
            return FDT;
        }
        public DynamicXMLNode LoadXml(string xml)
        {
            FDT = null;
            this.validationLoader.ValidateAndLoadFromXml(xml);
            if (validationLoader.XmlHasErrors == false)
            {
                FDT = new DynamicXMLNode(validationLoader.ElementTree);
            }
            return FDT;
        }
        public override string ToString()
        {
            return this.validationLoader.ToString();
        }
        private string _schemaPath = "";

        private XmlLoader validationLoader = new XmlLoader();
    }
}
