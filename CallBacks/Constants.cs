/*
 * Holds named fixed values and nothing else: function and command strings, menu identifiers, XML
 * namespace URIs, prefixes, element and attribute names and attribute values, driver status and
 * connection codes, COM result codes, category GUID strings and unit conversion factors. Every
 * member is a const, so nothing is computed at run time and no instance holds state. Public const
 * values are copied into each assembly compiled against them, so a change here reaches other
 * assemblies only after they are rebuilt. The coefficient and conversion factors and one message
 * key are internal, so only code in this assembly can use them.
 */
using System;
using System.Diagnostics;

namespace CallBacks
{
	/// <summary>
	/// Constants : This class holds all the constants used in HART DTM.
	/// </summary>
	public class Constants
    {
        /// <summary>
        /// Each DTMFUNCTION_ value is the upper-case text after the prefix. DTMFUNCTION_CONNECT has
        /// the same text as NameAppletFunction_Connect further down, so a string comparison alone
        /// cannot tell which of the two was meant.
        /// </summary>
        public const string DTMFUNCTION_CONNECT = "CONNECT";
        /// <summary>
        /// LOADDATAFROMTHEDEVICE differs from NameAppletFunction_LoadFromDevice's "LOADFROMDEVICE".
        /// Exact string matches therefore treat the two as separate keys.
        /// </summary>
        public const string DTMFUNCTION_LOADDATAFROMTHEDEVICE = "LOADDATAFROMTHEDEVICE";
        public const string DTMFUNCTION_STOREDATATOTHEDEVICE = "STOREDATATOTHEDEVICE";
        public const string DTMFUNCTION_LOADFROMDATASET = "LOADFROMDATASET";
        public const string DTMFUNCTION_STORETODATASET = "STORETODATASET";
        /// <summary>
        /// EXPORTTOFILE and IMPORTFROMFILE have no NameAppletFunction_ counterpart with the same
        /// text.
        /// </summary>
        public const string DTMFUNCTION_EXPORTTOFILE = "EXPORTTOFILE";
        public const string DTMFUNCTION_IMPORTFROMFILE = "IMPORTFROMFILE";
        /// <summary>
        /// "CONFIGUREMODULES" is not equal to NameAppletFunction_fncConfigureModules, which carries
        /// an FNC prefix, so an exact match between the two sets fails.
        /// </summary>
        public const string DTMFUNCTION_CONFIGUREMODULES = "CONFIGUREMODULES";

        /*Control Strings Defined */
        /*Main Menu Strings*/
        public const string IDS_MN_StoreDatatodevice = "IDS_MN_StoreDatatodevice";
        /// <summary>
        /// Each IDS_MN_ value is spelled exactly like its constant name. A rename keeps identifier
        /// and text in step only if both are edited, because code that reads the string sees only
        /// the value.
        /// </summary>
        public const string IDS_MN_LoadDataFromDevice = "IDS_MN_LoadDataFromDevice";
        public const string IDS_MN_WindowsVerticalTile = "IDS_MN_WindowsVerticalTile";
        public const string IDS_MN_WindowsHorizontalTile = "IDS_MN_WindowsHorizontalTile";
        public const string IDS_MN_WindowsCascade = "IDS_MN_WindowsCascade";
        public const string IDS_MN_LoadfromDataset = "IDS_MN_LoadfromDataset";
        public const string IDS_MN_StoretoDataset = "IDS_MN_StoretoDataset";
        public const string IDS_MN_Identification = "IDS_MN_Identification";
        public const string IDS_MN_Navigation = "IDS_MN_Navigation";
        public const string IDS_MN_Toolbar = "IDS_MN_Toolbar";
        public const string IDS_MN_HelpforDTM = "IDS_MN_HelpforDTM";
        public const string IDS_MN_HelpforDevice = "IDS_MN_HelpforDevice";
        public const string IDS_MN_About = "IDS_MN_About";
        /// <summary>
        /// TBITD begins with a space, so it can be appended straight to a label: "About" + TBITD
        /// gives "About TO BE IMPLEMENTED".
        /// </summary>
        public const string TBITD = " TO BE IMPLEMENTED";
        /* End */
        public const string NULLCHARSTRING = "\0";

        /* General Constants */
        public const string DTM_LIBRARY_VERSION = "6.0.0.0";
        public const string DTM_LIBRARY_DATE = "2014-01-01";

        /// <summary>
        /// The CONST_CHAR_ members are char, not string. Comparing one with a string needs
        /// ToString() on the char or indexing the string, as in s[0] == CONST_CHAR_R.
        /// </summary>
        public const char CONST_CHAR_R = 'R';
        public const char CONST_CHAR_W = 'W';
        public const char CONST_CHAR_S = 'S';
        public const char CONST_CHAR_P = 'P';
        public const char CONST_CHAR_D = 'D';
        public const char CONST_CHAR_M = 'M';
        public const char CONST_CHAR_O = 'O';
        public const char CONST_CHAR_B = 'B';
        public const char CONST_CHAR_T = 'T';
        public const char CONST_CHAR_E = 'E';
        public const char CONST_CHAR_Z = 'Z';
        public const char CONST_CHAR_L = 'L';

        /// <summary>
        /// Typed as byte, so it compares with byte values without a cast. Arithmetic with it
        /// promotes both operands to int, as C# does for every byte operation.
        /// </summary>
        public const byte MAX_HART_ADDRESS = 16;

        /* Driver specific Constants */
        public const short HDRV_OK = 0x0000;
        /// <summary>
        /// From HDRV_NOREGISTRATION to HDRV_COMMUNCATIONFAILED, each status occupies one distinct
        /// bit, 0x0001 up to 0x4000, so several can be ORed and tested with &amp;. For example,
        /// 0x0008 | 0x4000 = 0x4008, and 0x4008 &amp; HDRV_COMMUNCATIONFAILED is nonzero. HDRV_OK
        /// is 0, meaning no bit is set.
        /// </summary>
        public const short HDRV_NOREGISTRATION = 0x0001;
        public const short HDRV_UNKNOWNREGISTRATION = 0x0002;
        public const short HDRV_WRONGMASTERTYPE = 0x0004;
        public const short HDRV_BAUDRATENOTSUPPORTED = 0x0008;
        public const short HDRV_PREAMBLECOUNTOUTOFLIMITS = 0x0010;
        public const short HDRV_SENDRETRYCOUNTSOUTOFLIMITS = 0x0020;
        public const short HDRV_TOMANYSENDSPENDING = 0x0040;
        public const short HDRV_UNKNOWNREQUEST = 0x0080;
        public const short HDRV_MOREDEVICESTHENLISTCOUNT = 0x0100;
        public const short HDRV_NODATATAVAILABLE = 0x0200;
        public const short HDRV_UNKNOWNQUEUE = 0x0400;
        public const short HDRV_UNKNOWNADDRESS = 0x0800;
        public const short HDRV_UNKNOWNCOMPORT = 0x1000;
        public const short HDRV_UNKNOWNBAUDRATE = 0x2000;
        /// <summary>
        /// 0x4000 is the highest single bit that stays positive in a short. The next bit, 0x8000,
        /// would exceed short.MaxValue and could not be a short constant without an unchecked cast.
        /// </summary>
        public const short HDRV_COMMUNCATIONFAILED = 0x4000;
        /// <summary>
        /// HDRV_SHORTADDRESS and HDRV_LONGADDRESS are the bytes 1 and 2. They are distinct single
        /// bits like the status codes, but of a different type.
        /// </summary>
        public const byte HDRV_SHORTADDRESS = 0x1;
        public const byte HDRV_LONGADDRESS = 0x2;
        /// <summary>
        /// HDRV_STRORERECEIVED has the value 0x0001, the same as HDRV_NOREGISTRATION, so a raw 1
        /// matches both names. Which meaning applies depends on where the number came from.
        /// </summary>
        public const short HDRV_STRORERECEIVED = 0x0001;

        public const byte CSV_SLAVEADDR_DEFAULT = 126;
        /// <summary>
        /// CSV_DPV1_READ and CSV_DPV1_WRITE are adjacent byte values, 94 and 95. Code that tells
        /// them apart has to compare for equality rather than by range.
        /// </summary>
        public const byte CSV_DPV1_READ = 94;
        public const byte CSV_DPV1_WRITE = 95;

        /// <summary>
        /// The CSV_STAT_ states are plain numbers (0, 1, 2, 3 and 5), not flags; 3 equals 1 | 2, so
        /// test them with == only. CSV_STAT_DISCONNECTING is Int32 while the rest are byte. A byte
        /// field can still be assigned it without a cast, because C# implicitly converts an int
        /// constant that fits in the target range.
        /// </summary>
        public const Int32 CSV_STAT_DISCONNECTING = 0x0005;
        public const byte CSV_STAT_DISCONNECTED = 0x0001;
        public const byte CSV_STAT_CONNECTING = 0x0002;
        public const byte CSV_STAT_CONNECTED = 0x0003;
        /// <summary>
        /// CSV_STAT_UNCHANGED is 0, so a byte field that was never assigned already reads as this
        /// state.
        /// </summary>
        public const byte CSV_STAT_UNCHANGED = 0x0000;

        /// <summary>
        /// The CSV_E_ codes are the single bits 4, 2 and 1, written as shifts, so any combination
        /// has a unique sum. For example, CSV_E_TIMEOUT | CSV_E_DISCONNECTED = 3, and each part is
        /// recovered by testing with &amp;.
        /// </summary>
        public const Int32 CSV_E_COM_FAILED = (1 << 2);
        public const Int32 CSV_E_TIMEOUT = (1 << 1);
        public const Int32 CSV_E_DISCONNECTED = (1 << 0);

        /// <summary>
        /// CSV_COM_DPV1, CSV_COM_HART and CSV_COM_FF hold the numbers 1, 2 and 3 in the 0x0F00
        /// nibble, so CSV_COM_FF has both the DPV1 and the HART bit set. Identify them by masking
        /// with 0x0F00 and comparing with ==, not by &amp; alone. CSV_COM_FDT9801 and CSV_COM_FDT12
        /// sit in the 0x00F0 nibble, so a protocol and a version combine without overlap:
        /// CSV_COM_HART | CSV_COM_FDT12 = 0x0220.
        /// </summary>
        public const Int32 CSV_COM_DPV1 = 0x00000100;
        public const Int32 CSV_COM_HART = 0x00000200;
        public const Int32 CSV_COM_FF = 0x00000300;
        public const Int32 CSV_COM_FDT9801 = 0x00000010;
        public const Int32 CSV_COM_FDT12 = 0x00000020;
        /// <summary>
        /// CSV_HartFDT12 is 0x1212, not 0x0220 (the OR of CSV_COM_HART and CSV_COM_FDT12), so the
        /// combined form and this constant are not interchangeable.
        /// </summary>
        public const Int32 CSV_HartFDT12 = 0x00001212;
        public const Int32 CSV_MIN_TAN = 0x00000001;
        /* End */

        /* General Contants */
        public const String XML_NS_HART = "x-schema:FDTHARTCommunicationSchema.xml";
        /// <summary>
        /// XML_NS_FDTDATATYPE has the same text as name_XMLNS_FDT, and XML_NS_HART the same as
        /// name_XMLNS_FDTHART. Each is name_xschema, then SEMICOLUMN, then the matching
        /// name_SCHEMA_FILE_ value. Editing one copy leaves the other unchanged.
        /// </summary>
        public const String XML_NS_FDTDATATYPE = "x-schema:FDTDataTypesSchema.xml";
        public const String XML_NS_PROFIBUS = "x-schema:FDTProfibusDPV1CommunicationSchema.xml";

        /// <summary>
        /// FDT holds "fdt", the same text as prefix_XMLNS_FDT, and the XPath and element constants
        /// below use that prefix.
        /// </summary>
        public const String FDT = "fdt";
        public const String Default = "sDef";
        public const String DISCONNECTED = "Disconnected";
        public const String CONNECTED = "Connected";
        /// <summary>
        /// COM_STATUS ends with a dash and a space, so a state label appends directly: COM_STATUS +
        /// CONNECTED gives "Communication Status - Connected".
        /// </summary>
        public const String COM_STATUS = "Communication Status - ";
        /// <summary>
        /// As a .NET custom DateTime format, hh is the 12-hour clock with a leading zero and ffff
        /// the first four fractional digits. So 14:05:09.12345 prints as "02:05:09.1234". With no
        /// tt designator, morning and afternoon times print alike.
        /// </summary>
        public const String TIME_STMAP_FORMAT = "hh:mm:ss.ffff";

        public const String STOP_RECORDING = "Stop Recording";
        public const String START_RECORDING = "Start Recording";
        public const String ABORT = "Abort";
        public const String REQUEST = "Request";
        public const String QUEUED = "Queued";
        public const String RESPONSE = "Response";
        /// <summary>
        /// CONNECT ("Connect") differs in letter case from NameAppletFunction_Connect ("CONNECT").
        /// An ordinal comparison treats them as different strings.
        /// </summary>
        public const String CONNECT = "Connect";
        public const String CONNECTING = "Connecting";
        public const String DISCONNECTING = "Disconnecting";
        public const String DISCONNECT = "Disconnect";
        public const String DYNAMIC = "dynamic";

        /// <summary>
        /// FDT_COMERROR and FDT_COMMDATA are XPath expressions whose leading // selects matching
        /// elements at any depth. With System.Xml's SelectNodes, the fdt prefix resolves only
        /// through an XmlNamespaceManager that maps it; without one, such a query raises an
        /// XPathException.
        /// </summary>
        public const String FDT_COMERROR = "//fdt:CommunicationError";
        public const String FDT_COMMDATA = "//fdt:CommunicationData";
        /// <summary>
        /// The ATTRIB_ values are local names with no prefix, and some, such as
        /// ATTRIB_DATAEXCHANGERESPONSE and ATTRIB_READRESPONSE, begin with a capital. XML names are
        /// case-sensitive, so the spelling must match the document exactly.
        /// </summary>
        public const String ATTRIB_COMMUNICATIONERROR = "communicationError";
        public const String ATTRIB_COMMUNICATIONREFERENCE = "communicationReference";
        public const String ATTRIB_SHORTADDRESS = "shortAddress";
        public const String ATTRIB_COMMANDNUMBER = "commandNumber";
        public const String ATTRIB_DEVSTATUS = "deviceStatus";
        public const String ATTRIB_VALUE = "value";
        public const String ATTRIB_BYTEARRAY = "byteArray";
        public const String ATTRIB_DATAEXCHANGERESPONSE = "DataExchangeResponse";
        public const String ATTRIB_CONNECTRESPONSE = "ConnectResponse";
        /// <summary>
        /// ATTRIB_BUSADDRESS, ATTRIB_SLOT and ATTRIB_INDEX have the same text as
        /// name_XML_ATTR_busAddress, name_XML_ATTR_slot and name_XML_ATTR_index.
        /// </summary>
        public const String ATTRIB_BUSADDRESS = "busAddress";
        public const String ATTRIB_ERRORCODE = "errorCode";
        public const String ATTRIB_READRESPONSE = "ReadResponse";
        public const String ATTRIB_WRITERESPONSE = "WriteResponse";
        public const String ATTRIB_DISCONNECTRESPONSE = "DisconnectResponse";
        public const String ATTRIB_SLOT = "slot";
        public const String ATTRIB_INDEX = "index";
        /// <summary>
        /// These pieces join by concatenation: DOUBLE_FORWARDS_SLASH + FDT + NODE_ABORT gives
        /// "//fdt:Abort", and FDT + NAMESPACE_FDT gives "fdt:FDT/". NODE_ABORT, FDT_SHORTADDR,
        /// FDT_STATUS, FDT_CMDRESPONSE and FDT_COMSTATUS already start with the colon, so
        /// SEMICOLUMN must not be added between prefix and name as well.
        /// </summary>
        public const String DOUBLE_FORWARDS_SLASH = "//";
        public const String NODE_ABORT = ":Abort";
        public const String NAMESPACE_FDT = ":FDT/";
        /// <summary>
        /// SEMICOLUMN holds a colon, the character XML uses between a namespace prefix and a local
        /// name.
        /// </summary>
        public const String SEMICOLUMN = ":";
        /// <summary>
        /// STARTCOUNT is the string "0", not a number. It has to be parsed, for example with
        /// int.Parse, before any arithmetic.
        /// </summary>
        public const String STARTCOUNT = "0";
        public const String FDT_SHORTADDR = ":ShortAddress";
        public const String FDT_STATUS = ":Status";
        public const String FDT_CMDRESPONSE = ":CommandResponse";
        public const String FDT_COMSTATUS = ":CommunicationStatus";
        /// <summary>
        /// FDT_TAG has the same text as name_XML_ATTR_fdt_tag.
        /// </summary>
        public const String FDT_TAG = "fdt:tag";
        /// <summary>
        /// SEPARATOR is ";". String.Split with it turns "a;b;" into three parts, the last one
        /// empty, unless StringSplitOptions.RemoveEmptyEntries is passed.
        /// </summary>
        public const String SEPARATOR=";";
        /// <summary>
        /// DEV_ID has the same text as DEVICE_ID further down.
        /// </summary>
        public const String DEV_ID="DeviceId";
        public const String SEQUENCE_UPLOAD="UPLOAD";
        public const String SEQUENCE_DOWNLOAD = "DOWNLOAD";
        public const String INDEX_OFFSET="IndexOffset";
        public const String CHECK_DEVID="CheckDeviceId";

        public const String XML_DISPLAY_WINDOW="Display_Window";
        public const String XML_POLL_INTERVAL="Poll_Interval";
        public const String XML_LOG="XMLLogFile";

        /// <summary>
        /// TITLE_SEPERATOR has a space on each side, so two title parts join as "A - B" with no
        /// extra padding.
        /// </summary>
        public const String TITLE_SEPERATOR = " - ";

        public const String XML_TIMEOUT="TIMEOUT";
        public const String XML_DRIVER_MASTERTYPE="Driver_MasterType";
        /// <summary>
        /// XML_LONGFRAMEREQUIRED starts in lower case, unlike the keys around it; a case-sensitive
        /// lookup must use it exactly as written.
        /// </summary>
        public const String XML_LONGFRAMEREQUIRED="longFrameRequired";
        public const String XML_DRIVER_ADDRESSMODE="Driver_AddressMode";

        public const String HARDWARE_IDENT_SCANIDENTIFICATION="ScanIdentification";
        public const String HARDWARE_IDENT_IDBUSPROTOCOL="IdBusProtocol";
        public const String HARDWARE_IDENT_IDADDRESS="IdAddress";
        public const String HARDWARE_IDENT_IDBUSPROTOCOLVERSION="IdBusProtocolVersion";
        public const String HARDWARE_IDENT_IDMANUFACTURER="IdManufacturer";
        public const String HARDWARE_IDENT_IDTYPEID="IdTypeID";
        public const String HARDWARE_IDENT_IDSOFTWAREREVISION="IdSoftwareRevision";
        public const String HARDWARE_IDENT_IDHARDWAREREVISION="IdHardwareRevision";
        public const String HARDWARE_IDENT_IDSERIALNUMBER="IdSerialNumber";
        public const String HARDWARE_IDENT_IDTAG="IdTag";
        public const String HARDWARE_IDENT_DEVICECOMMANDREVISIONLEVEL="DeviceCommandRevisionLevel";
        public const String HARDWARE_IDENT_DEVICEFLAG="DeviceFlag";
        public const String HARDWARE_IDENT_MANUFACTURERSPECIFICEXTENSION="ManufacturerSpecificExtension";
        /// <summary>
        /// HARDWARE_IDENT_PROTOCOL_VERSION is the string "5". Comparing it with a numeric version
        /// needs int.Parse or ToString on the other side.
        /// </summary>
        public const String HARDWARE_IDENT_PROTOCOL_VERSION= "5";
        public const String HARDWARE_IDENT_PROTOCOL_NAME= "HART";
        /// <summary>
        /// The COMERR_ values are lower camel case words. COMERR_DTMSPECIFIC shares its text with
        /// XML_FdtDataType_Id_dtmSpecific and ClassID_dtmSpecific, so the context decides which one
        /// a "dtmSpecific" string refers to.
        /// </summary>
        public const String COMERR_ABORT="abort";
        public const String COMERR_BUSY="busy";
        public const String COMERR_INVALIDCOMMUNICATIONREFERENCE="invalidCommunicationReference";
        public const String COMERR_NOCONNECTION="noConnection";
        public const String COMERR_NOPARALLELSERVICES="noParallelServices";
        public const String COMERR_NOPENDINGREQUEST="noPendingRequest";
        public const String COMERR_UNKNOWNERROR="unknownError";
        public const String COMERR_TIMEOUT="timeout";
        public const String COMERR_DTMSPECIFIC="dtmSpecific";
        public const String COMERR_SEQUENCETIMEEXPIRED= "sequenceTimeExpired";
        /// <summary>
        /// In C# source "\\" is one backslash. TRACE_FOLDER has no separator at either end, while
        /// TRACE_FOLDER_FILENAME starts with one, so TRACE_FOLDER + TRACE_FOLDER_FILENAME gives
        /// XML\FDT-Trace\DTGCServer_. FDT_TRACE_PATH differs from TRACE_FOLDER only in letter case,
        /// which a default Windows file system ignores.
        /// </summary>
        public const String TRACE_FOLDER = "XML\\FDT-Trace";
        public const String TRACE_FOLDER_FILENAME = "\\DTGCServer_";
        /// <summary>
        /// HART_PROTOCOL_ID has the same text as CATID_FDT_HART, and PROFIBUS_PROTOCOL_ID the same
        /// as CATID_FDT_PROFIBUS_DPV1. They are GUID strings without braces, so Guid.Parse accepts
        /// them, and each copy must be edited on its own.
        /// </summary>
        public const String HART_PROTOCOL_ID = "036D1498-387B-11D4-86E1-00E0987270B9";
        public const String PROFIBUS_PROTOCOL_ID = "036D1499-387B-11D4-86E1-00E0987270B9";											
		
		/*IDHelpContext*/
		public const String MAIN_OPERATION_VIEW			= "DTGFDTManagerNet.MDIView";
		/// <summary>
		/// MDI_HELPID and EASY_SETUP_HELPID, like PROFIBUS_CONFIGURE_MODULES_HELPID below, hold
		/// text equal to their own constant names.
		/// </summary>
		public const String EASY_SETUP_VIEW				= "DTGFDTManagerNet.EasySetup";
		public const String MDI_HELPID					= "MDI_HELPID";
		public const String EASY_SETUP_HELPID			= "EASY_SETUP_HELPID";
		/*End*/

		public const String PROFIBUS_CONFIGURE_MODULES_HELPID = "PROFIBUS_CONFIGURE_MODULES_HELPID";
		/// <summary>
		/// The file names differ in letter case (DEVICECATALOGUE.XML, DTM.ICO, dev.ico). A default
		/// Windows file system matches them regardless; string comparisons do not unless told to
		/// ignore case.
		/// </summary>
		public const String NAME_DEVICECATALOGUE_XML="DEVICECATALOGUE.XML";
		public const String NAME_DEVICEDEFAULT_ICON="DTM.ICO";
		public const String NAME_DEVICE_ICON="dev.ico";
		public const String NAME_DEVICEDIAG_ICON="devdiag.ico";
		public const String FDT_TRACE_PATH = "XML\\FDT-TRACE"; 
		/// <summary>
		/// NAME_FDTMANAGERPATH and NAME_DEVICETYPEINFOPATH start and end with a backslash, so root
		/// + NAME_FDTMANAGERPATH + file joins cleanly only when the root has no trailing separator:
		/// "R" gives R\Library\FDT\file. Path.Combine treats a second argument that starts with a
		/// backslash as rooted and drops the first argument, so these suit plain concatenation.
		/// NAME_SVDPATH and FDT_TRACE_PATH have no leading backslash.
		/// </summary>
		public const String NAME_FDTMANAGERPATH="\\Library\\FDT\\"; 
		public const String NAME_DEVICETYPEINFOPATH="\\XML\\FDT\\"; 
		public const String NAME_SVDPATH = "XML\\SVD-XML\\";
		/// <summary>
		/// The text between the dollar signs is "InstalledPath", the same as
		/// XML_INSTALLEDPATH_DTM600. A trailing backslash follows it.
		/// </summary>
		public const String NAME_DEVICETYPEINFO_INSTALLED_PATH = "$InstalledPath$\\";
		/// <summary>
		/// As a Directory.GetFiles pattern, * matches any run of characters, so
		/// DeviceTypeInformation.xml matches and Information.txt does not.
		/// </summary>
		public const String NAME_DEVICETYPEINFO_SEARCH_PATTERN = "*Information.xml";
		public const String NAME_XML_ELEM_FDT_DTK_DDFILES="fdt:DTK_DDFiles";
		public const String NAME_NOLOCK="noLock";
		public const String DDSETS_FOLDERNAME="ddsets";
		/// <summary>
		/// RESOURCE_FILEEXTENSION has no leading dot, so a file name needs "." between base and
		/// extension, as in name + "." + RESOURCE_FILEEXTENSION. RESOURCE_NAMESPACE has the same
		/// text as XML_DTM_RESOURCENAMESPACE.
		/// </summary>
		public const String RESOURCE_FOLDERNAME="Resources";
		public const String RESOURCE_NAMESPACE="ResourceNameSpace";
		public const String RESOURCE_FILEEXTENSION="resources";
		public const String VENDOR_ID="VendorId";
		public const String DEVICE_ID="DeviceId";
		public const String SW_RELEASE="SWRelease";
		public const String HW_RELEASE="HWRelease";

		/* SERVER Contants */
		public const Int16 DATASOURCE_DATABASE = 1;
		/// <summary>
		/// DATASOURCE_DATABASE (1) and DATASOURCE_DEVICE (2) are Int16 selectors, one value per
		/// source, not combinable flags.
		/// </summary>
		public const Int16 DATASOURCE_DEVICE = 2;
	
		/* Timer Events Details */
		public const int TIMER_FUNCTION_CHANGED_INTERVAL = 1000;  //in milliseconds
		/// <summary>
		/// Both intervals are int milliseconds, so 1500 is one and a half seconds. A
		/// System.Timers.Timer or a Windows Forms timer takes such a value directly as its
		/// interval.
		/// </summary>
		public const int TIMER_UPDATE_FUNCTION_LIST_INTERVAL = 1500;  //in milliseconds

		/// <summary>
		/// The CONST_ display type names are capitalised ("Int", "Float"), while
		/// XML_FdtDataType_Id_ uses lower case ("int", "float"). A case-sensitive comparison
		/// between the two sets never matches.
		/// </summary>
		public const String CONST_BIN = "Bin";
		public const String CONST_DEC = "Dec";
		public const String CONST_ENUM = "Enum";
		public const String CONST_HEX = "Hex";
		public const String CONST_STRING = "String";
		public const String CONST_BCD = "BCD";
		public const String CONST_BOOLEAN = "Boolean";
		public const String CONST_FLOAT = "Float";
		public const String CONST_HARTDATE = "HartDate";
		public const String CONST_INT = "Int";
		public const String CONST_OCTETS = "Octets";
		public const String CONST_PCA = "PCA";
		public const String CONST_UINT = "UInt";
		public const String CONST_DOUBLE = "Double";

		/// <summary>
		/// NULLCHAR is the character U+0000, and NULLCHARSTRING the one-character string holding
		/// it, with Length 1. TrimEnd(NULLCHAR) strips any run of them from the end, turning
		/// "AB\0\0" into "AB".
		/// </summary>
		public const char NULLCHAR = '\0';

		/* Coefficients */
		internal const float COEFFICIENTS_ZERO = 0f;
		/// <summary>
		/// All the coefficients are float except COEFFICIENTS_FOUR, which is int. An int divided by
		/// COEFFICIENTS_FOUR truncates (7 / 4 = 1), whereas dividing by a float coefficient keeps
		/// the fraction (7 / 2f = 3.5).
		/// </summary>
		internal const float COEFFICIENTS_TEN = 10f;
		internal const float COEFFICIENTS_TWO = 2f;
		internal const int COEFFICIENTS_FOUR = 4;
		internal const float COEFFICIENTS_MINUS_THREE = -3f;
		internal const float COEFFICIENTS_MINUS_SEVEN = -7f;
		internal const float COEFFICIENTS_MINUS_SIX = -6f;
		internal const float COEFFICIENTS_MINUS_NINE = -9f;

		/* Pressure conversion factors */
		internal const double INCHTOMM = 25.4;
		/// <summary>
		/// INCHTOMM, just above, is a length factor: 1 in = 25.4 mm. The pressure factors turn a
		/// reading in the named unit into millibar by multiplication, e.g. 10 psi × PSITOMBAR =
		/// 689.476 mbar and 1 atm × ATMTOMBAR = 1013.25 mbar.
		/// </summary>
		internal const double INCHH2OTOMBAR = 2.49089;
		internal const double INCHHGTOMBAR = 33.8639;
		internal const double FEETH2OTOMBAR = 29.8907;
		internal const double MMH2OTOMBAR = 0.0980665;
		internal const double MMHGTOMBAR = 1.33322;
		internal const double PSITOMBAR = 68.9476;
		internal const double BARTOMBAR = 1000d;
		internal const double GRAMPERCM2TOMBAR = 0.980665;
		internal const double KGPERCM2TOMBAR = 980.665;
		/// <summary>
		/// PATOMBAR is 0.01 because 100 Pa = 1 mbar. KPATOMBAR and MPATOMBAR are int (1 kPa = 10
		/// mbar, 1 MPa = 10000 mbar), so an int reading times MPATOMBAR stays int and exceeds
		/// int.MaxValue above about 214748.
		/// </summary>
		internal const double PATOMBAR = 0.01;
		internal const int KPATOMBAR = 10;
		internal const double TORRTOMBAR = 1.33322;
		internal const double ATMTOMBAR = 1013.25;
		internal const int MPATOMBAR = 10000;
		/// <summary>
		/// The 4C variants carry fewer digits than INCHH2OTOMBAR and MMH2OTOMBAR. For 100 units
		/// that gives 249.1 against 249.089 mbar, a difference in the fourth significant digit.
		/// </summary>
		internal const double INCHH2O4CTOMBAR = 2.491;
		internal const double MMH2O4CTOMBAR = 0.09807;
		internal const int MGRAMPERM3TOMBAR = 10000;
		internal const int KGRAMPERDM3TOMBAR = 10000;
		internal const int TONPERM3TOMBAR = 10000;
		/// <summary>
		/// KPATOMBAR2 is the reciprocal of KPATOMBAR, so it turns mbar into kPa: 25 mbar × 0.1 =
		/// 2.5 kPa.
		/// </summary>
		internal const double KPATOMBAR2 = 0.1;
		/// <summary>
		/// MMH2O4CTOMBAR2 is about 1 / MMH2OTOMBAR (1 / 0.0980665 ≈ 10.1972), so multiplying by it
		/// goes from mbar to the water-column unit.
		/// </summary>
		internal const double MMH2O4CTOMBAR2 = 10.1972;
		/// <summary>
		/// MBARTOPA works the other way from PATOMBAR: 5 mbar × 100 = 500 Pa.
		/// </summary>
		internal const double MBARTOPA = 100d;

		/* Temperature conversion factors */
		internal const int FAHRENHEITTOCELCIUS = 32;
		/// <summary>
		/// With the standard formulas, FAHRENHEITTOCELCIUS is the 32 offset and
		/// TEMPCONVERSIONDENOMINATOR the 1.8 divisor: (212 − 32) / 1.8 = 100 °C. For Rankine,
		/// (671.67 − 491.67) / 1.8 = 100 °C, and for Kelvin only the offset applies: 373.15 −
		/// 273.15 = 100. Because 1.8 is a double, an int reading minus the int 32 is still divided
		/// without truncation.
		/// </summary>
		internal const double RANKINTOCELCIUS = 491.67;
		internal const double KELVINTOCELCIUS = 273.15;
		internal const double TEMPCONVERSIONDENOMINATOR = 1.8;
		/// <summary>
		/// MBARTOBAR is a pressure factor placed in this group and is the reciprocal of BARTOMBAR:
		/// 2500 mbar × 0.001 = 2.5 bar.
		/// </summary>
		internal const double MBARTOBAR = 0.001;

		/* Mass flow conversion factors */
		internal const double GRAMPERSECTOKGPERSEC = 0.001;
		/// <summary>
		/// The mass flow factors multiply a reading in the named unit into kg/s, e.g. 3600 kg/h ×
		/// KGPERHOURTOKGPERSEC ≈ 1.0 kg/s. They are rounded to about seven digits, so 60 ×
		/// GRAMPERMINTOKGPERSEC gives 0.0010000002, not exactly 0.001.
		/// </summary>
		internal const double GRAMPERMINTOKGPERSEC = 1.666667e-05;
		internal const double GRAMPERHOURTOKGPERSEC = 2.777778e-07;
		internal const double KGPERMINTOKGPERSEC = 0.01666667;
		internal const double KGPERHOURTOKGPERSEC = 0.0002777778;
		internal const double KGPERDAYTOKGPERSEC = 1.157407e-05;
		/// <summary>
		/// TONPERMINTOKGPERSEC is 1000 kg over 60 s. The POUND factors scale from 0.4535924 kg per
		/// lb, e.g. 0.4535924 / 60 ≈ 0.007559873 for lb/min.
		/// </summary>
		internal const double TONPERMINTOKGPERSEC = 16.66667;
		internal const double TONPERHOURTOKGPERSEC = 0.2777778;
		internal const double TONPERDAYTOKGPERSEC = 0.01157407;
		internal const double POUNDPERSECTOKGPERSEC = 0.4535924;
		internal const double POUNDPERMINTOKGPERSEC = 0.007559873;
		internal const double POUNDPERHOURTOKGPERSEC = 0.0001259979;
		internal const double POUNDPERDAYTOKGPERSEC = 5.249912e-06;
		internal const double SHORTTONPERMINTOKGPERSEC = 15.11975;
		internal const double SHORTTONPERHOURTOKGPERSEC = 0.2519958;
		internal const double SHORTTONPERDAYTOKGPERSEC = 0.01049982;
		internal const double LONGTONPERHOURTOKGPERSEC = 0.2822353;
		internal const double LONGTONPERDAYTOKGPERSEC = 0.0117598;

		/* Volume flow conversion factors */
		internal const double FEET3PERMINTOM3PERSEC = 2118.879;
		/// <summary>
		/// These factors work the opposite way to the mass flow group: each one is the number of
		/// named units in one m³/s, e.g. 1 m³/s = 3600 m³/h = 60000 L/min. To get m³/s, divide by
		/// the factor: 7200 m³/h ÷ METER3PERHOURTOM3PERSEC = 2 m³/s.
		/// </summary>
		internal const double GALPERMINTOM3PERSEC = 15850.32;
		/// <summary>
		/// LITPERMINTOM3PERSEC is int. Dividing an int reading by it uses integer division, so
		/// 30000 / 60000 = 0; convert to double first to get 0.5.
		/// </summary>
		internal const int LITPERMINTOM3PERSEC = 60000;
		internal const double IMPGALPERMINTOM3PERSEC = 13198.16;
		internal const int METER3PERHOURTOM3PERSEC = 3600;
		internal const double GALPERSECTOM3PERSEC = 264.172;
		internal const double MGALPERDAYTOM3PERSEC = 22.82446;
		internal const int LITPERSECTOM3PERSEC = 1000;
		internal const double MLITPERDAYTOM3PERSEC = 86.4;
		internal const double FEET3PERSECTOM3PERSEC = 35.31466;
		/// <summary>
		/// This group mixes double, int and long. Any integer reading divided by an int or long
		/// factor truncates in the same way, and a long factor promotes an int reading to long.
		/// </summary>
		internal const int FEET3PERDAYTOM3PERSEC = 3051187;
		internal const int METER3PERDAYTOM3PERSEC = 86400;
		internal const double IMPGALPERHOURTOM3PERSEC = 791889.5;
		internal const long IMPGALPERDAYTOM3PERSEC = 19005350L;
		internal const double FEET3PERHOURTOM3PERSEC = 127132.8;
		internal const int METER3PERMINTOM3PERSEC = 60;
		internal const double BBLPERSECTOM3PERSEC = 6.289811;
		internal const double BBLPERMINTOM3PERSEC = 377.3887;
		internal const double BBLPERHOURTOM3PERSEC = 22643.32;
		internal const double BBLPERDAYTOM3PERSEC = 543439.7;
		internal const double GALPERHOURTOM3PERSEC = 951019.2;
		internal const double IMPGALPERSECTOM3PERSEC = 219.9693;
		internal const long LITPERHOURTOM3PERSEC = 3600000L;
		internal const long GALPERDAYTOM3PERSEC = 22824460L;
		internal const long MEGAFEET3PERDAYTOM3PERSEC = 1000000L;

		/* Density conversion factors */
		internal const int SGUTOKGPERM3 = 1000;
		/// <summary>
		/// The density factors multiply into kg/m³: 0.8 g/cm³ × 1000 = 800 kg/m³, and 8.345 lb/gal
		/// × POUNDPERGALTOKGPERM3 ≈ 999.95 kg/m³. GRAM_PER_LITERTOKGPERM3 is 1 because 1 g/L equals
		/// 1 kg/m³.
		/// </summary>
		internal const int GRAMPERCM3TOKGPERM3 = 1000;
		internal const double POUNDPERGALTOKGPERM3 = 119.8264;
		internal const double POUNDPERFEET3TOKGPERM3 = 16.01846;
		internal const int GRAMPERMLTOKGPERM3 = 1000;
		internal const int KGPERLITTOKGPERM3 = 1000;
		internal const int GRAM_PER_LITERTOKGPERM3 = 1;
		internal const double POUND_PER_INCH3TOKGPERM3 = 27679.9;
		internal const double SHORT_TONS_PER_YARD3TOKGPERM3 = 1186.553;

		/* Length conversion factors */
		internal const double FEETTOMETER = 0.3048;
		/// <summary>
		/// The length factors name source then target and multiply: 10 ft × FEETTOMETER = 3.048 m,
		/// 2 m × METERTOINCH ≈ 78.74 in. Opposite pairs are reciprocal only to rounding; 0.3048 ×
		/// 3.2808399 is about 1.0000000015.
		/// </summary>
		internal const int FEETTOINCH = 12;
		internal const double FEETTOCM = 30.48;
		internal const double FEETTOMM = 304.8;
		internal const double METERTOFEET = 3.2808399;
		internal const double METERTOINCH = 39.3700787;
		internal const int METERTOCM = 100;
		internal const int METERTOMM = 1000;
		/// <summary>
		/// INCHTOFEET is rounded, so 12 × 0.0833333333 = 0.9999999996. Round trips through it do
		/// not return exactly the starting value.
		/// </summary>
		internal const double INCHTOFEET = 0.0833333333;
		internal const double INCHTOMETER = 0.0254;
		internal const double INCHTOCM = 2.54;
		internal const double CMTOFEET = 0.032808399;
		internal const double CMTOMETER = 0.01;
		internal const double CMTOINCH = 0.393700787;
		/// <summary>
		/// FEETTOINCH, METERTOCM, METERTOMM and CMTOMM are int. Multiplying an int by them stays
		/// int, while a double operand promotes the result to double.
		/// </summary>
		internal const int CMTOMM = 10;
		internal const double MMTOFEET = 0.0032808399;
		internal const double MMTOMETER = 0.001;
		internal const double MMTOINCH = 0.0393700787;
		internal const double MMTOCM = 0.1;

		/// <summary>
		/// HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE holds text equal to its own name, and being
		/// internal it is visible only inside this assembly.
		/// </summary>
		internal const string HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE = "HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE";

		/* Constants used for functions */
		public const string name_FDTAdjustSetValue= "fdtAdjustSetValue";
		/// <summary>
		/// The name_FDT values are lower camel case with an "fdt" start (name_FDTObserve holds
		/// "fdtObserve"). They never equal the upper-case NameAppletFunction_ strings.
		/// </summary>
		public const string name_FDTAssetManagement= "fdtAssetManagement";				       
		public const string name_FDTAuditTrail= "fdtAuditTrail";
		public const string name_FDTConfiguration= "fdtConfiguration";
		public const string name_FDTDiagnosis= "fdtDiagnosis";
		public const string name_FDTForce= "fdtForce";
		public const string name_FDTManagement	="fdtManagement";		             	      
		public const string name_FDTObserve= "fdtObserve";			
		public const string name_FDTOfflineCompare= "fdtOfflineCompare";
		public const string name_FDTOfflineParameterize= "fdtOfflineParameterize";
		public const string name_FDTOnlineCompare= "fdtOnlineCompare";
		public const string name_FDTOnlineParameterize= "fdtOnlineParameterize";
		public const string name_FDTIdentify= "fdtIdentify";
		public const string name_FDTCalibration= "fdtCalibration";
		public const string name_FDTMainOperation= "fdtMainOperation";
		public const string name_FDTNetworkManagement ="fdtNetworkManagement";

		/*
		 * Control Function strings(for call backs)
		 * Before being changed these controls should be checked.
		 */
		//Operation DTM uses the constant type from HART DTM
		public const string NameAppletFunction_Connect= "CONNECT";
        /// <summary>
        /// The NameAppletFunction_ values are what an exact match sees, and they do not always
        /// follow the constant names. fncStartView holds "STARTVIEW" without an FNC part,
        /// HardwareIdentification holds "READFROMCSERVER", and the Direct pair use an underscore.
        /// </summary>
        public const string NameAppletFunction_DisConnect= "DISCONNECT";
        public const string NameAppletFunction_fncCloseForm= "FNCCLOSEFORM";
        public const string NameAppletFunction_fncForceSequence= "FNCFORCESEQUENCE";
		public const string NameAppletFunction_fncStartForm= "FNCSTARTFORM";
        public const string NameAppletFunction_fncStartView= "STARTVIEW";
		public const string NameAppletFunction_LoadFromDataBase= "LOADFROMDATABASE";
        public const string NameAppletFunction_LoadFromDevice= "LOADFROMDEVICE";
		public const string NameAppletFunction_SaveToDataBase= "SAVETODATABASE";
		public const string NameAppletFunction_SaveToDevice= "SAVETODEVICE"; 
		public const string NameAppletFunction_StartSequence= "STARTSEQUENCE";			
		public const string NameAppletFunction_fncStartControl= "FNCSTARTCONTROL";		          
		public const string NameAppletFunction_fncConfigureModules = "FNCCONFIGUREMODULES";	
		public const string NameAppletFunction_DirectSaveToDevice= "DIRECT_SAVETODEVICE";
		public const string NameAppletFunction_DirectLoadfromDevice= "DIRECT_LOADFROMDEVICE";
		public const string NameAppletFunction_HardwareIdentification= "READFROMCSERVER";
		public const string NameAppletFunction_fncEasySetup="FNCSTARTEASYSETUPCONTROL";

		/* Default Constants for FDT */
		public const string NAME_FDT_COMMISSIONING= "commissioning";
		/// <summary>
		/// The NAME_FDT_ values are lower camel case, and "notSupported" is one of the set
		/// alongside the three phase names.
		/// </summary>
		public const string NAME_FDT_ENGINEERING= "engineering";
		public const string NAME_FDT_RUNTIME= "runtime";
		public const string NAME_FDT_NOTSUPPORTED= "notSupported";

		/* XML Schema Constants */
        public const string name_xschema= "x-schema";
        /// <summary>
        /// name_xschema + SEMICOLUMN + name_SCHEMA_FILE_DTMI gives "x-schema:DTMInitSchema.xml",
        /// the value of name_XMLNS_DTMI. name_XMLNS is the attribute name for namespace
        /// declarations, as in xmlns:dtmi="x-schema:DTMInitSchema.xml".
        /// </summary>
        public const string name_XMLNS= "xmlns";

		public const string name_SCHEMA_FILE_APPID= "FDTApplicationIdSchema.xml"; 
		public const string name_SCHEMA_FILE_ENVR= "DTMEnvironmentSchema.xml"; 
		public const string name_SCHEMA_FILE_DTMI= "DTMInitSchema.xml";
		public const string name_SCHEMA_FILE_DTMINFO= "DTMInformationSchema.xml";
		public const string name_SCHEMA_FILE_DTMPARA= "DTMParameterSchema.xml";
		public const string name_SCHEMA_FILE_FDT= "FDTDataTypesSchema.xml";
        public const string name_SCHEMA_FILE_FDTPBCHANNEL = "FDTProfibusChannelParameterSchema.xml";
		public const string name_SCHEMA_FILE_FDTHARTCHANNEL= "FDTHARTChannelParameterSchema.xml";
		public const string name_SCHEMA_FILE_FDTMODBUSCHANNEL= "FDTModbusChannelParameterSchema.xml";
		public const string name_SCHEMA_FILE_FUNC= "DTMFunctionsSchema.xml";
		public const string name_SCHEMA_FILE_FUNC_CALL= "DTMFunctionCallSchema.xml";
		public const string name_SCHEMA_FILE_OPS= "FDTOperationPhaseSchema.xml";
		public const string name_SCHEMA_FILE_USER= "FDTUserInformationSchema.xml";
		public const string name_SCHEMA_FILE_USER_MSG= "FDTUserMessageSchema.xml";
		public const string name_SCHEMA_FILE_ONLINE_COMPARE= "DTMOnlineCompareSchema.xml";
		public const string name_SCHEMA_FILE_DEVICE_STATUS= "DTMDeviceStatusSchema.xml";
		public const string name_SCHEMA_FILE_DTM_ITEM_LIST= "DTMItemListSchema.xml";
		public const string name_SCHEMA_FILE_DTM_STATE= "DTMStateSchema.xml";
		public const string name_SCHEMA_FILE_DTM_AUDIT_TRAIL= "DTMAuditTrailSchema.xml";
		public const string name_SCHEMA_FILE_DTM_SYSTEM_GUI_LABEL = "DTMSystemGuiLabelSchema.xml";
		public const string name_SCHEMA_FILE_DTM_DOCUMENTATION = "DTMDocumentationSchema.xml";

		/// <summary>
		/// These three ident schema names have no file extension, unlike the .xml names above, and
		/// name_SCHEMA_FILE_DTM_EXPORT ends in .xsd. Code that appends an extension or strips one
		/// must handle both shapes.
		/// </summary>
		public const string name_SCHEMA_FILE_FDT_HART_DEVICETYPE_IDENT = "FDTHARTDeviceTypeIdentSchema";
		public const string name_SCHEMA_FILE_FDT_HART_IDENT = "FDTHARTIdentSchema";
		public const string name_SCHEMA_FILE_DTM_IDENT = "DTMIdentSchema";
		public const string name_SCHEMA_FILE_DTM_EXPORT = "DTMExportSchema.xsd";
		
		public const string name_SCHEMA_FILE_FDTHART= "FDTHARTCommunicationSchema.xml";
		
		//constant with string for easier use
		public const string name_XMLNS_APPID= "x-schema:FDTApplicationIdSchema.xml";
		public const string name_XMLNS_DTMENVR= "x-schema:DTMEnvironmentSchema.xml";
		public const string name_XMLNS_DTMI= "x-schema:DTMInitSchema.xml";
		public const string name_XMLNS_DTMINFO= "x-schema:DTMInformationSchema.xml";        
		public const string name_XMLNS_DTMPARA= "x-schema:DTMParameterSchema.xml";
		public const string name_XMLNS_FDT= "x-schema:FDTDataTypesSchema.xml";
		/// <summary>
		/// name_XMLNS_FDTAPPID has the same text as name_XMLNS_APPID. In XML, two prefixes bound to
		/// one URI are the same namespace.
		/// </summary>
		public const string name_XMLNS_FDTAPPID= "x-schema:FDTApplicationIdSchema.xml";
		public const string name_XMLNS_FDTPBCHANNEL= "x-schema:FDTProfibusChannelParameterSchema.xml";
		public const string name_XMLNS_FDTHARTCHANNEL= "x-schema:FDTHARTChannelParameterSchema.xml";
		public const string name_XMLNS_FDTMODBUSCHANNEL= "x-schema:FDTModbusChannelParameterSchema.xml";
		public const string name_XMLNS_FUNC= "x-schema:DTMFunctionsSchema.xml";
		public const string name_XMLNS_FUNC_CALL= "x-schema:DTMFunctionCallSchema.xml";
		public const string name_XMLNS_OPS= "x-schema:FDTOperationPhaseSchema.xml";
		public const string name_XMLNS_USER= "x-schema:FDTUserInformationSchema.xml";
		public const string name_XMLNS_USER_MSG= "x-schema:FDTUserMessageSchema.xml";
		public const string name_XMLNS_ONLINE_COMPARE= "x-schema:DTMOnlineCompareSchema.xml";
		public const string name_XMLNS_DEVICE_STATUS= "x-schema:DTMDeviceStatusSchema.xml";
		public const string name_XMLNS_DTM_ITEM_LIST= "x-schema:DTMItemListSchema.xml";
		public const string name_XMLNS_DTM_STATE= "x-schema:DTMStateSchema.xml";
		public const string name_XMLNS_DTM_AUDIT_TRAIL= "x-schema:DTMAuditTrailSchema.xml";
		public const string name_XMLNS_DTM_SYSTEM_GUI_LABEL = "x-schema:DTMSystemGuiLabelSchema.xml";
		public const string name_XMLNS_DTM_DOCUMENTATION = "x-schema:DTMDocumentationSchema.xml";

		/// <summary>
		/// The ident namespace URIs end without an extension, mirroring the file names they are
		/// built from. name_SCHEMA_FILE_DTM_EXPORT has no x-schema counterpart in this list.
		/// </summary>
		public const string name_XMLNS_FDT_HART_DEVICETYPE_IDENT = "x-schema:FDTHARTDeviceTypeIdentSchema";
		public const string name_XMLNS_FDT_HART_IDENT = "x-schema:FDTHARTIdentSchema";
		public const string name_XMLNS_DTM_IDENT = "x-schema:DTMIdentSchema";

		public const string name_XMLNS_FDTHART= "x-schema:FDTHARTCommunicationSchema.xml";

		//Namespace prefixes used in the FDT DTM XML's
		public const string PrefixXmlnsAppid= "appId";
        /// <summary>
        /// PrefixXmlnsAppid and prefix_XMLNS_APPID both hold "appId", while prefix_XMLNS_FDTAPPID
        /// is "fdtappId". A prefix only means something once a document binds it with xmlns:prefix,
        /// and two constants with one text name the same binding.
        /// </summary>
        public const string PrefixXmlnsDtmenvr= "dtmenv";
        /// <summary>
        /// Some prefixes start with a capital ("DevId", "SystemGuiLabel", "DTMExportSchema").
        /// Prefixes are case-sensitive, so "devid" would be a different one.
        /// </summary>
        public const string PrefixXmlnsDevid="DevId";
        public const string prefix_XMLNS_DTMI= "dtmi";
        public const string prefix_XMLNS_HART_IDENT= "hartident";
        public const string prefix_XMLNS_PROFIBUS_IDENT= "profibusident";
        public const string prefix_XMLNS_DTMIDENT= "dtmident";
		public const string prefix_XMLNS_APPID= "appId";
		public const string prefix_XMLNS_DTMINFO= "dtminfo";
		public const string prefix_XMLNS_DTMPARA= "dtmpara";
		public const string prefix_XMLNS_FDT= "fdt";
		public const string prefix_XMLNS_FDTVERS= "fdtvers";
		public const string prefix_XMLNS_FDTAPPID= "fdtappId";
        public const string prefix_XMLNS_FDTHART= "fdthart";
		public const string prefix_XMLNS_FDTHARTCHANNEL= "fdthartchannel";
		public const string prefix_XMLNS_FDTHARTDEVICE= "fdthartdevice";		
		public const string prefix_XMLNS_FDTPBCHANNEL= "fdtpbchannel";		
		public const string prefix_XMLNS_FDTPROFIDEVICE= "fdtprofidevice";
		public const string prefix_XMLNS_FUNC= "func";
		public const string prefix_XMLNS_OPS= "ops";
		public const string prefix_XMLNS_FUNC_CALL= "funccall";
		public const string prefix_XMLNS_USER= "user";
		public const string prefix_XMLNS_USER_MSG= "usermsg";
		public const string prefix_XMLNS_DTM_ITEM_LIST= "itemlist";
		public const string prefix_XMLNS_DTM_STATE= "dtmstate";
		public const string prefix_XMLNS_DTM_AUDIT_TRAIL= "audittrail";
		public const string prefix_XMLNS_DTM_SYSTEM_GUI_LABEL = "SystemGuiLabel";
		public const string prefix_XMLNS_DTM_DOCUMENTATION = "dtmDocumentation";
		public const string prefix_XMLNS_DTM_EXPORT = "DTMExportSchema";

		//Attributes used in the FDT DTM XML's
		public const string name_XML_ATTR_alarmType= "alarmType";
		/// <summary>
		/// The name_XML_ATTR_ plain local names come with fdt:-prefixed twins, such as readAccess
		/// and fdt:readAccess. The prefixed form resolves only in a document where fdt is bound,
		/// and a DOM lookup by local name alone skips the prefix.
		/// </summary>
		public const string name_XML_ATTR_applicationId= "applicationId";
		public const string name_XML_ATTR_bitLength= "bitLength";
		public const string name_XML_ATTR_bitPosition= "bitPosition";
		public const string name_XML_ATTR_busAddress= "busAddress";
		public const string name_XML_ATTR_busCategory= "busCategory";
		public const string name_XML_ATTR_busMasterConfigurationPart= "busMasterConfigurationPart";
		public const string name_XML_ATTR_build= "build";
		public const string name_XML_ATTR_classificationId= "classificationId";
		public const string name_XML_ATTR_configurationData= "configurationData";
		public const string name_XML_ATTR_date= "date";
		public const string name_XML_ATTR_descriptor= "descriptor";
		public const string name_XML_ATTR_display= "display";
		public const string name_XML_ATTR_deviceGraphicState= "deviceGraphicState";
		public const string name_XML_ATTR_deviceTypeId= "deviceTypeId";
		public const string name_XML_ATTR_deviceTypeInformation= "deviceTypeInformation";
		public const string name_XML_ATTR_deviceTypeInformationPath= "deviceTypeInformationPath";
		/// <summary>
		/// name_XML_ATTR_fdt_dataSetState and name_XML_ATTR_dataSetState differ only by the prefix.
		/// The DataSetState_ values further down are what such an attribute is compared against.
		/// </summary>
		public const string name_XML_ATTR_fdt_dataSetState= "fdt:dataSetState";
		public const string name_XML_ATTR_dataSetState= "dataSetState";
		public const string name_XML_ATTR_fdt_dataType= "fdt:dataType";
		public const string name_XML_ATTR_id= "id";
		public const string name_XML_ATTR_fdt_id= "fdt:id";
		public const string name_XML_ATTR_fdt_name= "fdt:name";
		public const string name_XML_ATTR_readAccess= "readAccess";
		public const string name_XML_ATTR_fdt_readAccess= "fdt:readAccess";
		public const string name_XML_ATTR_signalType= "signalType";
		public const string name_XML_ATTR_fdt_signalType= "fdt:signalType";
		public const string name_XML_ATTR_fdt_staticValue= "fdt:staticValue";
		public const string name_XML_ATTR_fdt_storageState= "fdt:storageState";
		public const string name_XML_ATTR_storageState= "storageState";
		public const string name_XML_ATTR_modifiedInDevice= "modifiedInDevice";
		public const string name_XML_ATTR_fdt_tag= "fdt:tag";
		public const string name_XML_ATTR_writeAccess= "writeAccess";
		public const string name_XML_ATTR_fdt_writeAccess= "fdt:writeAccess";
		public const string name_XML_ATTR_frameApplicationTag= "frameApplicationTag";
		public const string name_XML_ATTR_functionId= "functionId";
		public const string name_XML_ATTR_hasGUI= "hasGUI";
		public const string name_XML_ATTR_printable= "printable";
		public const string name_XML_ATTR_help= "help";
		public const string name_XML_ATTR_idref= "idref";
		public const string name_XML_ATTR_index= "index";
		public const string name_XML_ATTR_label= "label";
		public const string name_XML_ATTR_languageId= "languageId";
		public const string name_XML_ATTR_major= "major";
		public const string name_XML_ATTR_manufacturerId= "manufacturerId";
		public const string name_XML_ATTR_minor= "minor";
		public const string name_XML_ATTR_moduleId= "moduleId";
		public const string name_XML_ATTR_moduleTypeId= "moduleTypeId";
		public const string name_XML_ATTR_name= "name";
		public const string name_XML_ATTR_number= "number";
		public const string name_XML_ATTR_path= "path";
		public const string name_XML_ATTR_protectedByChannelAssignment= "protectedByChannelAssignment";
		public const string name_XML_ATTR_release= "release";
		public const string name_XML_ATTR_slaveAddress= "slaveAddress";
		public const string name_XML_ATTR_slot= "slot";
		public const string name_XML_ATTR_staticValue= "staticValue";
		public const string name_XML_ATTR_string= "string";
		public const string name_XML_ATTR_substituteType= "substituteType";
		public const string name_XML_ATTR_vendor= "vendor";
		public const string name_XML_ATTR_version= "version";

		//FDTOperationPhaseSchema
		public const string name_XML_ATTR_func_functionId= "func:functionId";
		/// <summary>
		/// name_XML_ATTR_func_functionId and name_XML_ATTR_ops_OperationPhase use the prefixes in
		/// prefix_XMLNS_FUNC and prefix_XMLNS_OPS. The value of the ops one starts in lower case
		/// ("ops:operationPhase") even though the constant name does not.
		/// </summary>
		public const string name_XML_ATTR_operationPhase= "operationPhase";
		public const string name_XML_ATTR_ops_OperationPhase= "ops:operationPhase";
		public const string name_XML_ATTR_Status_Flag= "statusFlag";
		public const string name_XML_ATTR_communicationError= "communicationError" ; //DTMDeviceStatusSchema.xml
		public const string name_XML_ATTR_tag= "tag";
		public const string name_XML_ATTR_time= "time";
		public const string name_XML_ATTR_qualityBits= "qualityBits";
		public const string name_XML_ATTR_dataType= "dataType";
		public const string name_XML_ATTR_binData= "binData";
		public const string name_XML_ATTR_itemErrorDescription= "itemErrorDescription";
		public const string name_XML_ATTR_dtmStateMachine= "dtmStateMachine";
		public const string name_XML_ATTR_StatusChannel = "statusChannel";

		/* FDT Elements */
		public const string name_XML_ELEM_ApplicationId= "ApplicationId";
		/// <summary>
		/// The element names have no prefix. name_XML_ELEM_FDTChannnel holds "FDTChannel" with two
		/// n's, so the XML text is the spelling that matters.
		/// </summary>
		public const string name_XML_ELEM_AuditTrailEvent= "AuditTrailEvent";
		public const string name_XML_ELEM_AuditTrailFunctionEvent= "AuditTrailFunctionEvent";
        public const string name_XML_ELEM_AuditTrailVariableEvent = "AuditTrailVariableEvent";
        public const string name_XML_ELEM_AuditTrailVariable = "AuditTrailVariable";
        public const string name_XML_ELEM_AuditTrailDeviceStatusEvent = "AuditTrailDeviceStatusEvent";
		public const string name_XML_ELEM_ChangedFrom= "ChangedFrom";
		public const string name_XML_ELEM_ChangedTo= "ChangedTo";
		public const string name_XML_ELEM_BusInformation = "BusInformation";
		public const string name_XML_ELEM_Display= "Display";
		public const string name_XML_ELEM_DtmVariable= "DtmVariable";
		public const string name_XML_ELEM_DtmVariables= "DtmVariables";
		public const string name_XML_ELEM_DpAddress= "DpAddress";
		public const string name_XML_ELEM_DtmDevice= "DtmDevice";
		public const string name_XML_ELEM_DtmDeviceTypes= "DtmDeviceTypes";
		public const string name_XML_ELEM_DtmInfo= "DtmInfo";
		public const string name_XML_ELEM_DocumentVariables = "DocumentVariables";
		public const string name_XML_ELEM_DocumentVariable = "DocumentVariable";
		public const string name_XML_ELEM_DTMStyleForCompleteDocument = "DTMStyleForCompleteDocument";
		public const string name_XML_ELEM_ExportedVariables = "ExportedVariables";
		public const string name_XML_ELEM_Function= "Function";
		public const string name_XML_ELEM_Functions= "Functions";
		public const string name_XML_ELEM_FDT= "FDT";
		public const string name_XML_ELEM_FDTChannnel= "FDTChannel";
		public const string name_XML_ELEM_FDTChannelType= "FDTChannelType";
		public const string name_XML_ELEM_FDTVersion= "FDTVersion";
		public const string name_XML_ELEM_InternalChannel= "InternalChannel";
		public const string name_XML_ELEM_InternalTopology= "InternalTopology";
		public const string name_XML_ELEM_MasterSlaveBus= "MasterSlaveBus";
		public const string name_XML_ELEM_Module= "Module";
		public const string name_XML_ELEM_SlaveAddress= "SlaveAddress";
		public const string name_XML_ELEM_StandardFunction= "StandardFunction";
		public const string name_XML_ELEM_StandardFunctions= "StandardFunctions";
		public const string name_XML_ELEM_Value= "Value";
		public const string name_XML_ELEM_Parameters= "Parameters";
		public const string name_XML_ELEM_FDTFunctionCall= "FDTFunctionCall";
		public const string name_XML_ELEM_CompareResult= "CompareResult";
		public const string name_XML_ELEM_CommunicationError= "CommunicationError";
		public const string name_XML_ELEM_StatusInformation= "StatusInformation";
		public const string name_XML_ELEM_EnumeratorEntry= "EnumeratorEntry";
		public const string name_XML_ELEM_DtmDeviceStatus= "DtmDeviceStatus";
		/// <summary>
		/// name_XML_ELEM_DtmItemSelectionlist, DtmItemlist and DtmItemInfolist hold values with a
		/// capital L ("DtmItemSelectionList"). Element names are case-sensitive, so the value, not
		/// the constant name, is what must appear in a document.
		/// </summary>
		public const string name_XML_ELEM_DtmItemSelectionlist= "DtmItemSelectionList";
		public const string name_XML_ELEM_DtmItemSelection= "DtmItemSelection";
		public const string name_XML_ELEM_DtmItem= "DtmItem";
		public const string name_XML_ELEM_DtmItemlist= "DtmItemList";
		public const string name_XML_ELEM_DtmItemInfo= "DtmItemInfo";
		public const string name_XML_ELEM_DtmItemInfolist= "DtmItemInfoList";
		public const string name_XML_ELEM_TimeStamp= "TimeStamp";
		public const string name_XML_ELEM_Quality= "Quality";
		public const string name_XML_ELEM_Variant= "Variant";
		public const string name_XML_ELEM_StringData= "StringData";
		public const string name_XML_ELEM_NumberData= "NumberData";
		public const string name_XML_ELEM_TimeData= "TimeData";
		public const string name_XML_ELEM_EnumeratorVariable= "EnumeratorVariable";
		public const string name_XML_ELEM_BitEnumeratorVariable= "BitEnumeratorVariable";
		public const string name_XML_ELEM_BinaryVariable= "BinaryVariable";
		public const string name_XML_ELEM_StructuredVariable= "StructuredVariable";
		public const string name_XML_ELEM_ItemError= "ItemError";
		public const string name_XML_ELEM_ItemErrorDescription= "ItemErrorDescription";
		public const string name_XML_ELEM_DtmStateTransition= "DtmStateTransition";
		public const string name_XML_ELEM_PreviousState= "PreviousState";
		public const string name_XML_ELEM_CurrentState= "CurrentState";
		public const string name_XML_ELEM_DataSetFormats= "DataSetFormats";
		public const string name_XML_ELEM_VersionInformation= "VersionInformation";
		public const string name_XML_ELEM_DTMParameter= "DTMParameter";
		public const string name_XML_ELEM_ChannelReferences = "ChannelReferences";
		public const string name_XML_ELEM_ChannelReference = "ChannelReference";
		public const string name_XML_ELEM_SupportedLanguages= "SupportedLanguages";
		public const string name_XML_ELEM_LanguageId= "LanguageId";
		
		public const string name_XML_ELEM_fdt_Alarm= "fdt:Alarm";
		public const string name_XML_ELEM_fdt_Alarms= "fdt:Alarms";
		public const string name_XML_ELEM_fdt_BusCategories= "fdt:BusCategories";
		public const string name_XML_ELEM_fdt_BusCategory= "fdt:BusCategory";
		public const string name_XML_ELEM_fdt_ChannelReferences = "fdt:ChannelReferences";
		public const string name_XML_ELEM_fdt_ChannelReference = "fdt:ChannelReference";
		public const string name_XML_ELEM_fdt_DeviceIcon= "fdt:DeviceIcon";
		public const string name_XML_ELEM_fdt_Display= "fdt:Display";
		/// <summary>
		/// name_XML_ELEM_fdt_FrameVersion holds "fdtvers:FDTVersion", using the fdtvers prefix from
		/// prefix_XMLNS_FDTVERS rather than fdt.
		/// </summary>
		public const string name_XML_ELEM_fdt_FrameVersion= "fdtvers:FDTVersion";
		public const string name_XML_ELEM_fdt_DtmDeviceType= "fdt:DtmDeviceType";
		public const string name_XML_ELEM_fdt_DtmVariable= "fdt:DtmVariable";
		public const string name_XML_ELEM_fdt_DtmVariables= "fdt:DtmVariables";
		public const string name_XML_ELEM_fdt_EnumeratorEntries= "fdt:EnumeratorEntries";
		public const string name_XML_ELEM_fdt_EnumeratorVariable= "fdt:EnumeratorVariable";
		public const string name_XML_ELEM_fdt_LanguageId= "fdt:LanguageId";
		public const string name_XML_ELEM_fdt_LowerRange= "fdt:LowerRange";
		public const string name_XML_ELEM_fdt_NumberData= "fdt:NumberData";
		public const string name_XML_ELEM_fdt_Range= "fdt:Range";
		public const string name_XML_ELEM_fdt_Ranges= "fdt:Ranges";
		public const string name_XML_ELEM_fdt_StaticValue= "fdt:StaticValue";
		public const string name_XML_ELEM_fdt_SubstituteValue= "fdt:SubstituteValue";
		public const string name_XML_ELEM_fdt_SubstituteType= "fdt:SubstituteType";
		public const string name_XML_ELEM_fdt_SupportedLanguages= "fdt:SupportedLanguages";
		public const string name_XML_ELEM_fdt_Unit= "fdt:Unit";
		public const string name_XML_ELEM_fdt_UpperRange= "fdt:UpperRange";
		public const string name_XML_ELEM_fdt_Value= "fdt:Value";
		public const string name_XML_ELEM_fdt_Variable= "fdt:Variable";
		public const string name_XML_ELEM_fdt_Variant= "fdt:Variant";
		public const string name_XML_ELEM_fdt_VersionInformation= "fdt:VersionInformation";
		public const string name_XML_ELEM_fdt_FDTFunctionCall= "fdt:FDTFunctionCall";             
		public const string name_XML_ELEM_fdt_StatusInformation= "fdt:StatusInformation";          
		public const string name_XML_ELEM_fdt_EnumeratorEntry= "fdt:EnumeratorEntry";             
		public const string name_XML_ELEM_fdt_DtmItemSelectionlist= "fdt:DtmItemSelectionList";     
		public const string name_XML_ELEM_fdt_DtmItemSelection= "fdt:DtmItemSelection";           
		public const string name_XML_ELEM_fdt_DtmItem= "fdt:DtmItem";                             
		public const string name_XML_ELEM_fdt_DtmItemlist= "fdt:DtmItemList";                     
		public const string name_XML_ELEM_fdt_DtmItemInfo= "fdt:DtmItemInfo";                     
		public const string name_XML_ELEM_fdt_DtmItemInfolist= "fdt:DtmItemInfoList";             
		public const string name_XML_ELEM_fdt_DataSetFormats= "fdt:DataSetFormats";               

		/* FDT data types to be used in internal values */  
		public const string XML_FdtDataType_Id_ascii= "ascii";                 
		/// <summary>
		/// Several FDT data type ids share text with other constants: "float" with
		/// XML_Type_Id_float, "index" with name_XML_ATTR_index, "date" and "time" with
		/// name_XML_ATTR_date and name_XML_ATTR_time. Only the surrounding attribute or element
		/// tells them apart.
		/// </summary>
		public const string XML_FdtDataType_Id_binary= "binary";               
		public const string XML_FdtDataType_Id_bitEnumerator= "bitEnumerator"; 
		public const string XML_FdtDataType_Id_bitString= "bitString";         
		public const string XML_FdtDataType_Id_byte= "byte";                   
		public const string XML_FdtDataType_Id_date= "date";                   
		public const string XML_FdtDataType_Id_dateAndTime= "dateAndTime";     
		public const string XML_FdtDataType_Id_double= "double";               
		public const string XML_FdtDataType_Id_dtmSpecific= "dtmSpecific";     
		public const string XML_FdtDataType_Id_duration= "duration";           
		public const string XML_FdtDataType_Id_enumerator= "enumerator";       
		public const string XML_FdtDataType_Id_float= "float";                 
		public const string XML_FdtDataType_Id_hexString= "hexString";         
		public const string XML_FdtDataType_Id_index= "index";                 
		public const string XML_FdtDataType_Id_int= "int";                     
		public const string XML_FdtDataType_Id_packedAscii= "packedAscii";     
		public const string XML_FdtDataType_Id_password= "password";           
		public const string XML_FdtDataType_Id_structured= "structured";       
		public const string XML_FdtDataType_Id_time= "time";                   
		public const string XML_FdtDataType_Id_unsigned= "unsigned";           

		/* Data Set State type to be used in internal values */
		public const string XML_Type_Id_boolean= "boolean";
        /// <summary>
        /// These follow the Microsoft XML data type names, where i1, i2 and i4 are signed 1-, 2-
        /// and 4-byte integers, ui1, ui2 and ui4 the unsigned forms, and bin.hex is hex-encoded
        /// binary.
        /// </summary>
        public const string XML_Type_Id_binhex = "bin.hex";
		public const string XML_Type_Id_float= "float";
		public const string XML_Type_Id_i1= "i1";
		public const string XML_Type_Id_i2= "i2";
		public const string XML_Type_Id_i4= "i4";
		public const string XML_Type_Id_string= "string";
		public const string XML_Type_Id_ui1= "ui1";
		public const string XML_Type_Id_ui2= "ui2";
		public const string XML_Type_Id_ui4= "ui4";

		/// <summary>
		/// The DataSetState_ values are lower camel case words, matched against the text of a
		/// dataSetState attribute with exact casing.
		/// </summary>
		public const string DataSetState_DEFAULT= "default";
		public const string DataSetState_VALID_MODIFIED= "validModified";
		public const string DataSetState_INVALID_MODIFIED= "invalidModified";
		public const string DataSetState_ALL_DATA_LOADED= "allDataLoaded";			

		/// <summary>
		/// StorageState_PERSISTENT and StorageState_TRANSIENT are the two texts for the
		/// storageState attributes named above.
		/// </summary>
		public const string StorageState_PERSISTENT= "persistent";
		public const string StorageState_TRANSIENT= "transient";			

		/* ClassId type to be used in Bus Masters device type information XML */
		public const string ClassID_dtmSpecific= "dtmSpecific";
		/// <summary>
		/// The ClassID_ values are lower camel case; ClassID_dtmSpecific is the third constant with
		/// the text "dtmSpecific".
		/// </summary>
		public const string ClassID_universal= "universal";                 
		public const string ClassID_analyser= "analyser";                   
		public const string ClassID_remoteIO= "remoteIO";                   
		public const string ClassID_analogCombinedIO= "analogCombinedIO";   
		public const string ClassID_digitalCombinedIO= "digitalCombinedIO"; 
		public const string ClassID_recorder= "recorder";                   
		public const string ClassID_controller= "controller";               
		public const string ClassID_angle= "angle";                         
		public const string ClassID_limitSwitch= "limitSwitch";             
		public const string ClassID_converter= "converter";                 
		public const string ClassID_motor= "motor";                         
		public const string ClassID_switchboard= "switchboard";             
		public const string ClassID_circuitBreaker= "circuitBreaker";       
		public const string ClassID_powerMonitoring= "powerMonitoring";     
		public const string ClassID_distributionPanel= "distributionPanel"; 
		public const string ClassID_contactor= "contactor";                 
		public const string ClassID_protectionStarter= "protectionStarter"; 
		public const string ClassID_softStarter= "softStarter";             
		public const string ClassID_drive= "drive";                         
		public const string ClassID_axisControl= "axisControl";             
		public const string ClassID_motorControlCenter= "motorControlCenter";
		public const string ClassID_controlValve= "controlValve";           
		public const string ClassID_electrical= "electrical";               
		public const string ClassID_density= "density";                     
		public const string ClassID_quality= "quality";                     
		public const string ClassID_speedOrRotaryFrequency= "speedOrRotaryFrequency";
		public const string ClassID_radiation ="radiation";                 
		public const string ClassID_weightMass ="weightMass";               
		public const string ClassID_distanceOrPositionPresence ="distanceOrPositionPresence";
		public const string ClassID_pushButton ="pushButton";               
		public const string ClassID_joystick ="joystick";                   
		public const string ClassID_keypad ="keypad";                       
		public const string ClassID_pilotLight ="pilotLight";               
		public const string ClassID_stackLight ="stackLight";               
		public const string ClassID_display ="display";                     
		public const string ClassID_combinedButtonsAndLights ="combinedButtonsAndLights";
		public const string ClassID_operatorStation ="operatorStation";     
		public const string ClassID_generalInput ="generalInput";           
		public const string ClassID_generalOutput ="generalOutput";         
		public const string ClassID_combinedInputOutput ="combinedInputOutput";
		public const string ClassID_relay ="relay";                         
		public const string ClassID_timer ="timer";                         
		public const string ClassID_scanner ="scanner";                     
		public const string ClassID_programmableController ="programmableController";

		/* values to be used inside the xml */
		public const string value_XML_TRUE = "1"; 
		/// <summary>
		/// value_XML_TRUE and value_XML_FALSE are the strings "1" and "0", not booleans.
		/// bool.Parse("1") throws a FormatException, so compare with these constants or parse as an
		/// int instead.
		/// </summary>
		public const string value_XML_FALSE = "0"; 

		/* Result Types */
		public const long E_UNEXPECTED = 0x8000ffff;
		/// <summary>
		/// These HRESULTs are long, so 0x80004001 is the positive 2147500033. An int HRESULT with
		/// the same bits is −2147467263, and int == long promotes it with its sign, so they are
		/// unequal. Compare as (uint)hr == E_NOTIMPL, or cast the constant with
		/// unchecked((int)E_NOTIMPL). S_OK (0) and S_FALSE (1) compare directly.
		/// </summary>
		public const long E_NOTIMPL = 0x80004001;
		public const long E_OUTOFMEMORY = 0x8007000e; 
		public const long S_OK = 0;    
		public const long S_FALSE = 1; 

		/* (GUID)Category ID of the "PROFIBUS DP V0 category" 
		 * all Bus Masters on top of a FDT Frame DLL which support the PROFIBUS DP V0 protocol
		 * must be classified as "PROFIBUS DP V0 category" within Windows registry. 
		 * Furthermore a new subkey with category id "{036D1497-387B-11D4-86E1-00E0987270B9}" 
		 * must be created.
		*/
		public const string	CATID_FDT_PROFIBUS_DPV0 = "036D1497-387B-11D4-86E1-00E0987270B9";

		/* (GUID)Category ID of the "HART(R) Communication category"
		 * all Bus Masters on top of a FDT Frame DLL which support the HART(R) protocol
		 * must be classified as "HART(R) Communication category" within Windows registry. 
		 * Furthermore a new subkey with category id "{036D1498-387B-11D4-86E1-00E0987270B9}" 
		 * must be created.	
		 */
		public const string	CATID_FDT_HART = "036D1498-387B-11D4-86E1-00E0987270B9";

		/* (GUID)Category ID of the "PROFIBUS DP V1 category"
		 * all Bus Masters on top of a FDT Frame DLL which support the PROFIBUS DP V1 protocol
		 * must be classified as "PROFIBUS DP V1 category" within Windows registry. 
		 * Furthermore a new subkey with category id "{036D1499-387B-11D4-86E1-00E0987270B9}" 
		 * must be created.		
		 */
		public const string	CATID_FDT_PROFIBUS_DPV1 = "036D1499-387B-11D4-86E1-00E0987270B9";

		/* Category ID of the "MODBUS Serial category"
		 * all DTMs which support the MODBUS serial RTU protocol
		 * must be classified as "MODBUS Serial category" within Windows registry. For guaranteeing
		 * a unambiguous identification of this serial MODBUS category a new GUID with value
		 * "{59629A40-285F-11DB-A98B-0800200C9A66}" must be introduced as category id.
		 */
		public const string	CATID_FDT_MODBUS_SERIAL		= "59629A40-285F-11DB-A98B-0800200C9A66";

		/* Category ID of the "MODBUS TCP/IP category"
		 * all DTMs which support the MODBUS TCP/IP protocol
		 * must be classified as "MODBUS TCP/IP category" within Windows registry. For guaranteeing
		 * a unambiguous identification of this serial MODBUS category a new GUID with value
		 * "{59629A41-285F-11DB-A98B-0800200C9A66}" must be introduced as category id.
		 */
		public const string	CATID_FDT_MODBUS_TCP		= "59629A41-285F-11DB-A98B-0800200C9A66";

		/* FDT variable file names */
		public const string name_FDT_Var_GSDfile = "GSDfileName";
        /// <summary>
        /// These variable file keys are mixed case. name_FDT_Var_GSDfile ("GSDfileName") is
        /// distinct from XML_GSD_FILE ("GSDFile") further down.
        /// </summary>
        public const string name_FDT_Var_SVDfile = "SVDfileName";
        public const string name_FDT_Var_DeviceIdentfile = "DeviceIdentfile";
        public const string name_FDT_Var_SingleInstanceDataAccessfile = "SingleInstanceDataAccessfile";
		public const string name_FDT_Var_SingleDeviceDataAccessfile = "SingleDeviceDataAccessfile";

		/* Control Labels */
		public const string Start="Start";
		/// <summary>
		/// Start and End hold text equal to their own names.
		/// </summary>
		public const string End="End";

		/// <summary>
		/// XML_CHILDNODE_STARTINDEX is 1, whereas XmlNodeList indexes from 0 and XPath positions
		/// count from 1. Which numbering it is paired with decides whether the first child is
		/// included.
		/// </summary>
		public const int XML_CHILDNODE_STARTINDEX = 1;

		/// <summary>
		/// XML_INSTALLEDPATH_DTM600 and XML_INSTALLATION_PATH both hold "InstalledPath".
		/// </summary>
		public const string XML_INSTALLEDPATH_DTM600="InstalledPath";
        public const string XML_PATH_DTM600 = "XMLFilePath";
		public const string XML_DTM600_FILE_NAME = "TreeMenuXML";
		public const string XML_PATH_DTM_INFORMATION = "DTMInformationXML";
		public const string XML_PATH_DTM_DEVICEIDENTIFICATION = "DeviceIdentification";
		public const string XML_PATH_DTM_TRENDCONFIGURATION = "DTMTrendConfiguration";

        public const string XML_HART_DATA = "HARTData";
        public const string XML_PROFIBUS_DATA = "ProfiData";
        public const string XML_SVD_FILE = "SVDXML";
        public const string XML_INSTALLATION_PATH = "InstalledPath";
        public const string XML_TRACE_LEVEL = "TraceLevel";
        /// <summary>
        /// XML_DTM_VERSION and XML_DTM_LIBRARY_VERSION are separate keys, one with and one without
        /// "Library".
        /// </summary>
        public const string XML_DTM_VERSION = "DTMVersion";
        public const string XML_DTM_LIBRARY_VERSION = "DTMLibraryVersion";
        
        public const string XML_HART_DTM_PARAMETER_FILE = "HartDTMParameter";
        public const string XML_DTM_FUNCTIONS_FILE = "DTMFunctions";

        public const string XML_DTM_DRIVERASSEMBLY = "DTMDriverAssembly";

		/// <summary>
		/// XML_SLASH is one backslash (written "\\"), the Windows path separator, not a forward
		/// slash.
		/// </summary>
		public const string XML_SLASH = "\\";
	
		/* Message Types for error display*/
		public const string XML_DTM_SHOWERRORFROMLIBRARY="ShowErrorfromLibrary";
		/// <summary>
		/// The message type keys are mixed case ("ShowErrorfromLibrary" with a lower-case f) and
		/// must be matched exactly.
		/// </summary>
		public const string XML_DTM_SHOWERRORATSEQUENCEORRECORD="ShowErrorAtSequenceOrRecord";
		public const string XML_DTM_RESPONSECODES="DTMResponseCodes";
		public const string XML_DTM_RECORDREQUESTTIMEOUT="RecordRequestTimeOut";
		public const string XML_DTM_MINIMUMCYCLICINTERVAL="MinimumCyclicInterval";
		public const string XML_DTM_POLLTAGINTERVAL="PollTAGInterval";
		public const string XML_DTM_POLLTIMEOUTINTERVAL="PollTimeOutInterval";
		public const string XML_DTM_POLLCOMMANDIDENTIFIER="PollCommandIdentifier";

		public const string XML_DTM_RESOURCESERVERDATA="ResourceServerData";
		/// <summary>
		/// XML_DTM_RESOURCENAMESPACE has the same text as RESOURCE_NAMESPACE.
		/// </summary>
		public const string XML_DTM_RESOURCENAMESPACE="ResourceNameSpace";
		
		/* Debug Constants */
		public const string XML_DEBUGTRACE_LEVEL="EnableDebugTrace";

		/* GSD File Constants */
		public const string XML_GSD_FILE = "GSDFile";

		/// Used for translating the XML application ID to the used FDT API application ID
		/// Used for the DTM internal about view
		/// This string has to be put into the XML configuration file on build time.
		/// example: /EngineeringDevice/HARTDeviceRevision2/Diag_or_Ident or
		////EngineeringDevice/HARTDeviceRevision1/Diag_and_Ident
		///
		/// The intern mapping between applicationIDs from the XML file and the FDT applicationIDs is the following:
		/// Diag_and_Ident -> APPLID_STANDALONE, which is the FDT application id for dtm internal use cases
		/// Diag_or_Ident -> APPLID_NOT_FITTED, which is the FDT application id for dtm external use cases
		public const string XML_APPID_ABOUT = "AboutAppIDView";
		
		// Used for the DTM internal about view. This possibility to select a start up view via XML configuration file is optional.
		// Use this nodeId for XML node "StartupNodeID", if the "const string XML_STARTUPAPPID" is not set, then this information is ignored.
		// This string has to be put into the XML configuration file on build time. First command id =0
		// value: '0/0/2' for first menu branch, second node in this branch and the third node below the second node.
		public const string XML_STARTUPAPPID = "StartupAppID";
		/// <summary>
		/// String.Split('/') on "0/0/2" gives "0", "0" and "2", each needing int.Parse before it
		/// can index a menu branch or node.
		/// </summary>
		public const string XML_STARTUPNODEID = "StartupNodeID";
		
		/* DTMParameterSchema.xml*/
		public const string SIMULATION_ENABLED = "1";

		/// <summary>
		/// OEM_LOGIN contains a space, so it cannot serve as an XML element or attribute name as it
		/// stands.
		/// </summary>
		public const string OEM_LOGIN = "OEM Login";

		/// <summary>
		/// The constructor is public and empty. Because every member is const, an instance carries
		/// nothing of its own, and C# rejects reaching a const through an instance, so members are
		/// always read as Constants.NAME.
		/// </summary>
		public Constants()
		{
		}		
	}
}
