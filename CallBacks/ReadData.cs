/*
 * Loads an XML file, or takes an existing document, and flattens the root element's direct child
 * elements into a name-to-text dictionary that GetValue serves by key.
 */
using System.Collections.Generic;
using System.Xml;
namespace CallBacks
{
    public class DataReader 
    {
        /**************************************************************
         *                 READ XML FROM AN XML FILE                  *
         **************************************************************/      


        #region DataReader Data Members
        XmlDocument objDataReader = null;
        Dictionary<string, string> objCollection=null;
        #endregion

        #region Constructor

        public DataReader(string sFileName)
        {
            objDataReader = new XmlDocument();
            // XmlDocument.Load throws when the file is missing or not well formed, and that
            // exception reaches the caller because only ParseXML swallows errors.
            objDataReader.Load(sFileName);
            ParseXML();
        }
        
        public DataReader(XmlDocument xmldoc)
        {
            objDataReader = xmldoc;
            ParseXML();
        }
        #endregion
        
        #region Methods
        void ParseXML()
        {
            try
            {
                // The dictionary is created before the loop, so if parsing fails, for example when
                // there is no root element, GetValue sees an empty dictionary and returns null.
                objCollection = new Dictionary<string, string>();
                foreach (XmlNode node in objDataReader.DocumentElement.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        // InnerText joins all nested text, and a repeated element name overwrites
                        // the earlier entry, so the last one wins.
                        objCollection[node.Name] = node.InnerText;
                    }
                }
            }
            catch
            {
                //ignore
            }
        }
        #endregion


        #region Accessors

        /// <summary>
        /// A missing key returns null instead of throwing; keys are matched case-sensitively, so
        /// fdtxml does not find FDTXML.
        /// </summary>
        public string GetValue(string sKey)
        {
            try
            {
                 return objCollection[sKey];
            }
            catch (KeyNotFoundException)
            {
              return null;
            }
        }
        #endregion 
   }
   
}
