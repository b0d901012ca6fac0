using System;
using System.Xml;


namespace CallBacks
{
    /// <summary>
    /// Helper function in order to work with XML DOM elements
    /// </summary>
    public sealed class XmlDOMHelper
    {

        public XmlDOMHelper()
        {

        }

        /// <summary>
        /// This function creates a root element of an FDT xml file.
        /// </summary>
        /// <param name="XMLDoc"></param>
        public static void Create_XMLDom_Fdt(ref XmlDocument objXMLDoc, ref XmlElement objFdtRoot)
        {
            // Both ref arguments are overwritten. Whatever document the caller passed is
            // discarded, and on return objXMLDoc holds a new document whose only element child is
            // the FDT root in objFdtRoot.
            objXMLDoc = new XmlDocument();

            if (objXMLDoc != null)
            {
                // Append Processing Instruction
                Add_XmlProcessingInstructions(ref objXMLDoc);

                // Create root
                objFdtRoot = objXMLDoc.CreateElement("FDT");
                // The processing instruction was appended before the root, so it serializes as the
                // first node of the document.
                objXMLDoc.AppendChild(objFdtRoot);
            }
        }

        /// <summary>
        /// Create the status element and set appropriated attributes for the element.
        /// </summary>
        /// <param name="bVisible"></param>
        /// <param name="bEnabled"></param>
        /// <param name="bChecked"></param>
        /// <param name="objXMLDoc"></param>
        /// <param name="objXmlElementStatus"></param>
        public static void Create_FunctionStatus_XmlElement(bool bVisible, bool bEnabled, bool bChecked, ref XmlDocument objXMLDoc, ref XmlElement objXmlElementStatus)
        {

            // bChecked = button check state if type is toggle or item is checkable
            objXmlElementStatus = objXMLDoc.CreateElement("Status");
            objXmlElementStatus.SetAttribute("checked", Convert_Boolean_to_Status(bChecked));
            objXmlElementStatus.SetAttribute("enabled", Convert_Boolean_to_Status(bEnabled));
            // The element stores hidden, not visible, so the flag is inverted: bVisible = true
            // writes hidden="0".
            objXmlElementStatus.SetAttribute("hidden", Convert_Boolean_to_Status(!bVisible));
            // separator and toggle are always written as "0"; no argument changes them.
            objXmlElementStatus.SetAttribute("separator", "0");
            objXmlElementStatus.SetAttribute("toggle", "0");
        }

        #region SharedFunctions for DTM Functions



        /// <summary>
        /// This function creates a new empty DTM function XML document with a Functions root element.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public XmlDocument Create_EmptyFunctionXml()
        {

            XmlDocument FunctionsXmlDoc = null;

            XmlElement XmlFdtRootElement = null;
            XmlElement XmlFunctions = null;

            // create basic FDT root and its schema namespaces
            Create_XMLDom_Fdt(ref FunctionsXmlDoc, ref XmlFdtRootElement);
            // This must run after Create_XMLDom_Fdt has built the root, because Set_XmlNameSpace
            // does nothing on a null root. An empty prefix declares the default namespace.
            Set_XmlNameSpace(ref XmlFdtRootElement, "", @"x-schema:DTMFunctionsSchema.xml");
            Set_XmlNameSpace(ref XmlFdtRootElement, "fdt", @"x-schema:FDTDataTypesSchema.xml");
            Set_XmlNameSpace(ref XmlFdtRootElement, "appId", "x-schema:FDTApplicationIdSchema.xml");

            if (FunctionsXmlDoc != null)
            {
                XmlFunctions = FunctionsXmlDoc.CreateElement("Functions");


                XmlFunctions.SetAttribute("label", "-");
                // Only name is qualified with the FDT data types URI, which the root binds to the
                // fdt prefix. label and help stay unqualified.
                XmlFunctions.SetAttribute("name", "x-schema:FDTDataTypesSchema.xml", "-");
                XmlFunctions.SetAttribute("help", "-");

                XmlFdtRootElement.AppendChild(XmlFunctions);
            }
            return FunctionsXmlDoc;
        }

        /// <summary>
        /// fetch the string value of an XML attribute in a freeform manner 
        /// </summary>
        /// <param name="XmlNode"></param>
        /// <param name="AttributeName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public static string Fetch_XmlAttributeValue(XmlElement objXmlNode, string AttributeName)
        {
            XmlAttribute objAttribute = null;

            // A missing attribute and an empty attribute both yield "". A null element throws
            // here.
            if (objXmlNode.HasAttribute(AttributeName))
            {

                objAttribute = objXmlNode.GetAttributeNode(AttributeName);
         
            }

            if (objAttribute != null)
            {
                // These are literal backslash sequences, not NUL characters. The longer one must
                // go first: "A\0000B" becomes "AB", but removing "\00" first would leave "A00B".
                string value = objAttribute.Value.Replace("\\0000", "");
                value = value.Replace("\\00", "");
                return value;
            }
            
            
            return "";
        }



        /// <summary>
        /// Load the content of an XML data source into an XML document and checks for well-formedness
        /// </summary>
        /// <param name="SourceXmlDocument"></param>
        /// <param name="TargetXmlDocument"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public static bool Load_XmlDoc(ref XmlDocument SourceXmlDocument, ref XmlDocument TargetXmlDocument)
        {
            // The target is always replaced by a new document; the source is only read.
            TargetXmlDocument = new XmlDocument();

            if (TargetXmlDocument == null)
            {
                return false;
            }

            try
            {

                // Re-parsing the OuterXml text gives an independent copy, so later edits to the
                // target do not reach the source. Only XmlException is turned into false; a null
                // source throws out of the method.
                TargetXmlDocument.LoadXml(SourceXmlDocument.OuterXml);
            }
            catch (XmlException)
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Get an attribute of an XML element with conversion to string
        /// via XPath
        /// </summary>
        /// <param name="SourceXML"></param>
        /// <param name="ElementPath"></param>
        /// <param name="AttributeName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Get_XmlAttribute(XmlDocument SourceXML, string ElementPath, string AttributeName)
        {
            XmlElement XmlNode = null;
            string XmlValue = "";
            // Only the dtmpara and fdt prefixes are bound, so ElementPath may use no others. An
            // unbound prefix makes SelectSingleNode throw.
            XmlNamespaceManager xmlns = new XmlNamespaceManager(SourceXML.NameTable);
            xmlns.AddNamespace("dtmpara", "x-schema:DTMParameterSchema.xml");
            xmlns.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            // The path must select an element, because a match on an attribute or text node fails
            // this cast. When nothing matches, the method returns "".
            XmlNode = (XmlElement)SourceXML.SelectSingleNode(ElementPath, xmlns);
            if (XmlNode != null)
            {
                XmlValue = Fetch_XmlAttributeValue(XmlNode, AttributeName);
            }

            return XmlValue;
        }

        /// <summary>
        /// Return the simple XPath query in order to fetch the device module description element
        /// </summary>
        /// <returns></returns>
        public static string Fetch_QueryforModule()
        {
            // This query uses the dtmpara prefix, so it needs a namespace manager that binds it,
            // as Get_XmlAttribute does.
            return "//dtmpara:Module";
        }

        /// <summary>
        /// This function will add a XML <?XML?> processing instruction to the XmlDocument
        /// </summary>
        /// <param name="objXmlDoc"></param>
        /// <remarks></remarks>

        public static void Add_XmlProcessingInstructions(ref XmlDocument objXmlDoc)
        {
            XmlProcessingInstruction XmlPi;
            XmlPi = objXmlDoc.CreateProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            objXmlDoc.AppendChild(XmlPi);


        }

        /// <summary>
        /// Convert a boolean value to a string value which can be written to an XML status attribute
        /// </summary>
        /// <param name="BoolValue"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        /// 
        public static string Convert_Boolean_to_Status(bool BoolValue)
        {
            if (BoolValue == true)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Convert a status string to a boolean value
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool Convert_Status_to_Boolean(string Status)
        {
            switch (Status)
            {

                case "1":
                    return true;

                case "0":
                    return false;
            }

            // Only the exact string "1" is true; "0", "true", " 1" and null all give false.
            return false;
        }
        /// <summary>
        /// Fetch a string in double quotes. Used for XPaths, etc.
        /// </summary>
        /// <param name="InputValue"></param>
        /// <returns></returns>
        public static string Fetch_in_DoubleQuotes(string InputValue)
        {
            // The value is trimmed but not escaped, so it must not contain a double quote. For
            // example, "  abc " gives "abc" wrapped in double quotes.
            return '"' + InputValue.Trim() + '"';
        }
        /// <summary>
        /// Fetch a string in single quotes. Used for XPaths, etc.
        /// </summary>
        /// <param name="InputValue"></param>
        /// <returns></returns>
        public static string Fetch_in_SingleQuotes(string InputValue)
        {
            // Unlike Fetch_in_DoubleQuotes, this does not trim. A single quote inside the value
            // would end the XPath literal early.
            return '\'' + InputValue + '\'';
        }

        /// <summary>
        /// Set the XmlSchema namespace of the Fdt base document element
        /// </summary>
        /// <param name="FdtRootElement"></param>
        /// <param name="Prefix"></param>
        /// <param name="SchemaReference"></param>
        /// <remarks></remarks>
        public static void Set_XmlNameSpace(ref XmlElement FdtRootElement, string Prefix, string SchemaReference)
        {
            //Creating the namespace definition with prefix
            if (Prefix.Equals(""))
            {
                // ("", uri) writes xmlns="uri", and ("fdt", uri) writes xmlns:fdt="uri". A null
                // prefix throws on Equals above.
                Prefix = "xmlns";
            }
            else
            {
                Prefix = "xmlns:" + Prefix;
            }

            if (FdtRootElement != null)
            {
                // A null element is skipped without error.
                FdtRootElement.SetAttribute(Prefix, SchemaReference);
            }
        }

        /// <summary>
        /// Mark an XML element as readable but not writable
        /// </summary>
        /// <param name="XmlElem"></param>
        public static void Set_WriteProtectAttributes(ref XmlElement XmlElem)
        {
            if (XmlElem != null)
            {
                // Both flags are in the FDT data types namespace: readable is "1", writable is
                // "0".
                XmlElem.SetAttribute("readAccess", "x-schema:FDTDataTypesSchema.xml", "1");
                XmlElem.SetAttribute("writeAccess", "x-schema:FDTDataTypesSchema.xml", "0");
            }
        }


        /// <summary>
        /// This has no effect in validating the file
        /// </summary>
        /// <param name="SchemaPath"></param>
        /// <remarks></remarks>
        public void Init_SchemaCache(string SchemaPath)
        {
        }

        /// <summary>
        /// Dummy function that seems to have no effect
        /// </summary>
        /// <remarks></remarks>
        public void Unload_XmlCache()
        {


        }



        /// <summary>
        /// Create a DtmSelectionList from a DtmWriteValue list
        /// </summary>
        /// <param name="objWriteValuesList"></param>
        /// <param name="objSelectionListOutput"></param>
        /// <remarks></remarks>
        public void CreateSelectionListFromWriteItemList(XmlDocument objWriteValuesList, ref XmlDocument objSelectionListOutput)
        {

            try
            {
                // This is cleared first so that, if building the root fails, the caller gets null
                // rather than the document it passed in.
                objSelectionListOutput = null;
                XmlElement selectionListRootElement = null;

                XmlElement XmlFdtRootElement = null;

                // create selection list root
				Create_XMLDom_Fdt(ref objSelectionListOutput, ref XmlFdtRootElement);
				
				// namespace of write item list application data is already typed by preceding XML raw data
				Set_XmlNameSpace(ref XmlFdtRootElement, "", @"x-schema:DTMItemListSchema.xml");
				Set_XmlNameSpace(ref XmlFdtRootElement, "fdt", @"x-schema:FDTDataTypesSchema.xml");

				// create selection list element

				if (objSelectionListOutput != null)
                {
                    selectionListRootElement = objSelectionListOutput.CreateElement("DtmItemSelectionList");
                    // Only the first DtmItemList anywhere in the input is used.
                    XmlElement itemListElement = (XmlElement)objWriteValuesList.GetElementsByTagName("DtmItemList").Item(0);
                    XmlNodeList xmlItemList = null;

                    if (!(itemListElement == null))
                    {
                        xmlItemList = itemListElement.ChildNodes;
                    }


                    // If no DtmItemList was found, the list is null, the loop throws, and the
                    // catch below ends the method with only the FDT root in the output. Items are
                    // added to the selection list before it is attached to the root, so any
                    // failure inside the loop leaves nothing attached.
                    foreach (XmlNode xmlItem in xmlItemList)
                    {

                        XmlElement selectionItem = objSelectionListOutput.CreateElement("DtmItemSelection");
                        // The id is taken from the first attribute by position, not by name. Each
                        // child must be an element with at least one attribute; otherwise this
                        // throws and the rest of the list is dropped.
                        selectionItem.SetAttribute("id", "x-schema:FDTDataTypesSchema.xml", xmlItem.Attributes[0].Value);
                        // selectionItem already belongs to this document, so ImportNode only makes
                        // a deep copy, and the copy is what gets appended.
                        XmlNode itemToAppend = selectionListRootElement.OwnerDocument.ImportNode(selectionItem, true);
                        selectionListRootElement.AppendChild(itemToAppend);

                    }

                    //transport the selection list to the write item list
                    XmlFdtRootElement.AppendChild(selectionListRootElement);

                }
            }
            catch
            {
                // ignore exception if item has no values
            }
        }
        #endregion




        /// <summary>
        /// Create an FdtVariant fetching the data of item-value request from an arbitrary input variable and the associated error code string 
        /// </summary>
        /// <param name="XmlDoc"></param>
        /// <param name="DataXmlElement"></param>
        /// <param name="DataType"></param>
        /// <param name="Value"></param>
        /// <param name="Error"></param>
        /// <param name="Description"></param>
        private static void Fetch_DataType(ref XmlDocument XmlDoc, ref XmlElement DataXmlElement, string DataType, string Value, string Error, string Description)
        {

            // A value element is built only when both Error and Description are empty. Otherwise
            // an error element is built and Value is ignored. A null Error or Description throws.
            if (Error.Equals("") && Description.Equals(""))
            {
                switch (DataType)
                {

                    case "ascii":
                    case "packedAscii":
                    case "password":
                    case "bitString":
                    case "hexString":
                        DataXmlElement = XmlDoc.CreateElement("StringData", "x-schema:FDTDataTypesSchema.xml");
                        DataXmlElement.SetAttribute("string", Value);

                        break;

                    case "float":
                    case "double":
                    case "int":
                    case "unsigned":
                    case "index":
                    case "byte":
                        DataXmlElement = XmlDoc.CreateElement("NumberData", "x-schema:FDTDataTypesSchema.xml");
                        DataXmlElement.SetAttribute("number", Value);
                        break;

                    case "date":
                    case "time":
                    case "dateAndTime":
                    case "duration":
                        DataXmlElement = XmlDoc.CreateElement("TimeData", "x-schema:FDTDataTypesSchema.xml");
                        DataXmlElement.SetAttribute("time", Value);
                        break;

                    case "binary":
                    case "dtmSpecific":
                        DataXmlElement = XmlDoc.CreateElement("BinaryVariable", "x-schema:FDTDataTypesSchema.xml");
                        DataXmlElement.SetAttribute("binData", Value);
                        break;

                    // Unlisted data types, including an empty one, fall back to NumberData.
                    default:
                        DataXmlElement = XmlDoc.CreateElement("NumberData", "x-schema:FDTDataTypesSchema.xml");
                        DataXmlElement.SetAttribute("number", Value);
                        break;
                }


            }
            else
            {

                // The match is exact and case-sensitive. Any other error text, or an empty error
                // with a description, ends in ItemErrorDescription.
                if (Error.Equals("noConnection"))
                {
                    DataXmlElement = XmlDoc.CreateElement("fdt", "CommunicationError", "x-schema:FDTDataTypesSchema.xml");
                    DataXmlElement.SetAttribute("communicationError", "noConnection");
                    DataXmlElement.SetAttribute("tag", "tag");
                }
                else
                {
                    DataXmlElement = XmlDoc.CreateElement("ItemErrorDescription");
                    DataXmlElement.SetAttribute("itemErrorDescription", Error);
                    DataXmlElement.SetAttribute("descriptor", "x-schema:FDTDataTypesSchema.xml", Description);
                }


            }


        }


        /// <summary>
        /// Fetch value as string from an FdtVariant XmlElement
        /// </summary>
        /// <param name="FdtVariantXmlElement"></param>
        /// <param name="DataType"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static string Fetch_DataValue(ref XmlElement FdtVariantXmlElement, string DataType)
        {
            XmlElement DataXmlElement = null;

            // The data element must be the variant's first child. No children gives a null and
            // throws below; a non-element first child fails the cast.
            DataXmlElement = (XmlElement)FdtVariantXmlElement.FirstChild;

            // The type-to-attribute mapping mirrors Fetch_DataType, so a value written for a type
            // is read back from the same attribute. A missing attribute reads as "".
            switch (DataType)
            {
                case "ascii":
                case "packedAscii":
                case "password":
                case "bitString":
                case "hexString":
                    return DataXmlElement.GetAttribute("string");


                case "float":
                case "double":
                case "int":
                case "unsigned":
                case "index":
                case "byte":
                    return DataXmlElement.GetAttribute("number");

                case "date":
                case "time":
                case "dateAndTime":
                case "duration":
                    return DataXmlElement.GetAttribute("time");

                case "binary":
                case "dtmSpecific":
                    return DataXmlElement.GetAttribute("binData");
                default:
                    return DataXmlElement.GetAttribute("number");
            }

        }

        /// <summary>
        /// Create a new AuditTrail-XmlDocument
        /// </summary>
        /// <param name="EventDescription"></param>
        /// <returns></returns>
        public static XmlDocument Create_AuditTrail_BaseXml(string EventDescription)
        {
            XmlDocument XmlDocAt = new XmlDocument();
            XmlElement XmlFdtRootElement = null;

            Create_XMLDom_Fdt(ref XmlDocAt, ref XmlFdtRootElement);
            Set_XmlNameSpace(ref XmlFdtRootElement, "", @"x-schema:DTMAuditTrailSchema.xml");
            Set_XmlNameSpace(ref XmlFdtRootElement, "fdt", @"x-schema:FDTDataTypesSchema.xml");

            // namespace resolver for XPaths
            XmlNamespaceManager xmlns = new XmlNamespaceManager(XmlDocAt.NameTable);
            xmlns.AddNamespace("audittrail", @"x-schema:DTMAuditTrailSchema.xml");
            xmlns.AddNamespace("fdt", @"x-schema:FDTDataTypesSchema.xml");

            // This element is created without a namespace URI, which lets the unprefixed
            // "//AuditTrailEvent" query in the methods below find it. The xmlns attribute on the
            // root does not change an element's DOM namespace.
            XmlElement XmlAuditTrailEventElement = XmlDocAt.CreateElement("AuditTrailEvent");
            XmlAuditTrailEventElement.SetAttribute("descriptor", "x-schema:FDTDataTypesSchema.xml", EventDescription);

            XmlFdtRootElement.AppendChild(XmlAuditTrailEventElement);

            return XmlDocAt;
        }

        /// <summary>
        /// Create a base Xml for a DTM function call
        /// </summary>
        /// <param name="EventDescription"></param>
        /// <param name="FunctionDisplayName"></param>
        /// <returns></returns>
        public static XmlDocument Create_AuditTrail_FunctionEventXml(string EventDescription, string FunctionDisplayName)
        {
            XmlDocument XmlDocAt = Create_AuditTrail_BaseXml(EventDescription);
            // namespace resolver for XPaths
            XmlNamespaceManager xmlns = new XmlNamespaceManager(XmlDocAt.NameTable);
            xmlns.AddNamespace("audittrail", @"x-schema:DTMAuditTrailSchema.xml");
            xmlns.AddNamespace("fdt", @"x-schema:FDTDataTypesSchema.xml");

            // This unprefixed name matches only an AuditTrailEvent in no namespace, which is how
            // Create_AuditTrail_BaseXml creates it.
            string queryPath = "//AuditTrailEvent";
            XmlElement XmlAuditTrailEventElement = (XmlElement)XmlDocAt.SelectSingleNode(queryPath, xmlns);
            if (XmlAuditTrailEventElement != null)
            {
                XmlElement XmlAuditTrailFunctionEventElement = XmlDocAt.CreateElement("AuditTrailFunctionEvent");
                XmlAuditTrailFunctionEventElement.SetAttribute("display", "x-schema:FDTDataTypesSchema.xml", FunctionDisplayName);

                XmlAuditTrailEventElement.AppendChild(XmlAuditTrailFunctionEventElement);
            }

            return XmlDocAt;
        }

        /// <summary>
        /// Create a base Xml for a device status change
        /// </summary>
        /// <param name="EventDescription"></param>
        /// <param name="DeviceStatus"></param>
        /// <returns></returns>
        public XmlDocument Create_AuditTrail_DeviceStatusEventXml(string EventDescription, string DeviceStatus)
        {
            XmlDocument XmlDocAt = Create_AuditTrail_BaseXml(EventDescription);
            // namespace resolver for XPaths
            XmlNamespaceManager xmlns = new XmlNamespaceManager(XmlDocAt.NameTable);
            xmlns.AddNamespace("audittrail", @"x-schema:DTMAuditTrailSchema.xml");
            xmlns.AddNamespace("fdt", @"x-schema:FDTDataTypesSchema.xml");

            string queryPath = "//AuditTrailEvent";
            XmlElement XmlAuditTrailEventElement = (XmlElement)XmlDocAt.SelectSingleNode(queryPath, xmlns);
            if (XmlAuditTrailEventElement != null)
            {
                XmlElement XmlAuditTrailDevStatusElement = XmlDocAt.CreateElement("AuditTrailDeviceStatusEvent");
                XmlAuditTrailDevStatusElement.SetAttribute("statusFlag", "x-schema:FDTDataTypesSchema.xml", DeviceStatus);

                XmlAuditTrailEventElement.AppendChild(XmlAuditTrailDevStatusElement);
            }

            return XmlDocAt;
        }

        /// <summary>
        /// Create a base Xml for a variable change
        /// </summary>
        /// <param name="AuditTrailXmlDoc"></param>
        /// <param name="VariableName"></param>
        /// <param name="OldValue"></param>
        /// <param name="NewValue"></param>
        /// <returns></returns>
        public bool Create_AuditTrail_VariableEventXml(ref XmlDocument AuditTrailXmlDoc, string VariableName, string OldValue, string NewValue)
        {
            // The caller's document is always replaced, even when false is returned. The event
            // descriptor is fixed to "Parameter Update".
            AuditTrailXmlDoc = Create_AuditTrail_BaseXml("Parameter Update");
            // namespace resolver for XPaths
            XmlNamespaceManager xmlns = new XmlNamespaceManager(AuditTrailXmlDoc.NameTable);
            xmlns.AddNamespace("audittrail", @"x-schema:DTMAuditTrailSchema.xml");
            xmlns.AddNamespace("fdt", @"x-schema:FDTDataTypesSchema.xml");

            string queryPath = "//AuditTrailEvent";
            XmlElement XmlAuditTrailEventElement = (XmlElement)AuditTrailXmlDoc.SelectSingleNode(queryPath, xmlns);
            if (XmlAuditTrailEventElement != null)
            {
                // general event node
                XmlElement XmlAuditTrailVariableEventElement = AuditTrailXmlDoc.CreateElement("AuditTrailVariableEvent");
                XmlAuditTrailVariableEventElement.SetAttribute("name", "x-schema:FDTDataTypesSchema.xml", VariableName);

                // old value node
                XmlElement XmlChangedFromElement = AuditTrailXmlDoc.CreateElement("ChangedFrom");
                XmlElement XmlVariableElementFrom = AuditTrailXmlDoc.CreateElement("AuditTrailVariable");
                // Only trailing NUL characters are stripped, so "ABC\0\0" becomes "ABC" while NULs
                // inside the text stay. A null value throws.
                XmlVariableElementFrom.SetAttribute("display", "x-schema:FDTDataTypesSchema.xml", OldValue.TrimEnd(('\0')));
                XmlChangedFromElement.AppendChild(XmlVariableElementFrom);
                XmlAuditTrailVariableEventElement.AppendChild(XmlChangedFromElement);

                // new value node
                XmlElement XmlChangedToElement = AuditTrailXmlDoc.CreateElement("ChangedTo");
                XmlElement XmlVariableElementTo = AuditTrailXmlDoc.CreateElement("AuditTrailVariable");
                XmlVariableElementTo.SetAttribute("display", "x-schema:FDTDataTypesSchema.xml", NewValue.TrimEnd(('\0')));
                XmlChangedToElement.AppendChild(XmlVariableElementTo);
                XmlAuditTrailVariableEventElement.AppendChild(XmlChangedToElement);

                // send event information back
                XmlAuditTrailEventElement.AppendChild(XmlAuditTrailVariableEventElement);

                return true;
            }
            else
            {
                // This is reached only if the event element was not found; AuditTrailXmlDoc still
                // holds the base document.
                return false;
            }

        }

    }
}
