/*
 * Answers a host's callback queries with file paths read from a settings XML in a DEVICE_CONFIG
 * folder beside the executing assembly. Every path getter goes through one lazily created
 * DataReader held in dataReaderDTMCOnfig. The first method to find it null loads and parses the
 * file, and all later calls reuse that parsed copy, so edits to the file are not seen afterwards.
 * Most getters call ReadRegistry first, which sets DeviceDtmConfigFile and ensures the reader
 * exists, and then append a fixed file name to the FDTXML value. The plain string properties and
 * the version fields only hold values that the caller sets and reads back.
 */
using System;
using System.Reflection;
using System.IO;
namespace CallBacks
{
   #region CLASS Hookfunction
    public class Hookfunction
    {
        #region DECLARATIONS
        private string _vendorNm = "";
        private string _getInfoXmlFl = "";
        private string _getPrmFl = "";
        private string _getDocFl = "";
        private string _getDevCmdPrmFl = "";
        private string _strActvxcntrl = "";
        private string _tagnm = "";
        private string _deffunc = "";
        private string _name="";
        private string _version="";
        private DateTime _date=new DateTime();

        //added for version information
        public string Versioninfo;
        public string nameinfo;
        public DateTime datetimeinfo=new DateTime();
        

        /// <summary>
        /// Receives the FDTXML value each time a getter calls ReadRegistry; the getters then read
        /// that value from the reader again rather than from this field.
        /// </summary>
        private string strregpath;
        

        #endregion

        #region PROPERTIES
        public string VendorName
        {
            set { _vendorNm = value; }
            get { return _vendorNm; }
        }
        public string GetInfoXMLFl
        {
            set { _getInfoXmlFl = value; }
            get { return _getInfoXmlFl; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Vrsion
        {
            set { _version = value; }
            get { return _version; }
        }
        public DateTime DateTime
        {
            set { _date = value; }
            get { return _date; }
        }
        public string GetPrmFl
        {
            set { _getPrmFl = value; }
            get { return _getPrmFl; }
        }
        public string GetDocFl
        {
            set { _getDocFl = value; }
            get { return _getDocFl; }
        }
        public string GetDevCmdPrmFl
        {
            set { _getDevCmdPrmFl = value; }
            get { return _getDevCmdPrmFl; }
        }
        public string StrActvxCntrl
        {
            set { _strActvxcntrl = value; }
            get { return _strActvxcntrl; }
        }
        public string TagNm
        {
            set { _tagnm = value; }
            get { return _tagnm; }
        }
        public string DefFunc
        {
            set { _deffunc = value; }
            get { return _deffunc; }
        }

        
       
        /// <summary>
        /// Stays null until a path getter assigns the assembly-relative config location; while it
        /// is null, DataReaderDTMConfig falls back to GetRegistryPath, which yields the same path.
        /// </summary>
        string DeviceDtmConfigFile;
        DataReader dataReaderDTMCOnfig=null;
     
        public DataReader DataReaderDTMConfig
        {
            get
            {
                // Built on first access and then cached; since the fallback path matches the one
                // the getters compute, the property and the getters read the same file whichever
                // runs first.
                if (dataReaderDTMCOnfig == null)
                {
                    dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile ?? GetRegistryPath());
                }

                return dataReaderDTMCOnfig;
            }
        }

#endregion // PROPERTIES

        #region METHODS
        


        public string GetRegistryPath() {
            // Joins the folder of the executing assembly's file with a fixed relative path; an
            // assembly in C:\App gives C:\App\DEVICE_CONFIG\DeviceConfig.xml.
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";

            return InstallationPath;
        }

        public string OnDTMBOVendorName()
        {
            return VendorName;
        }

      
        public string OnDTMBOGetInformation()
        {
           
            // ReadRegistry runs first, so DeviceDtmConfigFile is set and the reader already exists
            // by the time of the null check below.
            strregpath = ReadRegistry();
            

            if (dataReaderDTMCOnfig==null) 
            {
          dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }
            // With FDTXML set to C:\Data the result is C:\Data\DTMInformation.xml; if the entry is
            // missing, GetValue returns null and concatenation treats it as empty, giving just
            // \DTMInformation.xml.
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\DTMInformation.xml";
        }


        //method for geting dtm version info
        public void OnDTMBOVersion(ref Version ver)
        {
            // Copies the three fields out of the caller's struct into the public fields; the
            // struct itself is left unchanged even though it is passed by ref.
            Versioninfo = ver.Vrsion;
            nameinfo = ver.Name;
            datetimeinfo = ver.DateTime;

        }

        public String OnDTMBOGetParameter()
        {
           
            strregpath = ReadRegistry();
            if (dataReaderDTMCOnfig == null) {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\HartDTMParameter.xml";
        }


        public String OnDTMBOGetDocumentation()
        {
           
            strregpath = ReadRegistry();
            
           

            // There is no null test here because ReadRegistry on the line above has already
            // created the reader if it was missing.
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\DTMDocumentationInstance1.xml";
        }

        public string OnDTMBOGetDevCmdParam()
        {
           
            strregpath = ReadRegistry();
            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\DeviceParameters.xml";
        }

        public string OnDTMBOGetUserInterfaceParam()
        {
           
            strregpath = ReadRegistry();
            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\DeviceUserInterfaceParameters.xml";
        }

        //method for tagname
        public String OnDTMBOTagname()
        {
            return TagNm;
        }

        public String OnDTMBOGetDefFunctions()
        {
            
            strregpath = ReadRegistry();
            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }
            return dataReaderDTMCOnfig.GetValue("FDTXML") + @"\DTMFunctions.xml";
      
        }

       

        public string ReadRegistry()
        {
            // No registry is read: the path is always rebuilt from the assembly folder and stored
            // in DeviceDtmConfigFile, the reader is created only if none exists, and the FDTXML
            // entry is returned, or null when that element is absent.
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
            DeviceDtmConfigFile = InstallationPath;

            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }

             return dataReaderDTMCOnfig.GetValue("FDTXML");
        }

        /// <summary>
        /// Follows the same sequence as ReadRegistry but returns the template entry.
        /// </summary>
        public string ReadTemplatePath()
        {
            
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
            DeviceDtmConfigFile = InstallationPath;

            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }

            return dataReaderDTMCOnfig.GetValue("template");
           
        }

        /// <summary>
        /// Follows the same sequence as ReadRegistry but returns the BinImages entry.
        /// </summary>
        public string GetFdtDtmImagePath()
        {
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
            DeviceDtmConfigFile = InstallationPath;

            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }

            return dataReaderDTMCOnfig.GetValue("BinImages");
        }

        public string GetFdtDtmReportPath()
        {
            // Unlike the other getters, this one sets DeviceDtmConfigFile only when it creates the
            // reader, so an existing reader is reused as is.
            if (dataReaderDTMCOnfig == null)
            {
                DeviceDtmConfigFile = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);
            }
            return dataReaderDTMCOnfig.GetValue("BinReports");
        }


        /// <summary>
        /// Follows the same sequence as ReadRegistry but returns the BinLanguages entry.
        /// </summary>
        public string GetFdtDtmLanguageStringsPath()
        {
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
            DeviceDtmConfigFile = InstallationPath;

            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }

            return dataReaderDTMCOnfig.GetValue("BinLanguages");

        }

        /// <summary>
        /// Follows the same sequence as ReadRegistry but returns the Logger entry.
        /// </summary>
        public string GetLoggerPath()
        {
            string InstallationPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DEVICE_CONFIG\DeviceConfig.xml";
            DeviceDtmConfigFile = InstallationPath;

            if (dataReaderDTMCOnfig == null)
            {
                dataReaderDTMCOnfig = new DataReader(DeviceDtmConfigFile);

            }

            return dataReaderDTMCOnfig.GetValue("Logger");
        }
        #endregion
        /// <summary>
        /// Values count up from fdtStatusOk = 0, so fdtStatusError is 1, fdtStatusWarning is 2 and
        /// fdtStatusInvalid is 3.
        /// </summary>
        public enum StatusFlag
        {
            fdtStatusOk = 0,
            fdtStatusError,
            fdtStatusWarning,
            fdtStatusInvalid
        }

        /// <summary>
        /// Inside Hookfunction the name Version refers to this nested struct, not System.Version,
        /// so OnDTMBOVersion takes this type.
        /// </summary>
        public struct Version 
        {
            public string Name;
            public string Vrsion;
            public DateTime DateTime;
        }

    }
    #endregion
}
