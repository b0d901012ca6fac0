using System;
using InterfaceAssembly;
using FdtXmler;
using System.Xml.Serialization;
using System.IO;
using FDTInterfaces;
using CallBacks;
using Logger;
using System.Xml;
using System.Xml.Schema;
namespace FDTInterfaces
{
    /// <summary>
    /// Builds HART request documents from template XML files and reads values out of response
    /// documents. Templates are found in the folder named by the "template" value in
    /// DeviceConfig.xml.
    /// </summary>
    public class FieldBusHART : IFieldBusDevice
    {
        
        FdtXmler.FdtXmler xmlManager = null;
        public FdtXmler.FdtXmler XmlManager { get { if (xmlManager == null) xmlManager = new FdtXmler.FdtXmler(); return xmlManager; } }
        private string strregpath;
        /// <summary>
        /// Folder of this assembly; DEVICE_CONFIG\DeviceConfig.xml is looked up beneath it.
        /// </summary>
        string strPathOfAssmbly = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        public Hookfunction hkfunc= null; //Store the Instance of Hookfunction.cs

        // Structures forcaching out the connected and disconnected details
        private ConnectResponse connectResponseObject;
        private DataExchangeRequest dataExchangeRequestObject;
        //variable to store the instance of Logservice.cs
        LogService logService = null;
        private string DeviceDtmConfigFile = null;
        private DataReader dataReaderDTMCOnfig = null;
        //Constructor
        public FieldBusHART()
        {
            xmlManager = new FdtXmler.FdtXmler();
            connectResponseObject = new ConnectResponse();
            logService = new LogService();
            hkfunc = new Hookfunction();
            string strLoggerPath=hkfunc.GetLoggerPath();
            // Two loggers at the path Hookfunction supplies, one for errors and one for info.
            logService.Initialize(LogLevel.Error, "ErrorLogger", strLoggerPath);
            logService.Initialize(LogLevel.Info, "InfoLogger", strLoggerPath);
        }
       
        /// <summary>
        /// Initialize Protocol specific protocol params
        /// </summary>
        public void Init()
        {
        }
        /// <summary>
        /// This method is to get a DataReader object
        /// </summary>
        /// <remarks></remarks>
        public DataReader DataReaderDTMConfig
        {
            get
            {
                // DeviceDtmConfigFile stays null until ReadRegistry has run, so the same path is
                // built here instead; both ways give the same file.
                if (dataReaderDTMCOnfig == null) dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile ?? strPathOfAssmbly + "\\DEVICE_CONFIG\\DeviceConfig.xml");
                return dataReaderDTMCOnfig;
            }
        }
        /// <summary>
        /// Returns the "template" value of the config file. The DataReader is created on the first
        /// call, from either here or DataReaderDTMConfig, and then reused.
        /// </summary>
        public string ReadRegistry()
        {
            DeviceDtmConfigFile = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\DEVICE_CONFIG\\DeviceConfig.xml";
            if (dataReaderDTMCOnfig == null) dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);
            return dataReaderDTMCOnfig.GetValue("template");
        
        }
        /// <summary>
        /// Method which ends communication with the device
        /// </summary>
        /// <param name="commid">commid is used to assign a communicationreference attribute in
        /// DisconnectRequest element</param>
        /// <param name="document">the document to hold the DisconnectRequest command</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnDisconnectStart(string commid, ref string document)
        {
            strregpath = ReadRegistry();
            string strfilename = strregpath + "\\HartDisconnectRequestTemplate.xml";
            XmlDocument xmlDoc = new XmlDocument();
            // The template is loaded outside the try, so a missing or malformed template throws to
            // the caller rather than returning false.
            xmlDoc.Load(strfilename);
            //read document
            try
            {
                XmlElement root = xmlDoc.DocumentElement;

                XmlNodeList nl = root.GetElementsByTagName("DisconnectRequest");
                XmlNode oNode = nl.Item(0);

                // Only the first DisconnectRequest element is filled in. A missing element or
                // attribute throws inside the try, is logged, and gives false.
                oNode.Attributes["communicationReference"].Value = commid;

                // The whole template document, root included, goes back through the ref parameter.
                document = xmlDoc.InnerXml;
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "FieldBusHART.OnDisconnectStart()", ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles the Response received after sending a disconnect request
        /// </summary>
        /// <param name="document">the document with response</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnDisconnectDone(string document)
        {
              // The error check is a plain text search for "fdt:CommunicationError"; the response
              // is parsed only afterwards.
              if (!ValidateResponseXML(document))
              {
                  XmlDocument xmlDoc = new XmlDocument();
                  // With no resolver, loading the response never fetches external DTDs or
                  // entities.
                  xmlDoc.XmlResolver = null;
                  xmlDoc.LoadXml(document);
                  XmlElement root = xmlDoc.DocumentElement;
                  // GetElementsByTagName matches the qualified name, so the error element must
                  // carry exactly the fdt prefix.
                  XmlNodeList nl = root.GetElementsByTagName("fdt:CommunicationError");
                  XmlNode oNode = nl.Item(0);
                  document = oNode.Attributes["communicationError"].Value;
                  return false;
              }
              else
              {
                  return true;
              }
        }
        /// <summary>
        /// another fdt 1.2 functionality
        /// </summary>
        /// <returns>channel parameters</returns>
        public string OnGetChannelParameters()
        {
            return "";
        }
        /// <summary>
        /// another fdt 1.2 functionality
        /// </summary>
        /// <param name="document"></param>
        public void OnSetChannelParameters(ref string document)
        {
        }
        /// <summary>
        /// Method is to communicate with field device after device got connected an running
        /// </summary>
        /// <param name="document">This document containes the device communication request</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnDataExchangeRequest(string document, ref string commid)
        {
            try
            {
                dataExchangeRequestObject = new DataExchangeRequest();
                XmlDocument xmlDoc = new XmlDocument();

                strregpath = ReadRegistry();
                string strfilename = strregpath + "\\HartDataExchangeRequestTemplate.xml";
                xmlDoc.Load(strfilename);

                // Values come from the first DataExchangeRequest and the first
                // fdt:CommunicationData element of the template. Any missing one is logged and
                // gives false.
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("DataExchangeRequest");
                XmlNode oNode = nl.Item(0);
                dataExchangeRequestObject.commandNumber = oNode.Attributes["commandNumber"].Value;
                dataExchangeRequestObject.communicationReference = oNode.Attributes["communicationReference"].Value;
                nl = root.GetElementsByTagName("fdt:CommunicationData");
                oNode = nl.Item(0);
                dataExchangeRequestObject.communicationData.byteArray = oNode.Attributes["byteArray"].Value;
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "FieldBusHART.OnDataExchangeRequest()", ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Method which starts communication by proper handshake with the frame's communication channel
        /// </summary>
        /// <param name="slvaddr">slave address of the requested device</param>
        /// <param name="tag">tag to identify the device to be connected</param>
        /// <param name="document">the document to hold the ConnectRequest command</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnConnectStart(string slvaddr, string tag, ref string document)
        {
            strregpath = ReadRegistry();
            string strfilename = strregpath + "\\HartConnectRequestTemplate.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strfilename);
            //read document
            try
            {
                XmlElement root = xmlDoc.DocumentElement;

                XmlNodeList nl = root.GetElementsByTagName("ConnectRequest");
                XmlNode oNode = nl.Item(0);

                oNode.Attributes["fdt:tag"].Value = tag;

                // shortAddress is read from the first child of ConnectRequest, so in the template
                // that child must be the element carrying it. A comment node there makes
                // Attributes null, and the call returns false.
                oNode = oNode.FirstChild;
                oNode.Attributes["shortAddress"].Value = slvaddr;

                document = xmlDoc.InnerXml;
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "FieldBusHART.OnConnectStart()", ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles the ConnectResponse from the frame's communication channel towards connect request
        /// </summary>
        /// <param name="document">document retrurns with proper content</param>
        /// <param name="commid"> if any Error from Communication, commid stores the nature of error</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnConnectDone(string document, ref string commid)
        {
            if (!ValidateResponseXML(document))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(document);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("fdt:CommunicationError");
                XmlNode oNode = nl.Item(0);
                // On failure, commid carries the communicationError text rather than a
                // communication reference.
                commid = oNode.Attributes["communicationError"].Value;
                return false;
            }
            else
            {
                //Things to do when reveived as connect successful response

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                //Validation process to do as CommunicationError element is not present in response ie
                //connect is successfull
                xmlDoc.LoadXml(document);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("ConnectResponse");
                XmlNode oNode = nl.Item(0);
                connectResponseObject.tag = oNode.Attributes["fdt:tag"].Value; 
                // int.Parse is outside any try, so a non-numeric attribute throws FormatException
                // to the caller; "5" becomes 5.
                connectResponseObject.preambleCount=int.Parse(oNode.Attributes["preambleCount"].Value);
                connectResponseObject.primaryMaster = int.Parse(oNode.Attributes["primaryMaster"].Value);
                connectResponseObject.communicationReference = oNode.Attributes["communicationReference"].Value;

                nl = root.GetElementsByTagName("ShortAddress");
                oNode = nl.Item(0);
                // Only the first ShortAddress is read, and it is stored as a single int.
                connectResponseObject.shortAddressList = int.Parse(oNode.Attributes["shortAddress"].Value);

                //long address is optional
                LongAddress longAddressObject = new LongAddress();
                nl = root.GetElementsByTagName("LongAddress");
                // The long address is optional, and only the first one is taken.
                // connectResponseObject lives as long as this instance, so each successful connect
                // with a long address appends another entry to LongAddressList.
                if (nl.Count != 0)
                {
                    oNode = nl.Item(0);
                    longAddressObject.manufacturerId = int.Parse(oNode.Attributes["manufacturerId"].Value);
                    longAddressObject.deviceTypeId = int.Parse(oNode.Attributes["deviceTypeId"].Value);
                    longAddressObject.address1 = int.Parse(oNode.Attributes["address1"].Value);
                    longAddressObject.address2 = int.Parse(oNode.Attributes["address2"].Value);
                    longAddressObject.address3 = int.Parse(oNode.Attributes["address3"].Value);
                    connectResponseObject.LongAddressList.Add(longAddressObject);
                }
                document = xmlDoc.InnerXml;
                return true;
            }

        }
        /// <summary>
        /// Sets SlaveAddress and Tag to System.Bus
        /// </summary>
        /// <param name="slvaddr">slave address of the requested device</param>
        /// <param name="tag">tag to identify the device to be connected</param>
        /// <param name="document">the document to hold the ConnectResponse</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnConnectResponse(string slvaddr, string tag, ref string document)
        {
            strregpath = ReadRegistry();
            string strfilename = strregpath + "\\HartConnectResponseTemplate.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strfilename);
            //read document
            try
            {
                XmlElement root = xmlDoc.DocumentElement;

                XmlNodeList nl = root.GetElementsByTagName("ConnectResponse");
                XmlNode oNode = nl.Item(0);

                oNode.Attributes["fdt:tag"].Value = tag;
                // The tag is written as the communication reference as well.
                oNode.Attributes["communicationReference"].Value = tag;

                nl = root.GetElementsByTagName("ShortAddress");
                oNode = nl.Item(0);
                oNode.Attributes["shortAddress"].Value = slvaddr;
                document = xmlDoc.InnerXml;
            }
            catch
            {
                // Unlike OnConnectStart, a failure here throws instead of returning false, and the
                // caught exception is not kept as the inner exception.
                throw new Exception("Exception from OnConnectStart()");
            }
            return true;
        
        }
        /// <summary>
        /// Sets the communication reference of the DisconnectRequest
        /// </summary>
        /// <param name="slvaddr">slave address of the requested device</param>
        /// <param name="tag">communication reference of the device to be disconnected</param>
        /// <param name="document">the document to hold the DisconnectRequest command</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        public bool OnDisconnectStart(string slvaddr, string tag, ref string document)
        {
            strregpath = ReadRegistry();
            string strfilename = strregpath + "\\HartDisconnectRequestTemplate.xml";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(strfilename);
            //read document
            try
            {
                XmlElement root = xmlDoc.DocumentElement;

                XmlNodeList nl = root.GetElementsByTagName("DisconnectRequest");
                XmlNode oNode = nl.Item(0);

                // The tag argument becomes the communication reference, and failures throw rather
                // than being logged.
                oNode.Attributes["communicationReference"].Value = tag;

                document = xmlDoc.InnerXml;
            }
            catch
            {
                throw new Exception("Exception from OnConnectStart()");
            }
            return true;
        }
        /// <summary>
        /// Return document
        /// </summary>
        /// <param name="document">the document with response</param>
        /// <returns>proper handled flag</returns>
        private bool ValidateResponseXML(string document)
        {
            // True means the response text has no communication error marker.
            if (!IsFreeOfCommunicationError(document))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Is the content free of an error from field bus
        /// </summary>
        /// <param name="document">the document with response</param>
        /// <returns>proper handled flag</returns>
        /// <remarks></remarks>
        private bool IsFreeOfCommunicationError(string document)
        {
            // Contains is ordinal and case-sensitive, so the same element under another prefix is
            // not found, and a null document throws.
            bool contained = document.Contains("fdt:CommunicationError");
            if (!contained)
            {
                return true;
            }
            return false;
          
        }

        /// <summary>
        /// Returns the bus configuration
        /// </summary>
        /// <returns>empty bus configuration</returns>
        public string OnGetBusConfig()
        {
            return "";
        }

        /// <summary>
        /// Receives the bus configuration
        /// </summary>
        /// <param name="strbusconfig">BusConfig</param>
        public void OnSetBusConfig(string strbusconfig)
        {
        }


        /// <summary>
        /// Method used for storing the XML Schema path
        /// </summary>
        /// <param name="strXMLSchemaPath"></param>
        public void StoreSchemaPath(string strXMLSchemaPath)
        {
            // The loader starts a new schema cache only if this path differs from the current one.
            XmlManager.SchemaPath = strXMLSchemaPath;
        }
    }
}
