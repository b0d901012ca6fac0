using System;
using System.Reflection;
using InterfaceAssembly;
using FdtXmler;
namespace Protocols
{
    /// <summary>
    /// Generic protocol definitions.
    /// </summary>
    public class GenericCls
    {
        /// <summary>
        /// Protocol UUID for Hart.
        /// </summary>
        public const string UUIDHart = "036D1498-387B-11D4-86E1-00E0987270B9";
        #region Constructors

        /// <summary>
        /// Default constructor for the generic class
        /// </summary>
        public GenericCls()
        {
		

	    }

		
        #endregion

        #region Enumerators

        /// <summary>
        /// Field bus transmission type
        /// </summary>
        public enum BusCategory 
        { 
          /// <summary>
          /// bcUnknown must stay first: as value zero it fills new arrays, and ChkProtSupport skips
          /// it.
          /// </summary>
          bcUnknown,  ///Unknown
          bcCustomCOM,
          bcHart,     ///Hart
          bcProfibusDPV1

        }
        #endregion
    }

    /// <summary>
    /// Communication protocol class.
    /// </summary>
    public class ProtocolCls
    {
        #region Properties
        /// <summary>
        /// Field device.
        /// </summary>
        private IFieldBusDevice fieldDev;

		/// <summary>
		/// Bus category- Hart / etc
		/// </summary>
        private GenericCls.BusCategory Buscat;

		/// <summary>
          /// Supported protocol list.
          /// </summary>
        private GenericCls.BusCategory[] bArrBusCat ;
        /// <summary>
        /// Xml helper class object.
        /// </summary>
        public FdtXmler.FdtXmler xmlManager ;
        
        /// <summary>
          /// Number of supported protocols.
          /// </summary>
        private int nSupProtocol;
        
        /// <summary>
        /// UUID for a protocol.
          /// </summary>
        private string strProtUUID;
        
        /// <summary>
          /// Is protocol supported?
          /// </summary>
        private bool bIsProtSup;
        
        #endregion
        #region Constructors

        /// <summary>
        /// Default constructor for the protocol layer class
        /// </summary>
        public ProtocolCls()
        {	

            // Until a Hart load sets Buscat, ChkProtSupport returns false.
            Buscat =  GenericCls.BusCategory.bcUnknown;
            // Ten slots, all bcUnknown at first. InitDevice indexes this array with
            // nsupportedProt, so only 0 to 9 are valid.
            bArrBusCat = new GenericCls.BusCategory[10];
			xmlManager = new FdtXmler.FdtXmler();

        }

		#endregion
        #region Operations
        /// <summary>
        /// Instantiate a device for the UUID.
        /// </summary>
        /// <param name="strUUID">UUID of the device.</param>
        /// <param name="bsetcomm">is communication module interface?</param>
        /// <param name="nsupportedProt">nsupportedProt.</param>
        /// <returns>True if successful</returns>
        public bool InitDevice(string strUUID, bool bsetcomm,int nsupportedProt)
        {	
            // Set the protocol UUID
            strProtUUID = strUUID;

            // Dispose the device, if proper communication module is not found for the protocol
            if ((false == bsetcomm)&&(null!= fieldDev))
            {
                // The old device is dropped first, so a failed load does not fall back to it.
                fieldDev=null;
            }
    
            // Check the protocol UUID
            switch(strUUID)
            {
                // Only the Hart UUID is accepted. Any other UUID returns false after strProtUUID
                // is stored and, without bsetcomm, after the device is dropped.
                case GenericCls.UUIDHart:
                {
                    if (bsetcomm == true)
                    {
                        // For a communication module this only records Hart as supported; no
                        // assembly is loaded and Buscat is unchanged.
                        bArrBusCat[nsupportedProt] =   GenericCls.BusCategory.bcHart;
                    }
                    else
                    {
                        // Set the bustype
                        Buscat =  GenericCls.BusCategory.bcHart;
                        // Buscat is already Hart, so it stays set even if loading fails.
                        if (!LoadAssembly("HARTProtocol.dll"))
                            return false;
                    }
                    
                    break;
                }
                default:
                {
                    return false;
                }		
            }
            return true;
        }

        /// <summary>
        /// Dynamically load the HART assembly
        /// </summary>
        /// <param name="assemblyName">Assembly name -> HARTProtocol.dll</param>
        public bool LoadAssembly(string assemblyName) 
        {
            string fullPath=string.Empty;
            if (CheckFileExists(assemblyName,out fullPath)==false)
            {
                return false;
            }
            Assembly assembly = Assembly.LoadFrom(fullPath);
            if (null==assembly) 
            {
                return false;
            }
            //Get all types within this assembly
            Type[] types = assembly.GetTypes();
            foreach (Type type in types) 
            {
                //Check whether this  Interface is the  specified one
                Type theInterface = type.GetInterface("IFieldBusDevice",true);
                // Every type implementing an interface named IFieldBusDevice, matched by name
                // ignoring case, is created and initialised; the last one found stays in fieldDev.
                if (theInterface != null) 
                {				
                    object processor = null;
                    //Create an instance of this type
                    try 
                    {
                        processor = Activator.CreateInstance(type);
                    }
                    catch 
                    {
                        // Returns false at once; fieldDev keeps any device created from an earlier
                        // type.
                        return false;
                    }
                    //Use the IFieldBusDevice interface on this instance
                    fieldDev =  processor as IFieldBusDevice;
                    fieldDev.Init();
                    // Init runs before the schema path is passed. The path is read from xmlManager
                    // only here, so StoreSchemaPath must be called before loading for the device
                    // to receive it.
                    fieldDev.StoreSchemaPath(xmlManager.SchemaPath);
                }
            }
            // Without a matching type, this reports whatever fieldDev held before the call.
            return fieldDev != null;
        }

        /// <summary>
        /// Check file exists or not in the folder of the calling assembly.
        /// </summary>
        /// <param name="fileName">File name</param>
        private bool CheckFileExists(string fileName,out string fullPath)
        {
            fullPath=string.Empty;
            bool retVal = true;

            // CheckFileExists is only called by LoadAssembly, so this is the assembly of
            // ProtocolCls and the file is looked up beside it.
            string existingPath = System.Reflection.Assembly.GetCallingAssembly().Location ;
            // Only a backslash counts as a separator. Without one, pos is -1, the prefix is empty
            // and the bare name is checked against the current directory.
            int pos=existingPath.LastIndexOf('\\');
            string p =existingPath.Substring(0,pos+1);
            
            string filePath=p+fileName;
             // fullPath is set even when the file is missing.
             fullPath = filePath;
            if (System.IO.File.Exists(filePath) == false)
            {
                retVal = false;
            }       					
            return retVal;

        }

        /// <summary>
        /// Is protocol supported other than Hart
        /// </summary>
        public bool ChkProtSupport()
        {
            
            if(bArrBusCat.Length==0)
                return false;
            foreach(GenericCls.BusCategory Prot in bArrBusCat)
            {
                // True only when the loaded protocol was also recorded for a communication module,
                // for example InitDevice with Hart both with and without bsetcomm.
                if( Prot == Buscat && Prot != GenericCls.BusCategory.bcUnknown)
				{
					return true;
				}
            }

            return false;
        }

        /// <summary>
        /// Get the channel parameters from the device.
        /// </summary>
        public string OnGetChannelParameters()
        {
            // All forwarding calls need a device from LoadAssembly; before that, fieldDev is null
            // and they throw NullReferenceException.
            return fieldDev.OnGetChannelParameters();
        }

        /// <summary>
        /// Get the bus configuration from the device.
        /// </summary>
        public string OnGetBusConfig()
        {
            return fieldDev.OnGetBusConfig();
        }

        /// <summary>
        /// Set the bus configuration on the device.
        /// </summary>
        /// <param name="strbusconfig">Bus configuration</param>
        public void OnSetBusConfig(string strbusconfig)
        {
            fieldDev.OnSetBusConfig(strbusconfig);
        }

        /// <summary>
        /// Get protocol for UUID
        /// </summary>
        /// <returns>On error condition returning unknown type</returns>
        public GenericCls.BusCategory GetBusCat(string struuid)
        {
            return GenericCls.BusCategory.bcUnknown;
        }

        /// <summary>
        /// Get protocol name
        /// </summary>
        public string GetProtocolName()
        {
            return "";
        }
        /// <summary>
        /// Device is in online, trigerring connect from DTM
        /// </summary>
        /// <returns>True if successful</returns>
        public bool Connect(string slaveaddress, string tagname, ref string xml)
        {   
            return fieldDev.OnConnectStart(slaveaddress,tagname, ref xml);
        }

        /// <summary>
        /// Device is in online, trigerring connect from DTM
        /// </summary>
        /// <returns>True if successful</returns>
        public bool Connectdone(string response, ref string comidntr)
        {
            
            return fieldDev.OnConnectDone(response, ref comidntr);
        }

        /// <summary>
        /// Device is in online, trigerring DisConnect from DTM
        /// </summary>
        /// <returns>True if successful</returns>
        public bool Disconnect(string slaveaddress, string tagname, ref string xml)
        {   
            return fieldDev.OnDisconnectStart(slaveaddress,tagname ,ref xml);
        }

        /// <summary>
        /// Device is in online, trigerring Disconnect from DTM
        /// </summary>
        /// <returns>True if successful</returns>
        public bool Disconnectdone(string response)
        {
            
            return fieldDev.OnDisconnectDone(response);
        }

		/// <summary>
		/// Is protocol supported or not?
		/// </summary>
		/// <returns>True/False</returns>
		public bool IsProtocolSupp()
		{
			return bIsProtSup;
		}

		/// <summary>
		/// Get the number of protocols supported.
		/// </summary>
		/// <returns>Int -> Number of supported protocols</returns>
		public int GetNProtocols()
		{
			return nSupProtocol;
		}

		/// <summary>
		/// Set the channel parameters in the XML document.
		/// </summary>
        /// <param name="xmldoc">Xml document</param>
		public void OnSetChannelParameters(string xmldoc)
		{
			// Changes the device makes to the ref document stay inside this method and do not
			// reach the caller.
			fieldDev.OnSetChannelParameters(ref xmldoc);			
		}

        /// <summary>
        /// Store schema path.
        /// </summary>
        public void StoreSchemaPath(string strXMLSchemaPath)
        {
            this.xmlManager.SchemaPath = strXMLSchemaPath;
        }
		/// <summary>
		/// will get the array of supported protocols
		/// </summary>
		/// <param name="XmlProtocol">string containing the supported protocols</param>
        public void GetProtocolSupported(string XmlProtocol)
        {
        }

		/// <summary>
		/// data exchange done
		/// </summary>
        public bool DataExchangeRequest(string response)
        {
            return(true);
        }
        #endregion
    }
    
}
