using System.IO;
using System.Xml.Serialization;

namespace FDTInterfaces.XmlHelper
{
    public static class XmlHelper
    {
        /// <summary>
        /// Deserialises an XML file into an object of type T.
        /// </summary>
        public static T GetXmlObject<T>(string xmlFile)
        {
            // The using block closes the file even when deserialisation throws.
            using (StreamReader reader = new StreamReader(xmlFile))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
