/*
 * Implements a COM device object that a host container steps through the states held in dtmState,
 * from Load or persistence InitNew to the release calls. Channel replies return through the
 * IFdtCommunicationEvents callbacks and OnResponseAvailable. Requests are built from a HART
 * request template, queued in cmdDictionary under GUID invoke ids and sent from the head of that
 * queue, the next going out when a reply removes its entry. A polling timer adds command 0
 * requests, and a watchdog disconnects when no reply comes. Reply bytes are decoded through
 * genFDTDTMDevParams into userInterfaceParams and pushed to attached UI objects.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Linq.Expressions;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Configuration.Install;

using GenericBO;

using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

using FdtXmler.Communication;

using Protocols;

using static FDTInterfaces.BO.Generic;
using FDTInterfaces.XmlHelper;

using Logger;

namespace FDTInterfaces
{
    /// <summary>
    /// The ProgId and Guid fix the COM identity of this class. ComRegister, ComUnregister and both
    /// GetClassID methods repeat the same Guid literal, so changing it here means changing it in
    /// all four places too.
    /// </summary>
    [ProgId("MT2523v1FDTInterfaces.BOInterface")]
    [Guid("47B20607-DC0E-42F6-9E16-31EE655C3D39")]
    public class BOInterface : GenericBO.IGenbo, IDtm, IDtmInformation, IDtmActiveXInformation, IDtmParameter, UCOMIPersistPropertyBag, UCOMIPersist, IFdtEvents, IFdtCommunicationEvents, IDtmDocumentation, IDtmOnlineParameter
    {

        /// <summary>
        /// OLE import that resolves a registered ProgID to its class id. It returns 0 on success,
        /// and GetActiveXGuid checks for that value before it uses the out Guid.
        /// </summary>
        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string lpszProgID, out Guid pclsid);

        public FdtXmler.FdtXmler xmlManager;

        /// <summary>
        /// Pairs a system tag with a connected flag. A new instance starts with the flag false.
        /// </summary>
        public class ActiveXConnectionStatus
        {
            private bool status;
            private string systemTag;

            public ActiveXConnectionStatus(string tag)
            {
                this.systemTag = tag;
                this.status = false;
            }

            public bool ConnectionStatus
            {
                get { return status; }
                set { status = value; }
            }

            public string SystemTag
            {
                get { return systemTag; }
                set { systemTag = value; }
            }
        }

        /// <summary>
        /// One entry of activeXControls: the attached UI object and the "PO&lt;n&gt;" id that
        /// AddActiveX returned for it. Detach later matches on that id. Because this is a struct,
        /// reading an entry from the list yields a copy.
        /// </summary>
        private struct ActiveXList
        {
            public GenericBO.IGenPO PoObj;
            public string ID;
        }

        /// <summary>
        /// Supplies most of the file paths this class reads, such as logger, information,
        /// parameter, template, function and documentation files. It is created first in the
        /// constructor because the logger path comes from it.
        /// </summary>
        public CallBacks.Hookfunction hkfunc;

        private LogService logService;

        /// <summary>
        /// Set only from the communicationReference attribute of a ConnectResponse in
        /// OnCommRequestConnectResponse, so it stays null until a connect succeeds. WriteData,
        /// ExchangeCmd and ReadData copy it into every request they build.
        /// </summary>
        private string communicationReference;
        /// <summary>
        /// Device command and parameter tables, deserialized by AddDevCmdParamAsXML. The byte
        /// encoding and decoding code looks only at DevCommandsList[0] and DevParamsList[0];
        /// UploadRequest and ExtractToolTipInformation walk every list.
        /// </summary>
        private GenFDTDTMDeviceParameters genFDTDTMDevParams;
        public string CommunicationReference
        {
            get { return communicationReference; }
        }
        public GenFDTDTMDeviceParameters GenFDTDTMDevParams
        {
            get { return genFDTDTMDevParams; }
            set
            {
                genFDTDTMDevParams = value;
            }
        }

        /// <summary>
        /// Request groups and their included parameters, shown by the UI objects. Load restores,
        /// and Save writes, the values of groups whose save attribute is "1". ExtractData writes
        /// decoded device values into the matching entries.
        /// </summary>
        private UserInterfaceParameters userInterfaceParams;

        /// <summary>
        /// Static, so all instances share it, and each new instance reassigns it from
        /// RootNode.RootNodeInstance.
        /// </summary>
        private static GenericBO.RootNode rootNode;
        private static ToolTip tooltip;
        /// <summary>
        /// Becomes true on a successful connect reply and false on a disconnect reply or a refused
        /// connect. Attach passes it to every UI object.
        /// </summary>
        private bool bConnected;
        /// <summary>
        /// Only ever increments, so the ids handed out by AddActiveX are not reused after a Detach.
        /// </summary>
        private int activeXCount;
        private List<ActiveXList> activeXControls;
        /// <summary>
        /// Request XML collected by the Upload overloads and UploadRequest, cleared at the start of
        /// each upload. OnCommRequestTransactionResponse raises OnUploadFinished for uploadInvokeID
        /// while this list is empty.
        /// </summary>
        private List<string> uploadRequest;
        private string uploadInvokeID;
        /// <summary>
        /// The UI object most recently touched. OnOnlineStateChanged and Attach leave it on the
        /// last entry of activeXControls. Byte encoding asks it for user input, so it is null until
        /// a UI object attaches or the online state changes.
        /// </summary>
        private GenericBO.IGenPO poObj;
        /// <summary>
        /// Set through SetCancelButtonClicked. While true, the next property-bag Save skips
        /// ApplySettings, and that Save then resets it to false.
        /// </summary>
        private bool cancelButtonClickedStatus;
        private DataSetManager DtSet;
        public string strSystemTag;
        public string strXMLSchemaPath;
        /// <summary>
        /// Lifecycle state checked at the top of most IDtm methods. It starts at up, and each host
        /// call is accepted only from the states it lists.
        /// </summary>
        public DTMState dtmState;
        public IFdtContainer FdtContainer;
        public IDtmEvents DtmEvents;
        public string strcomid;
        private string strRequestType;
        private string ReqTypeInvokeID;
        private fdtchannel chnlfdt;
        private IDtmActiveXInformation actvx;
        private string progid;
        private Guid clsid;
        public bool bIsLocked;
        private DTMDataState DtmDataSt;
        public string strUUID;
        private string languageID;
        private XmlElement info;
        private BusCategory busCategory;
        private string deviceName;
        private string version;
        private string slaveAddress;
        public Protocols.ProtocolCls Prt;
        private string communicationData;
        private string deviceStatus;
        private string commandResponse;
        private string commandnumber;
        public ResponseBuffer responseBuffer;
        public string strOemService;
        public string strAdministrator;
        private FDTUserLevel fdtusrinfo;
        public int nsupportedProt;
        private BusCategory[] bArrBusCat;
        private DeviceCmdDTMState DevCmdState;
        public IFdtCommunication CommunicationPointer;
        private requesttype reqtyp;
        private IFdtCommunicationEvents CommEnvtsPtr;
        private string CommunicationIdentifier;
        private bool bIsOnlneDownldOn;
        private bool bIsOnlneUpldOn;
        private bool bPrivateDialogEnabled;
        public long functionid;
        public string strOpPhse;
        private FDTOperationPhase selectedOperationPhase;
        private FDTApplicationId appid;
        private FuncList funclst;
        private GetFuncMem GetFuncObj;
        private FuncList grplist;
        private FuncList Newfunclst;
        private XmlNamespaceManager mngr;
        private XmlDocument document;
        private string group;
        private DTMStorageState DtmStrgSt;
        /// <summary>
        /// Last response data per command number string. OnCommRequestTransactionResponse replaces
        /// an existing entry, and GetCommandResponse reads from it.
        /// </summary>
        private Dictionary<string, ResponseBuffer> commandResponseBuffer;
        public DataView mDataView;
        /// <summary>
        /// Created in OnConnectResponse unless the reply reports a timeout. StopPollingTimers and
        /// StartPollingTimers do nothing while it is null.
        /// </summary>
        private DispatcherTimer objPollingTimer;
        /// <summary>
        /// Five-second response watchdog, created anew by each polling tick that sends a request.
        /// If bGotResponseInTime is still false when it fires, the connection is dropped.
        /// </summary>
        private DispatcherTimer DisTimerCheckForResponse;

        /// <summary>
        /// Progress step per reply, set to 100 divided by the number of queued requests. For
        /// example, 3 queued requests give 33, and 4 give 25.
        /// </summary>
        private short progBarIncrementer = 0;

        /// <summary>
        /// Passed to each UI object's InitialiseUIData on Attach. It starts true, and Load sets it
        /// false before it even checks the state.
        /// </summary>
        private Boolean loadDefaultValues = true;
        /// <summary>
        /// Command numbers, as strings, whose requests carry an index byte. IsIndexingApplied and
        /// ExtractData consult it, and the integer-list uploads skip these commands.
        /// </summary>
        public List<String> m_ListIndexingCommand = new List<String>();
        /// <summary>
        /// Outgoing request queue mapping invoke id to request XML. SendData and the polling tick
        /// send the entry at ElementAt(0), the first in enumeration order. A transaction reply with
        /// a matching id removes that entry and sends the next one.
        /// </summary>
        private Dictionary<string, string> cmdDictionary = new Dictionary<string, string>();

        /*counter to get response for DisconnectRequst(lost connection)*/
        private bool bGotResponseInTime = false;

        /// <summary>
        /// Accumulated progress percentage reported through OnProgress. It is capped at 100 and
        /// reset to 0 once the queue is empty.
        /// </summary>
        private short prog = 0;
        private int i = 0;


        /// <summary>
        /// Builds logging first from the hkfunc logger path so that later steps can log. Any
        /// exception is logged and swallowed, so a partly initialised object can still be returned.
        /// A new object starts in state up at observer user level with transient storage.
        /// </summary>
        public BOInterface()
        {
            try
			{
                hkfunc = new CallBacks.Hookfunction();

                logService = new LogService();

                string path = hkfunc.GetLoggerPath();

                // Two loggers share one path: one takes error messages and the other info
                // messages.
                logService.Initialize(Logger.LogLevel.Error, "ErrorLogger", path);
                logService.Initialize(Logger.LogLevel.Info, "InfoLogger", path);

                activeXControls = new List<ActiveXList>();

                xmlManager = new FdtXmler.FdtXmler();
                chnlfdt = new fdtchannel();
                DtSet = new DataSetManager();
                actvx = this;
                bIsLocked = false;
                // Starting state. UCOMIPersistPropertyBag.InitNew or Load must come next, because
                // both return early unless dtmState is up.
                dtmState = DTMState.up;

                Prt = new Protocols.ProtocolCls();

                // Room for ten bus categories. SetCommunication fills it from index 0 and counts
                // the entries in nsupportedProt; an eleventh match would throw, and that call's
                // catch turns the exception into false.
                bArrBusCat = new BusCategory[10];

                GetFuncObj = new GetFuncMem();

                Newfunclst = new FuncList();
                funclst = new FuncList();

                funclst.functions = new Dictionary<String, GetFuncMem>();
                funclst.Groups = new Dictionary<String, FuncList>();
                grplist = new FuncList();
                grplist.functions = new Dictionary<String, GetFuncMem>();
                grplist.Groups = new Dictionary<String, FuncList>();
                Newfunclst.functions = new Dictionary<String, GetFuncMem>();
                Newfunclst.Groups = new Dictionary<String, FuncList>();
                DtmStrgSt = DTMStorageState.DTMTransient;
                // New instances are observers until Config reads a userLevel. SetParameters
                // rejects changes at this level.
                fdtusrinfo = FDTUserLevel.fdtObserver;

                responseBuffer = new ResponseBuffer();
                commandResponseBuffer = new Dictionary<string, ResponseBuffer>();

                genFDTDTMDevParams = new GenFDTDTMDeviceParameters();

                // Both are singletons, and the static fields are overwritten by every new
                // instance.
                rootNode = RootNode.RootNodeInstance();
                tooltip = ToolTip.ToolTipInstance();

                uploadRequest = new List<string>();

                this.logService.LogMessage(LogLevel.Info, "BOInterface()", "In BOInterface Constructor");

                bConnected = false;
                cancelButtonClickedStatus = false;
            }
            catch
                (Exception ex)
            {
                this.logService.LogMessage(Logger.LogLevel.Error, "BOInterface()", ex.Message);
            }
        }

        /// <summary>
        /// Runs at COM registration. It opens the Implemented Categories key under this class's
        /// CLSID and adds four category subkeys, each with a default value naming it. If that key
        /// is absent, OpenSubKey returns null and the next CreateSubKey throws, failing
        /// registration.
        /// </summary>
        [ComRegisterFunction]
        private static void ComRegister(Type t)
        {
            RegistryKey key = Registry.ClassesRoot;

            key = key.OpenSubKey(@"CLSID\{47B20607-DC0E-42F6-9E16-31EE655C3D39}\Implemented Categories", RegistryKeyPermissionCheck.ReadWriteSubTree);

            RegistryKey subkeyDTM = key.CreateSubKey("{036D1490-387B-11D4-86E1-00E0987270B9}", RegistryKeyPermissionCheck.ReadWriteSubTree);
            subkeyDTM.SetValue("", "FDT DTM");

            RegistryKey subkeyDevice = key.CreateSubKey("{036D1491-387B-11D4-86E1-00E0987270B9}", RegistryKeyPermissionCheck.ReadWriteSubTree);
            subkeyDevice.SetValue("", "FDT DTM Device");

            RegistryKey subkeyHart = key.CreateSubKey("{036D1498-387B-11D4-86E1-00E0987270B9}", RegistryKeyPermissionCheck.ReadWriteSubTree);
            subkeyHart.SetValue("", "FDT FIELDBUS Hart");

            RegistryKey subkeyActiveXControl = key.CreateSubKey("{036D1495-387B-11D4-86E1-00E0987270B9}", RegistryKeyPermissionCheck.ReadWriteSubTree);
            subkeyActiveXControl.SetValue("", "FDT DTM Presentation ActiveXControl");
        }

        /// <summary>
        /// Removes the class's whole CLSID tree, including the category subkeys added at
        /// registration.
        /// </summary>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{47B20607-DC0E-42F6-9E16-31EE655C3D39}");
        }

        /// <summary>
        /// First host call after persistence init, accepted only in newcreated or existingcreated.
        /// It stores the tag and container, casts the container to IDtmEvents and reads the schema
        /// path that Validate uses. It then moves newcreated to newenabled and existingcreated to
        /// running. A failed cast returns false with the tag and container already stored.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.Environment(string systemTag, Jigfdt.Fdt100.IFdtContainer container)
        {
            try
            {
                if (this.dtmState != DTMState.newcreated && this.dtmState != DTMState.existingcreated)
                    return false;

                this.strSystemTag = systemTag;
                this.FdtContainer = container;
                this.DtmEvents = (IDtmEvents)container;
                this.strXMLSchemaPath = this.FdtContainer.GetXmlSchemaPath();

                switch (this.dtmState)
                {
                    case DTMState.newcreated:
                        this.dtmState = DTMState.newenabled;
                        break;

                    case DTMState.existingcreated:
                        this.dtmState = DTMState.running;
                        break;
                }

                this.logService.LogMessage(LogLevel.Info, "IDtm.Environment()", "In IDtm.Environment");
                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.Environment()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Allowed from destroyed, configured or newenabled. The state becomes zombie first, so
        /// even a later false return leaves it changed. A locked data set is unlocked, the host is
        /// notified, and then both host references are dropped; any later call that uses DtmEvents
        /// will throw.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.PrepareToRelease()
        {
            try
            {
                if (this.dtmState != DTMState.destroyed && this.dtmState != DTMState.configured && this.dtmState != DTMState.newenabled)
                    return false;

                this.dtmState = DTMState.zombie;

                DtmDataSt = DTMDataState.DTMzombie;

                if (bIsLocked)
                {
                    // A locked data set cannot be unlocked without a container, and returning here
                    // leaves dtmState at zombie.
                    if (this.FdtContainer == null)
                        return false;

                    if(this.FdtContainer.UnlockDataSet(this.strSystemTag))
                        bIsLocked = false;
                }

                if (this.DtmEvents != null)
                    this.DtmEvents.OnPreparedToRelease(this.strSystemTag);

                // release all data references!
                this.FdtContainer = null;
                this.DtmEvents = null;

                this.logService.LogMessage(LogLevel.Info, "IDtm.PrepareToRelease()", "In IDtm.PrepareToRelease");
                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.PrepareToRelease()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates a new instance from the host's device-type XML; only valid in newenabled. It
        /// reads the device name, the first bus category (upper-cased into strUUID) and the first
        /// language id, and initialises the protocol. It then loads the command and UI parameter
        /// files, creates the channel, and moves to running with default data. A missing node makes
        /// info null, and the caught exception returns false with the state unchanged.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.InitNew(string deviceType)
        {
            try
            {
                if (!(this.dtmState == DTMState.newenabled))
                    return false;

                string[] schema1 = { "DTMInitSchema.xml", "DTMInformationSchema.xml", "FDTDataTypesSchema.xml" };
                string strTemplateName = "DtmInitTemplate.xml";


                // Validate registers the listed schema files from strXMLSchemaPath and wraps the
                // template in an XDR validating reader. A missing schema file throws here, before
                // the device-type XML is parsed.
                this.Validate(schema1, strTemplateName);

                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external resources referenced by
                // the document.
                doc.XmlResolver = null;
                doc.LoadXml(deviceType);

                XmlNamespaceManager mngr = new XmlNamespaceManager(doc.NameTable);
                // XPath matches by namespace URI, not by prefix, so the incoming XML must use
                // these x-schema URIs, whatever prefixes it picks.
                mngr.AddNamespace("df", "x-schema:DTMInitSchema.xml");
                mngr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

                info = doc.SelectSingleNode("df:FDT/fdt:DtmDeviceType/fdt:VersionInformation", mngr) as XmlElement;
                deviceName = info.GetAttribute("name");

                info = doc.SelectSingleNode("df:FDT/fdt:DtmDeviceType/fdt:BusCategories/fdt:BusCategory", mngr) as XmlElement;
                // strUUID holds the bus category text, upper-cased. It is passed to
                // Prt.InitDevice, sent in ConnectRequest, and persisted by Save.
                strUUID = info.GetAttribute("busCategory").ToUpper();

                info = doc.SelectSingleNode("df:FDT/fdt:DtmDeviceType/fdt:SupportedLanguages/fdt:LanguageId", mngr) as XmlElement;
                // info is left on the LanguageId element, which SetLanguage reads later.
                languageID = info.GetAttribute("languageId").ToUpper();
                //Removed support for multiple  languages to ensure flexibility of DTM to extend this at later stage
                //but added support for default language

                if (!(this.Prt.InitDevice(strUUID, false, 0)))
                    return false;

                // The order of the next steps matters: the command tables must exist before the UI
                // parameters are bound, and makeChannel runs after both, just before the state
                // becomes running.
                string commandParams = hkfunc.OnDTMBOGetDevCmdParam();
                this.AddDevCmdParamAsXML(commandParams);

                string devUserInterface = hkfunc.OnDTMBOGetUserInterfaceParam();
                this.AddUserInterfaceParamAsXML(devUserInterface);

                this.makeChannel();
                
                this.dtmState = DTMState.running;
                this.DtmDataSt = DTMDataState.DTMdefault;
                this.logService.LogMessage(LogLevel.Info, "IDtm.InitNew()", "In IDtm.InitNew");

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.InitNew()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Accepted only while running. It reads userLevel, oemService and administrator from the
        /// FDT user information XML and moves to configured, the state that PrepareToDelete
        /// requires. An unrecognised userLevel keeps the previous level, which is observer on a
        /// fresh instance.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.Config(string userInfo)
        {
            try
            {
                if (!(this.dtmState == DTMState.running))
                    return false;

                string[] schema1 = { "FDTDataTypesSchema.xml", "FDTUserInformationSchema.xml" };
                // Unlike the other callers, this one passes Validate a full path under the schema
                // folder as the template, not a bare file name.
                string strTemplateName = this.strXMLSchemaPath + "\\FDTUserInformationSchema.xml";

                this.Validate(schema1, strTemplateName);

                XmlDocument XmlLoad = new XmlDocument();
                XmlLoad.XmlResolver = null;
                XmlLoad.LoadXml(userInfo);

                XmlNamespaceManager Namespace = new XmlNamespaceManager(XmlLoad.NameTable);
                Namespace.AddNamespace("df", "x-schema:FDTUserInformationSchema.xml");
                Namespace.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");


                // A local info shadows the field, so the LanguageId element kept for SetLanguage
                // is not overwritten here.
                XmlElement info = XmlLoad.SelectSingleNode("df:FDT/df:FDTUserInformation", Namespace) as XmlElement;

                string userLevel = info.GetAttribute("userLevel");
                switch (userLevel)
                {

                    case "observer":
                        this.fdtusrinfo = FDTUserLevel.fdtObserver;
                        break;

                    case "operator":
                        this.fdtusrinfo = FDTUserLevel.fdtOperator;
                        break;

                    case "maintenance":
                        this.fdtusrinfo = FDTUserLevel.fdtMaintenance;
                        break;

                    case "planningEngineer":
                        this.fdtusrinfo = FDTUserLevel.fdtPlanningEngineer;
                        break;

                    default:
                        break;
                }
                this.strOemService = info.GetAttribute("oemService");
                this.strAdministrator = info.GetAttribute("administrator");

                this.dtmState = DTMState.configured;
                this.logService.LogMessage(LogLevel.Info, "IDtm.Config()", "In IDtm.Config");

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.Config()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Takes the communication channel and starts connecting. For a non-null channel, it
        /// returns false unless GetSupportedProtocols lists HART. It then sets communicationset,
        /// stores the channel, and asks Prt.Connect for connect data. On success it sends
        /// ConnectRequest with this object as the callback, and the reply arrives in
        /// OnConnectResponse. If Prt.Connect fails, DevCmdState becomes nocommunication, and the
        /// result is false only when the channel was null.
        /// </summary>
        bool IDtm.SetCommunication(IFdtCommunication communication)
        {
            try
            {

                bool flag = false;

                if (communication == null)
                {
                    flag = true;
                }

                if (communication != null)
                {
                    // Resets the count so that a repeated call refills bArrBusCat from index 0.
                    this.nsupportedProt = 0;

                    string strRetrieveProtocol = communication.GetSupportedProtocols();
                    string[] schema = { "FDTDataTypesSchema.xml", "DTMProtocolsSchema.xml" };
                    string strTemplateName = "DtmProtocolsTemplate.xml";

                    this.Validate(schema, strTemplateName);

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(strRetrieveProtocol);

                    XmlNamespaceManager mngr = new XmlNamespaceManager(doc.NameTable);
                    mngr.AddNamespace("df", "x-schema:DTMProtocolsSchema.xml");
                    mngr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

                    XmlNodeList BusCatList = doc.SelectNodes("df:FDT/fdt:BusCategories/fdt:BusCategory", mngr);

                    #region SetBusCategory

                    foreach (XmlNode node in BusCatList)
                    {
                        // GetNamedItem returns null when a BusCategory has no busCategory
                        // attribute. The resulting NullReferenceException is caught and the method
                        // returns false.
                        string strsupprotID = node.Attributes.GetNamedItem("busCategory").Value;

                        switch (strsupprotID)
                        {
                            case "13"://Phony with HART UUID
                            case UUIDHart:
                                this.bArrBusCat[this.nsupportedProt] = FDTInterfaces.BO.Generic.BusCategory.bcHart;
                                this.nsupportedProt++;
                                break;

                            default:
                                break;
                        }
                    }
                    #endregion

                    // No HART entry found: fail before any state or channel is stored.
                    if (this.nsupportedProt == 0)
                    {
                        return false;
                    }

                    bool busCategoryFound = false;
                    foreach (BusCategory bc in this.bArrBusCat)
                    {

                        int nbc = (int)bc;
                        if (this.bArrBusCat[nbc] == busCategory)
                        {
                            busCategoryFound = true;
                            break;
                        }

                    }

                    if (busCategoryFound == false)
                    {
                        return false;
                    }
                }

                this.dtmState = DTMState.communicationset;
                CommunicationPointer = communication;

                this.DevCmdState = DeviceCmdDTMState.offline;

                // The ref output of Prt.Connect becomes the last argument of ConnectRequest.
                string comcfg = "0";
                string strComCfgOutput = "";

                if (this.Prt.Connect(comcfg, this.strSystemTag, ref strComCfgOutput))
                {
                    this.DevCmdState = DeviceCmdDTMState.goingonline;
                    this.CommEnvtsPtr = this;

                    // The same fixed invoke id is used for every connect request, not a fresh
                    // GUID.
                    string InvokeGUID = "3d2021b1-5ccb-45b6-a72e-d1032ea64327";

                    // The outcome of the connect arrives later through
                    // IFdtCommunicationEvents.OnConnectResponse, which moves DevCmdState on.
                    bool status = communication.ConnectRequest(CommEnvtsPtr, InvokeGUID, this.strUUID, strComCfgOutput);

                    //communication transport layer dialog implement the Fdt spec.
                    if (status)
                    {
                    }
                    else
                    {

                    }
                }
                else
                {
                    // A null channel is reported as failure here, while a real channel whose
                    // protocol refused to connect still returns true.
                    this.DevCmdState = DeviceCmdDTMState.nocommunication;
                    if (flag != false)
                        return false;
                    return true;
                }

                // Tells the host that the function set changed now that a channel is set.
                this.DtmEvents.OnFunctionChanged(this.strSystemTag);

                this.logService.LogMessage(LogLevel.Info, "IDtm.SetCommunication()", "In IDtm.SetCommunication");
                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.SetCommunication()", ex.Message);
                return false;
            }
        }

        private string GetFDTCommUUID()
        {
            return this.CommunicationIdentifier;
        }

        /// <summary>
        /// Makes transition from Communication Online (event 4.1.2.7) to Communication Set (state 5).
        /// </summary>
        /// <returns></returns>
        /// Either DoDisconnect()returns success (TRUE), or it is reported, that the communication channel
        /// is not able to disconnect the protocols (FALSE).
        bool Jigfdt.Fdt100.IDtm.PrepareToReleaseCommunication()
        {

            try
            {
                // Only valid while online or communicationset. It is refused while an online
                // download or upload flag is set, so a running transfer is not cut off.
                if (this.dtmState == DTMState.online || this.dtmState == DTMState.communicationset)
                {
                    if (this.bIsOnlneDownldOn || this.bIsOnlneUpldOn)
                        return false;

                    // goingoffline is set before the switch because OnOnlineStateChanged, called
                    // in the nocommunication case, turns goingoffline back into communicationset
                    // and raises OnPreparedToReleaseCommunication itself.
                    this.dtmState = DTMState.goingoffline;

                    switch (this.DevCmdState)
                    {
                        case DeviceCmdDTMState.offline:
                        case DeviceCmdDTMState.goingoffline:
                        case DeviceCmdDTMState.preparedtorelease:
                            //Do nothing
                            break;

                        case DeviceCmdDTMState.nocommunication:
                            this.OnOnlineStateChanged(false);
                            break;

                        // Online: mark preparedtorelease and send a protocol disconnect. When the
                        // reply arrives, OnCommRequestDisconnectResponse keeps preparedtorelease
                        // and calls OnOnlineStateChanged(false), which returns dtmState to
                        // communicationset so that ReleaseCommunication can complete.
                        case DeviceCmdDTMState.online:
                            this.DevCmdState = DeviceCmdDTMState.preparedtorelease;
                            if (this.Disconnect() == false)
                            {
                                this.ErrorMessage("Invalid Communication reference for Disconnect");
                            }
                            break;

                        // A connect is still pending. Marking preparedtorelease makes
                        // OnCommRequestConnectResponse treat the late reply as cancelled and
                        // report offline.
                        case DeviceCmdDTMState.goingonline:
                            this.DevCmdState = DeviceCmdDTMState.preparedtorelease;
                            if (CommunicationPointer == null)
                            {
                                this.OnOnlineStateChanged(false);
                            }
                            break;
                    }

                    // Dropped only after the switch, because Disconnect above needs the channel to
                    // send its request.
                    if (CommunicationPointer != null)
                        CommunicationPointer = null;

                    DtmEvents.OnPreparedToReleaseCommunication(strSystemTag);

                    this.logService.LogMessage(LogLevel.Info, "IDtm.PrepareToReleaseCommunication()", "In IDtm.PrepareToReleaseCommunication");
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.PrepareToReleaseCommunication()", ex.Message);
                return false;
            }
            
        }

        /// <summary>
        /// Final channel release, valid only in communicationset. It succeeds and returns to
        /// configured when no connection was made, or once PrepareToReleaseCommunication has
        /// reached preparedtorelease. It refuses while a connection is offline, opening, online or
        /// closing.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.ReleaseCommunication()
        {
            try
            {
                this.logService.LogMessage(LogLevel.Info, "IDtm.ReleaseCommunication()", "In IDtm.ReleaseCommunication");

                if (this.dtmState != DTMState.communicationset)
                    return false;

                switch (this.DevCmdState)
                {
                    case DeviceCmdDTMState.nocommunication:
                        this.dtmState = DTMState.configured;
                        return true;

                    case DeviceCmdDTMState.preparedtorelease:
                        CommunicationPointer = null;
                        this.CommEnvtsPtr = null;
                        this.DevCmdState = DeviceCmdDTMState.nocommunication;
                        this.dtmState = DTMState.configured;
                        return true;

                    case DeviceCmdDTMState.offline:
                    case DeviceCmdDTMState.goingonline:
                    case DeviceCmdDTMState.online:
                    case DeviceCmdDTMState.goingoffline:
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.ReleaseCommunication()", ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Broadcasts the online flag to the host and to every attached UI object, then advances
        /// dtmState. goingoffline settles to communicationset with
        /// OnPreparedToReleaseCommunication, and communicationset moves to online when isonline is
        /// true. OnFunctionChanged is raised in both communicationset branches. An online state
        /// with isonline false leaves dtmState as it is.
        /// </summary>
        public void OnOnlineStateChanged(bool isonline, bool isFFSpecificPostConnTransaction = false)
        {
            try
            {
                this.DtmEvents.OnOnlineStateChanged(this.strSystemTag, isonline);

                for (int i = 0; i < this.activeXControls.Count(); i++)
                {
                    // Leaves poObj on the last attached UI object, which later byte encoding reads
                    // user input from.
                    poObj = (GenericBO.IGenPO)GetDtmGenPO(i);
                    poObj.OnlineStateChanged(isonline);
                }

                switch (this.dtmState)
                {
                    case DTMState.configured:
                    case DTMState.online:
                        break;

                    case DTMState.goingoffline:
                        this.dtmState = DTMState.communicationset;
                        this.DtmEvents.OnPreparedToReleaseCommunication(this.strSystemTag);
                        break;

                    case DTMState.communicationset:
                        if (isonline == true)
                        {
                            this.dtmState = DTMState.online;
                            this.DtmEvents.OnFunctionChanged(this.strSystemTag);
                        }
                        else
                            this.DtmEvents.OnFunctionChanged(this.strSystemTag);
                        break;
                }

                this.logService.LogMessage(LogLevel.Info, "BOInterface.OnOnlineStateChanged()", "In BOInterface.OnOnlineStateChanged()");
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.OnOnlineStateChanged()", ex.Message);
            }
        }

        /// <summary>
        /// Only a configured instance may be deleted. The destroyed state makes the information,
        /// parameter and documentation getters return empty text, and PrepareToRelease accepts it.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.PrepareToDelete()
        {
            try
            {
                if (!(this.dtmState == DTMState.configured))
                {
                    this.logService.LogMessage(LogLevel.Info, "IDtm.PrepareToDelete()", "DTM state not configured");
                    return false;
                }

                this.dtmState = DTMState.destroyed;

                this.logService.LogMessage(LogLevel.Info, "IDtm.PrepareToDelete()", "DTM state destroyed");

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtm.PrepareToDelete()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only the single language read during InitNew or Load is accepted. The host id must equal
        /// that languageId parsed as a decimal integer; for example, an attribute "1033" accepts
        /// only 1033. Before InitNew or Load, info is null, and the caught exception returns false.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.SetLanguage(int languageId)
        {
            try
            {
                //Removed support for multiple  languages to ensure flexible to extend this at later stage
                //but added support for default language
                languageID = info.GetAttribute("languageId").ToUpper();

                if (this.dtmState == DTMState.destroyed)
                {
                    return false;
                }

                if (!(languageId == Convert.ToInt32(languageID)))
                {
                    return false;
                }

                // The language strings path is fetched, but nothing further is done with it before
                // returning true.
                string languagePath = hkfunc.GetFdtDtmLanguageStringsPath();

                this.logService.LogMessage(LogLevel.Info, "IDtm.SetLanguage()", " In IDtm.SetLanguage()");

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.SetLanguage()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the function-list file named by hkfunc, loaded and reserialised through
        /// XmlDocument. A destroyed instance or any load error gives an empty string.
        /// </summary>
        string Jigfdt.Fdt100.IDtm.GetFunctions(string func)
        {
            try
            {
                if (this.dtmState == DTMState.destroyed)
                {
                    return "";
                }

                string functionsFile = hkfunc.OnDTMBOGetDefFunctions();

                XmlDocument doc = new XmlDocument();

                doc.Load(functionsFile);

                this.logService.LogMessage(LogLevel.Info, "IDtm.GetFunctions()", " In IDtm.GetFunctions()");

                return doc.InnerXml;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.GetFunctions()", ex.Message);
                return "";
            }
        }


        /// <summary>
        /// Parses the call into functionid, strOpPhse, selectedOperationPhase and appid, then
        /// immediately reports the function finished. A parse failure returns false and the
        /// finished event is not raised.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.InvokeFunctionRequest(string id, string xmlId)
        {
            try
            {
                LoadXml(xmlId);
                bool debugByStep = false;

                this.DtmEvents.OnInvokedFunctionFinished(id, debugByStep);

                this.logService.LogMessage(LogLevel.Info, "IDtm.InvokeFunctionRequest()", " In IDtm.InvokeFunctionRequest()");


                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.InvokeFunctionRequest()", ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Records whether private dialogs are allowed. This is accepted in configured and in the
        /// communication states.
        /// </summary>
        bool Jigfdt.Fdt100.IDtm.PrivateDialogEnabled(bool enabled)
        {
            try
            {
                if (!(this.dtmState == DTMState.configured || this.dtmState == DTMState.goingoffline || this.dtmState == DTMState.online || this.dtmState == DTMState.goingonline || this.dtmState == DTMState.communicationset))
                    return false;

                if (this.dtmState == DTMState.destroyed)
                    return false;

                this.bPrivateDialogEnabled = enabled;

                this.logService.LogMessage(LogLevel.Info, "IDtm.PrivateDialogEnabled()", " In IDtm.PrivateDialogEnabled()");

                return true;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.PrivateDialogEnabled()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Persistence entry for a brand-new instance. The state moves from up to newcreated, which
        /// Environment then turns into newenabled; in any other state the call does nothing.
        /// </summary>
        void UCOMIPersistPropertyBag.InitNew()
        {
            if (!(this.dtmState == DTMState.up))
            {
                this.logService.LogMessage(LogLevel.Info, "DTMState", "Up");
                return;
            }

            this.dtmState = DTMState.newcreated;
            this.logService.LogMessage(LogLevel.Info, "DTMState", "NewCreated");
        }

        /// <summary>
        /// Restores a saved instance while up. It reads the keys that Save wrote, fixes the bus
        /// category to HART, and takes the LanguageId element from the information file for
        /// SetLanguage. It then restores saved UI parameter values, creates the channel, loads the
        /// command tables, moves to existingcreated and initialises the protocol with the saved
        /// UUID.
        /// </summary>
        void UCOMIPersistPropertyBag.Load(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog)
        {

            try
            {

                loadDefaultValues = false;

                if (!(this.dtmState == DTMState.up))
                    return;

                object vPropValue;

                this.logService.LogMessage(LogLevel.Info, "LoadDTM", "ReadParameters");

                pPropBag.Read("Version", out vPropValue, pErrorLog);
                // A missing property leaves vPropValue null, and the caught NullReferenceException
                // leaves the state at up.
                version = vPropValue.ToString();

                pPropBag.Read("SystemTag", out vPropValue, pErrorLog);
                strSystemTag = vPropValue.ToString();

                this.busCategory = BusCategory.bcHart;

                pPropBag.Read("SlaveAddress", out vPropValue, pErrorLog);
                this.slaveAddress = vPropValue.ToString();

                pPropBag.Read("Name", out vPropValue, pErrorLog);
                this.deviceName = vPropValue.ToString();

                pPropBag.Read("UUID", out vPropValue, pErrorLog);
                strUUID = vPropValue.ToString();

                XmlDocument information = new XmlDocument();
                information.Load(hkfunc.OnDTMBOGetInformation());
                // GetElementsByTagName matches the qualified name "fdt:LanguageId", so the file
                // must use that prefix. With no match, info is null and SetLanguage later fails.
                info = information.GetElementsByTagName("fdt:LanguageId")[0] as XmlElement;

                // userInterfaceParams is only loaded if absent, so a second Load keeps the
                // existing object.
                if (this.userInterfaceParams == null)
                {
                    String devUserInterface = hkfunc.OnDTMBOGetUserInterfaceParam();
                    this.AddUserInterfaceParamAsXML(devUserInterface);
                }

                // Only groups with save "1" are read, which mirrors Save. A null value read from
                // the bag is stored as an empty string.
                foreach (RequestGroups RG in userInterfaceParams.RequestGroupList)
                {
                    foreach (RequestGroup RGI in RG.RequestGroupList)
                    {
                        if (RGI.save == "1")
                        {
                            foreach (IncludedParam IG in RGI.IncludedParamList)
                            {
                                pPropBag.Read(IG.name, out vPropValue, pErrorLog);
                                if (vPropValue == null)
                                    vPropValue = "";
                                IG.value = vPropValue.ToString();
                            }
                        }
                    }
                }
                
                this.makeChannel();

                String commandParams = hkfunc.OnDTMBOGetDevCmdParam();
                this.AddDevCmdParamAsXML(commandParams);

                this.dtmState = DTMState.existingcreated;
                this.Prt.InitDevice(this.strUUID, false, 0);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UCOMIPersistPropertyBag.Load()", ex.Message);
            }
        }

        /// <summary>
        /// Unless the user cancelled, the current UI object's settings are applied first, then the
        /// parameters are written. The cancel flag lasts for one save only.
        /// </summary>
        void UCOMIPersistPropertyBag.Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties)
        {
            try
            {
                if (!cancelButtonClickedStatus)
                {
                    poObj?.ApplySettings();
                }
                cancelButtonClickedStatus = false;
                this.Save(false, null, pPropBag);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UCOMIPersistPropertyBag.Save()", ex.Message);
            }
        }

        /// <summary>
        /// Writes the keys that Load reads back, plus the values of every included parameter in
        /// groups whose save attribute is "1". Version is written as "2.0" and SlaveAddress as 0,
        /// whatever was loaded. A null userInterfaceParams throws, and the caller logs the
        /// exception.
        /// </summary>
        public void Save(bool btype, System.Runtime.InteropServices.UCOMIStream pStm, UCOMIPropertyBag pPropBag)
        {
            object propValue = "2.0";
            pPropBag.Write("Version", ref propValue);
            propValue = this.strSystemTag;
            pPropBag.Write("SystemTag", ref propValue);

            propValue = 0;
            pPropBag.Write("SlaveAddress", ref propValue);

            propValue = this.deviceName;
            pPropBag.Write("Name", ref propValue);
            propValue = this.strUUID;
            pPropBag.Write("UUID", ref propValue);

            this.logService.LogMessage(LogLevel.Info, "SaveDTM", "WriteParameters");

            foreach (RequestGroups RG in userInterfaceParams.RequestGroupList)
            {
                foreach (RequestGroup RGI in RG.RequestGroupList)
                {
                    if (RGI.save == "1")
                    {
                        foreach (IncludedParam IG in RGI.IncludedParamList)
                        {
                            propValue = IG.value;
                            pPropBag.Write(IG.name, ref propValue);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Must stay equal to the Guid attribute on the class.
        /// </summary>
        void UCOMIPersistPropertyBag.GetClassID(out System.Guid pclassid)
        {
            pclassid = new System.Guid("47B20607-DC0E-42F6-9E16-31EE655C3D39");
        }

        /// <summary>
        /// Same Guid as the class attribute and the property-bag GetClassID.
        /// </summary>
        void UCOMIPersist.GetClassID(out Guid pClassID)
        {
            pClassID = new Guid("47B20607-DC0E-42F6-9E16-31EE655C3D39");
        }

        /// <summary>
        /// Returns the whole text of the information file named by hkfunc, or a single space when
        /// destroyed. There is no catch, so a read error reaches the COM caller.
        /// </summary>
        string IDtmInformation.GetInformation()
        {
            if (this.dtmState == DTMState.destroyed)
                return " ";

            else
            {
                string tempstrInformation = "";

                string strInformation = hkfunc.OnDTMBOGetInformation();
                StreamReader sReader = new StreamReader(strInformation);

                tempstrInformation = sReader.ReadToEnd();
                sReader.Close();

                this.logService.LogMessage(LogLevel.Info, "IDtmInformation.GetInformation()", "In IDtmInformation.GetInformation()");

                return tempstrInformation;

            }

        }

        /// <summary>
        /// Returns the whole parameter file text named by hkfunc, or an empty string when
        /// destroyed.
        /// </summary>
        string IDtmParameter.GetParameters(string parameterPath)
        {
            if (this.dtmState == DTMState.destroyed)
                return "";

            string strParameter = hkfunc.OnDTMBOGetParameter();
            StreamReader sReader = new StreamReader(strParameter);

            string tempstrParameter = sReader.ReadToEnd();
            sReader.Close();

            this.logService.LogMessage(LogLevel.Info, "IDtmInformation.GetParameters()", "In IDtmInformation.GetParameters()");

            return tempstrParameter;


        }

        /// <summary>
        /// Locks the host data set and keeps bIsLocked true, so the lock lasts until
        /// PrepareToRelease. It reads storageState and dataSetState, then decides by user level. An
        /// observer gets invalidModified and false; other levels get validModified, transient
        /// storage and true, which overrides the states just read. Parse errors throw to the
        /// caller.
        /// </summary>
        bool IDtmParameter.SetParameters(string parameterPath, string FdtXmlDocument)
        {
            if (this.dtmState == DTMState.destroyed)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtmInformation.SetParameters()", "DtmState is destroyed");
                return false;
            }

            bIsLocked = this.FdtContainer.LockDataSet(this.strSystemTag);
            if (!bIsLocked)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtmInformation.SetParameters()", "DataSet not locked");
                return false;
            }

            string[] schema = { "DTMParameterSchema.xml", "FDTDataTypesSchema.xml" };
            string strTemplateName = "DTMParameterSchema.xml";

            Validate(schema, strTemplateName);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(FdtXmlDocument);

            XmlNamespaceManager mngr = new XmlNamespaceManager(doc.NameTable);
            mngr.AddNamespace("df", "x-schema:DTMParameterSchema.xml");
            mngr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");

            XmlElement info = doc.SelectSingleNode("df:FDT", mngr) as XmlElement;
            // XmlElement.GetAttribute(string) matches the qualified name, so the attribute must be
            // written literally as fdt:storageState. An absent attribute gives "", which matches
            // no case and leaves the previous state.
            String StorageState = info.GetAttribute("fdt:storageState");

            switch (StorageState)
            {
                case "transient":
                    DtmStrgSt = DTMStorageState.DTMTransient;
                    break;

                case "persistent":
                    DtmStrgSt = DTMStorageState.DTMPersistent;
                    break;
            }

            String DataSetState = info.GetAttribute("fdt:dataSetState");

            switch (DataSetState)
            {
                case "default":
                    DtmDataSt = DTMDataState.DTMdefault;
                    break;

                case "validModified":
                    DtmDataSt = DTMDataState.DTMvalidModified;
                    break;

                case "invalidModified":
                    DtmDataSt = DTMDataState.DTMinvalidModified;
                    break;

                case "allDataLoaded":
                    DtmDataSt = DTMDataState.DTMallDataLoaded;
                    break;

                case "zombie":
                    DtmDataSt = DTMDataState.DTMzombie;
                    break;
            }

            info = doc.SelectSingleNode("df:FDT/df:DtmDevice", mngr) as XmlElement;

            string DevNm = info.GetAttribute("fdt:tag").ToUpper();

            if (fdtusrinfo == FDTUserLevel.fdtObserver)
            {
                this.DtmDataSt = DTMDataState.DTMinvalidModified;
                return false;
            }
            else
            {
                DtmDataSt = DTMDataState.DTMvalidModified;
                DtmStrgSt = DTMStorageState.DTMTransient;
                return true;
            }
        }

        public bool Connect()
        {
            return true;
        }
        /// <summary>
        /// Gets a disconnect request from Prt for the current communicationReference and sends it
        /// under a fresh GUID invoke id; the reply comes back through OnDisconnectResponse. It
        /// returns false when Prt refuses. With no channel set, DisconnectRequest throws
        /// NullReferenceException to the caller.
        /// </summary>
        private bool Disconnect()
        {
            string strOutput = "";

            string comcfg = "0";

            if (this.Prt.Disconnect(comcfg, this.CommunicationReference, ref strOutput))
            {

                System.Guid IDGuid = System.Guid.NewGuid();
                bool status = CommunicationPointer.DisconnectRequest(IDGuid.ToString(), strOutput); //Send command to FDT Comm

                return status;
            }
            else
                return false;

        }
    
        /// <summary>
        /// Adds each named schema file from strXMLSchemaPath under the namespace
        /// "x-schema:&lt;name&gt;" and attaches the collection to an XDR validating reader over the
        /// template. File or schema errors throw, and most callers catch them and return false.
        /// </summary>
        private void Validate(string[] schema, string strTemplateName)
        {
            XmlSchemaCollection schemaCollection = new XmlSchemaCollection();

            for (int i = 0; i < schema.Length; i++)
            {
                string schemaNamespace = "x-schema:" + schema[i];
                schemaCollection.Add(schemaNamespace, this.strXMLSchemaPath + "\\" + schema[i]);
            }

            System.Xml.XmlTextReader templateReader = new System.Xml.XmlTextReader(strTemplateName);

            System.Xml.XmlValidatingReader schemaValidator = new System.Xml.XmlValidatingReader(templateReader);

            schemaValidator.ValidationType = System.Xml.ValidationType.XDR;
            schemaValidator.Schemas.Add(schemaCollection);
            
        }

        /// <summary>
        /// Parses an FDT function call. functionId is read as a long, operationPhase becomes
        /// selectedOperationPhase, and the ApplicationId elements set appid, so the last recognised
        /// one wins and none gives fdtnoAppIdSelected.
        /// </summary>
        public void LoadXml(string xmlld)
        {
            // functionId, operationPhase, innerXml, applicationId
            string[] schema = { "DTMFunctionCallSchema.xml", "FDTApplicationIdSchema.xml", "FDTDataTypesSchema.xml", "FDTOperationPhaseSchema.xml","DTMFunctionsSchema.xml"};
            string strTemplateName = "DtmFunctionCallTemplate.xml";

            this.Validate(schema, strTemplateName);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlld);

            XmlNamespaceManager mngr = new XmlNamespaceManager(doc.NameTable);
            mngr.AddNamespace("df", "x-schema:DTMFunctionCallSchema.xml");
            mngr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            mngr.AddNamespace("func", "x-schema:DTMFunctionsSchema.xml");
            mngr.AddNamespace("appId", "x-schema:FDTApplicationIdSchema.xml");
            mngr.AddNamespace("ops", "x-schema:FDTOperationPhaseSchema.xml");

            XmlElement info = doc.SelectSingleNode("df:FDT/df:FDTFunctionCall", mngr) as XmlElement;
            // GetAttribute uses the qualified name, so the attribute must literally be
            // "func:functionId". A missing attribute gives "", and Convert.ToInt64 throws
            // FormatException.
            this.functionid = Convert.ToInt64(info.GetAttribute("func:functionId"));
            this.strOpPhse = info.GetAttribute("ops:operationPhase");

            switch (this.strOpPhse)
            {
                // An absent phase attribute reads as "", meaning no phase selected. An
                // unrecognised phase leaves selectedOperationPhase as it was.
                case "":
                    this.selectedOperationPhase = FDTOperationPhase.fdtnoOperationPhaseSelected;
                    break;
                case "notSupported":
                    this.selectedOperationPhase = FDTOperationPhase.fdtnotSupported;
                    break;
                case "engineering":
                    this.selectedOperationPhase = FDTOperationPhase.fdtEngineering;
                    break;
                case "commissioning":
                    this.selectedOperationPhase = FDTOperationPhase.fdtCommissioning;
                    break;
                case "runtime":
                    this.selectedOperationPhase = FDTOperationPhase.fdtRuntime;
                    break;
            }

            XmlNodeList appids = doc.SelectNodes("df:FDT/df:FDTFunctionCall/appId:ApplicationId", mngr);
            appid = FDTApplicationId.fdtnoAppIdSelected;

            foreach (XmlNode node in appids)
            {
                string strapp = ((XmlElement)node).GetAttribute("applicationId");
                switch (strapp)
                {
                    case "fdtnoAppIdSelected":
                        appid = FDTApplicationId.fdtnoAppIdSelected;
                        break;
                    case "fdtOfflineParameterize":
                        appid = FDTApplicationId.fdtOfflineParameterize;
                        break;
                    case "fdtOnlineParameterize":
                        appid = FDTApplicationId.fdtOnlineParameterize;
                        break;
                    case "fdtDiagnosis":
                        appid = FDTApplicationId.fdtDiagnosis;
                        break;
                    case "fdtManagement":
                        appid = FDTApplicationId.fdtManagement;
                        break;
                    case "fdtObserve":
                        appid = FDTApplicationId.fdtObserve;
                        break;
                    case "fdtForce":
                        appid = FDTApplicationId.fdtForce;
                        break;
                    case "fdtAssetManagement":
                        appid = FDTApplicationId.fdtAssetManagement;
                        break;
                    case "fdtAuditTrail":
                        appid = FDTApplicationId.fdtAuditTrail;
                        break;
                    case "fdtAdjustSetValue":
                        appid = FDTApplicationId.fdtAdjustSetValue;
                        break;
                    case "fdtConfiguration":
                        appid = FDTApplicationId.fdtConfiguration;
                        break;
                    case "fdtOfflineCompare":
                        appid = FDTApplicationId.fdtOfflineCompare;
                        break;
                    case "fdtOnlineCompare":
                        appid = FDTApplicationId.fdtOnlineCompare;
                        break;
                }
            }
        }

        
        /// <summary>
        /// Recursively fills a FuncList from a Functions element. It copies the group's name, label
        /// and help, adds one GetFuncMem per Function child keyed by name, and for each nested
        /// Functions element registers a group and recurses into it. XPath uses the field mngr,
        /// which must already map the df prefix.
        /// </summary>
        public void ParseDefaultXML(FuncList funclst, XmlElement info)
        {
            funclst.strfnName = info.GetAttribute("fdt:name");
            funclst.strfnLabel = info.GetAttribute("label");
            funclst.strfnHelp = info.GetAttribute("help");
            XmlNodeList n = info.SelectNodes("df:Function", mngr);
            foreach (Object nLabel in n)
            {
                XmlElement l = (XmlElement)nLabel;
                GetFuncObj.strfuncLabel = l.GetAttribute("label");
                GetFuncObj.strfuncName = l.GetAttribute("fdt:name");
                GetFuncObj.strfuncHelp = l.GetAttribute("help");

                string hasGUI = l.GetAttribute("hasGUI");
                // Only "1" means true; any other value, or an absent attribute, gives false. The
                // Status flags below follow the same rule.
                if (hasGUI == "1")
                    GetFuncObj.HasUI = true;
                else

                    GetFuncObj.HasUI = false;

                // A missing functionId gives "", and Convert.ToInt64 throws FormatException.
                GetFuncObj.funcId = Convert.ToInt64(l.GetAttribute("functionId"));
                GetFuncObj.applIdmask = 0;
                GetFuncObj.funcType = FDTFuncTypes.fntpUserFunction.ToString();

                XmlElement status = l.SelectSingleNode("df:Status", mngr) as XmlElement;

                // A function with no Status child gets all five flags false.
                if (status == null)
                {
                    GetFuncObj.toggle = false;
                    GetFuncObj.chked = false;
                    GetFuncObj.enabled = false;
                    GetFuncObj.hidden = false;
                    GetFuncObj.separator = false;
                }
                else
                {
                    string str = status.GetAttribute("toggle");
                    if (str == "1")
                        GetFuncObj.toggle = true;
                    else
                        GetFuncObj.toggle = false;

                    str = status.GetAttribute("checked");
                    if (str == "1")
                        GetFuncObj.chked = true;
                    else
                        GetFuncObj.chked = false;

                    str = status.GetAttribute("enabled");
                    if (str == "1")
                        GetFuncObj.enabled = true;
                    else
                        GetFuncObj.enabled = false;

                    str = status.GetAttribute("hidden");
                    if (str == "1")
                        GetFuncObj.hidden = true;
                    else
                        GetFuncObj.hidden = false;

                    str = status.GetAttribute("separator");
                    if (str == "1")
                        GetFuncObj.separator = true;
                    else
                        GetFuncObj.separator = false;
                }

                // Adding functions to FunctionList object
                AddFunction(funclst, GetFuncObj);
            }

            n = info.SelectNodes("df:Functions", mngr);

            foreach (Object nLabel in n)
            {
                XmlElement l1 = (XmlElement)nLabel;
                FuncList grplist = new FuncList();

                grplist.strfnName = l1.GetAttribute("fdt:name");
                grplist.strfnLabel = l1.GetAttribute("label");
                grplist.strfnHelp = l1.GetAttribute("help");
                AddGroups(funclst, grplist);
                // The group just stored is read back by its name, so the recursion fills the
                // instance held in funclst.Groups.
                funclst.Groups.TryGetValue(grplist.strfnName, out grplist);
                ParseDefaultXML(grplist, l1);
            }
        }

        /// <summary>
        /// Method to add Functions in Functions List
        /// </summary>
        /// <param name="functionlst"></param>
        /// <param name="GetFuncObj"></param>
        public void AddFunction(FuncList functionlst, GetFuncMem GetFuncObj)
        {
            // Keyed by function name, so a second function with the same name replaces the first.
            functionlst.functions[GetFuncObj.strfuncName] = GetFuncObj;
        }

        /// <summary>
        /// Method to Add groups in FunctionsList
        /// </summary>
        /// <param name="newlist"></param>
        public void AddGroups(FuncList funclst, FuncList newlist)
        {
            // Keyed by group name; a duplicate name replaces the earlier group, including its
            // functions.
            funclst.Groups[newlist.strfnName] = newlist;
        }

        /// <summary>
        /// Method to generate Function List Xml
        /// </summary>
        /// <param name="funclst"></param>
        /// <param name="root"></param>
        public void GenerateFunctionXml(FuncList funclst, XmlElement root)
        {
            // Writes a Functions element for funclst under root and recurses into its groups, so
            // the XML nesting mirrors the FuncList tree. Nodes are created from the field
            // document, which must own root. A user function gets label, name, help, hasGUI,
            // functionId and a Status child; a standard function has no label; a standard document
            // has no name, functionId or Status.
            System.Xml.XmlNode node;
            System.Xml.XmlNode funcNode = null;
            XmlElement element = document.CreateElement("Functions", "x-schema:DTMFunctionsSchema.xml");
            node = root.AppendChild(element);

            XmlAttribute attribute = document.CreateAttribute("label");
            attribute.Value = funclst.strfnLabel;
            element.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("fdt:name", "x-schema:FDTDataTypesSchema.xml");
            attribute.Value = funclst.strfnName;
            element.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("help");
            attribute.Value = funclst.strfnHelp;
            element.SetAttributeNode(attribute);

            if (funclst.functions != null)
            {
                foreach (GetFuncMem func in funclst.functions.Values)
                {
                    if (func.funcType == FDTFuncTypes.fntpUserFunction.ToString())
                    {
                        element = document.CreateElement("Function", "x-schema:DTMFunctionsSchema.xml");
                        funcNode = node.AppendChild(element);
                    }
                    if (func.funcType == FDTFuncTypes.fntpStandardFunction.ToString())
                    {
                        element = document.CreateElement("StandardFunction"); 
                        funcNode = node.AppendChild(element);
                    }
                    if (func.funcType == FDTFuncTypes.fntpStandardDocument.ToString())
                    {
                        element = document.CreateElement("Document");
                        funcNode = node.AppendChild(element);
                    }

                    // standardFunction does not have label attribute
                    if (func.funcType != FDTFuncTypes.fntpStandardFunction.ToString())
                    {
                        attribute = document.CreateAttribute("label");
                        attribute.Value = func.strfuncLabel;
                        element.SetAttributeNode(attribute);
                    }

                    // standardDocument does not have name attribute but has label and help
                    if (func.funcType != FDTFuncTypes.fntpStandardDocument.ToString())
                    {
                        attribute = document.CreateAttribute("fdt:name", "x-schema:FDTDataTypesSchema.xml");
                        attribute.Value = func.strfuncName;
                        element.SetAttributeNode(attribute);
                    }

                    attribute = document.CreateAttribute("help");
                    attribute.Value = func.strfuncHelp;
                    element.SetAttributeNode(attribute);

                    // hasGUI only applies to function not standardFunction and not standardDocument
                    if (func.funcType == FDTFuncTypes.fntpUserFunction.ToString())
                    {
                        attribute = document.CreateAttribute("hasGUI");
                        if (func.HasUI)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";
                        element.SetAttributeNode(attribute);
                    }

                    // standardDocument does not have functionId attribute 
                    if (func.funcType != FDTFuncTypes.fntpStandardDocument.ToString())
                    {
                        attribute = document.CreateAttribute("functionId");
                        attribute.Value = Convert.ToString(func.funcId);
                        element.SetAttributeNode(attribute);


                        // element now points at the Status child, so the flag attributes below
                        // land on Status, not on the function element.
                        element = document.CreateElement("Status");
                        System.Xml.XmlNode childNode = funcNode.AppendChild(element);

                        attribute = document.CreateAttribute("toggle");
                        if (func.toggle)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";

                        element.SetAttributeNode(attribute);

                        attribute = document.CreateAttribute("checked");
                        if (func.chked)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";

                        element.SetAttributeNode(attribute);

                        attribute = document.CreateAttribute("enabled");
                        if (func.enabled)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";

                        element.SetAttributeNode(attribute);

                        attribute = document.CreateAttribute("hidden");
                        if (func.hidden)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";

                        element.SetAttributeNode(attribute);

                        attribute = document.CreateAttribute("separator");
                        if (func.separator)
                            attribute.Value = "1";
                        else
                            attribute.Value = "0";

                        element.SetAttributeNode(attribute);
                    }
                }
            }

            if (funclst.Groups != null)
            {
                // Recurses with the Functions element just created, so each group nests inside its
                // parent group.
                foreach (FuncList func in funclst.Groups.Values)
                    GenerateFunctionXml(func, node as XmlElement);
            }
        }

        /// <summary>
        /// method to check if the FuncList contains group
        /// </summary>
        /// <param name="group"></param>
        public void CheckGrp(string group)
        {
            // Newfunclst becomes funclst itself, not a copy. For a non-empty name it becomes that
            // group instead, and an unknown name leaves it null, because TryGetValue writes the
            // default on failure.
            Newfunclst = funclst;
            if (group != "")
                Newfunclst.Groups.TryGetValue(group, out Newfunclst);
        }
        /// <summary>
        /// Deserialises the device command and parameter file into genFDTDTMDevParams and collects
        /// tooltip descriptions. Errors are only logged, and the result is true either way.
        /// </summary>
        public bool AddDevCmdParamAsXML(String xmlFile)
        {
            try
            {
                genFDTDTMDevParams = XmlHelper.XmlHelper.GetXmlObject<GenFDTDTMDeviceParameters>(xmlFile);
                this.logService.LogMessage(LogLevel.Info, "AddDevCmdParamAsXML()", "Parsing FdtdtmDevicParameters");

                ExtractToolTipInformation();
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.AddDevCmdParamAsXML()", ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Deserialises the UI parameter file into userInterfaceParams. As above, errors are only
        /// logged and the result is true either way.
        /// </summary>
        public bool AddUserInterfaceParamAsXML(String xmlFile)
        {
            try
            {
                userInterfaceParams = XmlHelper.XmlHelper.GetXmlObject<UserInterfaceParameters>(xmlFile);
                this.logService.LogMessage(LogLevel.Info, "AddUserInterfaceParamAsXML()", "Parsing UserInterfaceParamAsXML");
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.AddUserInterfaceParamAsXML()", ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Gets the UI ProgID through GetActiveXProgId, which also stores it in progid, and
        /// resolves it with CLSIDFromProgID. It returns the class id in hyphenated form with any
        /// '{' removed. When destroyed, the ProgID call returns null and the previously stored
        /// progid string is returned instead. A non-zero lookup result returns null.
        /// </summary>
        string IDtmActiveXInformation.GetActiveXGuid(string functionCall)
        {
            this.logService.LogMessage(LogLevel.Info, "IDtmActiveXInformation.GetActiveXGuid()", "Get GUID for ActiveX control");

            string strGuid = null;

            if (this.actvx.GetActiveXProgId(functionCall) == null)
                //No function call needed. Use the last one, which is still in memory from before
                return progid;

            int res = CLSIDFromProgID(progid, out clsid);

            if (res == 0)
            {
                strGuid = clsid.ToString();

                //To remove the curley brackets, required in the FDT DTM Specification
                for (int i = 0; i < strGuid.Length; i++)
                {
                    if (strGuid.Contains('{'))
                    {
                        strGuid = strGuid.Replace("{", "");
                    }
                }

            }

            return strGuid;
        }

        /// <summary>
        /// Returns a fixed UI ProgID and stores it in progid for GetActiveXGuid; null when
        /// destroyed.
        /// </summary>
        string IDtmActiveXInformation.GetActiveXProgId(string functionCall)
        {
            this.logService.LogMessage(LogLevel.Info, "IDtmActiveXInformation.GetActiveXProgId()", "Get Active X program ID");
            if (this.dtmState == DTMState.destroyed)
                return null;

            progid = "MT2523v1DtmUserInterface.DtmMain";
            return progid;
        }

        /// <summary>
        /// Consumed and reset by the next property-bag Save.
        /// </summary>
        void GenericBO.IGenbo.SetCancelButtonClicked(bool status)
        {

            cancelButtonClickedStatus = status;

        }

        /// <summary>
        /// Returns the host container to the caller and registers the UI object under a new id. It
        /// then reinitialises every attached UI object, not just the new one, with the current
        /// tables, loadDefaultValues and connection state. The tables are passed by ref, so a UI
        /// object that replaces them replaces the fields here too.
        /// </summary>
        void GenericBO.IGenbo.Attach(object GenpoObj, ref string activexid, ref object container)
        {
            try
            {
                container = FdtContainer;
                AddActiveX(GenpoObj, ref activexid);

                for (int i = 0; i < this.activeXControls.Count(); i++)
                {
                    poObj = (GenericBO.IGenPO)GetDtmGenPO(i);
                    poObj.InitialiseUIData(ref genFDTDTMDevParams, ref userInterfaceParams, loadDefaultValues);
                    poObj.UpdateConnectionStatus(bConnected);
                    this.logService.LogMessage(LogLevel.Info, "IGenbo.Attach()", "IGenbo.Attach()");
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.IGenbo.Attach()", ex.Message);
            }

        }

        /// <summary>
        /// Stops polling while each command's write request is encoded into cmdDictionary, then
        /// sends the head of the queue; the rest follow one per reply. The progress step is set
        /// from the queue size, so 4 queued requests give 25 per reply. Polling restarts in
        /// finally, and true is returned even after an error.
        /// </summary>
        bool GenericBO.IGenbo.Download(List<int> commandlist)
        {
            try
            {
                StopPollingTimers();
                for (int i = 0; i < commandlist.Count; i++)
                    SendRequestToDevice(commandlist[i]);

                if (cmdDictionary.Count > 0)
                {
                    SendData(cmdDictionary);
                    if (cmdDictionary.Count != 0)
                        progBarIncrementer = (short)(100 / cmdDictionary.Count);
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UploadRequest()", ex.Message);
            }
            finally
            {
                StartPollingTimers();
            }
            return true;
        }

        /// <summary>
        /// Returns the enum member name, for example "fdtObserver" before Config runs.
        /// </summary>
        string GenericBO.IGenbo.GetUserLevel()
        {
            return fdtusrinfo.ToString();
         }

        /// <summary>
        /// Only queues the request in cmdDictionary. It goes out when a polling tick or a
        /// transaction reply next sends the head of the queue.
        /// </summary>
        bool GenericBO.IGenbo.DownloadSingleCommand(Int32 writecommandNumber)
        {
            SendRequestToDevice(writecommandNumber);
            return true;
        }

        /// <summary>
        /// Same, but it picks the command entry matching both the number and the transaction index.
        /// </summary>
        bool GenericBO.IGenbo.DownloadSingleCommand(Int32 writecommandNumber, Int32 transactionIndex)
        {
            SendRequestToDevice(writecommandNumber, transactionIndex);
            return true;
        }

        /// <summary>
        /// Builds a write payload. It looks up the write parameters, sizes a byte array as the sum
        /// of their storage lengths, fills it in list order from UI input, and queues the hex
        /// request. For example, DataByte1 followed by DataReal gives 1+4 = 5 bytes, with the real
        /// value at offset 1.
        /// </summary>
        private bool SendRequestToDevice(Int32 commandNumber)
        {
            Int32 requestBufferSize;
            byte[] requestByteArray;
            List<DevCmd2Param> devCommandParamList;

            devCommandParamList = GetWriteCommandPosition(commandNumber);

            requestBufferSize = this.TotalLengthOfByteArray(devCommandParamList);

            requestByteArray = new byte[requestBufferSize];

            this.GetUserInputValue(devCommandParamList, ref requestByteArray, commandNumber);

            this.SendFinally(requestByteArray, commandNumber);

            requestByteArray = null;
            return true;
        }

        /// <summary>
        /// As above, but the command entry must match the transaction index too. A missing entry
        /// throws from GetWriteCommandPosition.
        /// </summary>
        private bool SendRequestToDevice(Int32 commandNumber, Int32 transactionIndex)
        {
            Int32 requestBufferSize;
            byte[] requestByteArray;
            List<DevCmd2Param> devCommandParamList;

            devCommandParamList = GetWriteCommandPosition(commandNumber, transactionIndex);

            requestBufferSize = this.TotalLengthOfByteArray(devCommandParamList);

            requestByteArray = new byte[requestBufferSize];

            this.GetUserInputValue(devCommandParamList, ref requestByteArray, commandNumber);

            this.SendFinally(requestByteArray, commandNumber);

            requestByteArray = null;
            return true;
        }

        /// <summary>
        /// Turns the payload into a hex string and queues it under a fresh GUID invoke id; nothing
        /// is sent here.
        /// </summary>
        private void SendFinally(byte[] requestByteArray, int command)
        {
            string hex = BitByBitConverter.ByteArrayToHexString(requestByteArray);

            System.Guid IDGuid = System.Guid.NewGuid();

            string invokeId = IDGuid.ToString();

            WriteData(invokeId, hex, command.ToString());

        }

        /// <summary>
        /// All three outputs are cleared first, so a command with no stored reply returns three
        /// empty strings.
        /// </summary>
        void GenericBO.IGenbo.GetCommandResponse(int command, ref string devSts, ref string cmdRespCode, ref string commData)
        {
            devSts = string.Empty;
            cmdRespCode = string.Empty;
            commData = string.Empty;

            if (commandResponseBuffer.ContainsKey(command.ToString()))
            {
                foreach (KeyValuePair<string, ResponseBuffer> entry in commandResponseBuffer)
                {
                    if (entry.Key.Equals(command.ToString()))
                    {
                        devSts = entry.Value.DeviceStatus;
                        cmdRespCode = entry.Value.CommandResponse;
                        commData = entry.Value.CommunicationData;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the HART request template, sets commandNumber, communicationReference and the
        /// first child's byteArray, and adds the XML to cmdDictionary under invokeid without
        /// sending it. The template is loaded outside the try, so a missing file throws to the
        /// caller.
        /// </summary>
        private void WriteData(string invokeid, string byteArray, string cmdNumber)
        {
            string strLoad = hkfunc.ReadTemplatePath();
            strLoad += "\\HartDataExchangeRequestTemplate.xml";
            XmlDocument XmlLoad = new XmlDocument();
            XmlLoad.Load(strLoad);
            try
            {
                XmlElement root = XmlLoad.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("DataExchangeRequest");
                XmlNode node = nl.Item(0);
                node.Attributes["commandNumber"].Value = cmdNumber;
                node.Attributes["communicationReference"].Value = this.communicationReference;
                node.ChildNodes[0].Attributes["byteArray"].Value = byteArray;

                
                string strOutput = XmlLoad.InnerXml;
                
                cmdDictionary.Add(invokeid, strOutput);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.ReadData()", ex.Message);
            }
        }

        /// <summary>
        /// Sends only the head entry and leaves it queued. OnCommRequestTransactionResponse removes
        /// it when its reply arrives and calls SendData again for the next entry. Nothing is sent
        /// while no channel is set.
        /// </summary>
        public void SendData(Dictionary<string, string> cmdDictionary)
        {
            string invokeid = string.Empty, request = string.Empty;
            if (cmdDictionary.Count > 0)
            {
                invokeid = cmdDictionary.ElementAt(0).Key;
                request = cmdDictionary[invokeid];
                if (CommunicationPointer != null)
                    CommunicationPointer.TransactionRequest(invokeid, request);
            }
        }
        /// <summary>
        /// Parameters are encoded in list order, and each advances position by its storage length,
        /// so the list order must match the device's byte layout.
        /// </summary>
        private void GetUserInputValue(List<DevCmd2Param> devCommandParamList, ref byte[] main, Int32 commandNumber)
        {
            Int32 paramCount = devCommandParamList.Count;
            Int32 position = 0;

            for (Int32 paramIndex = 0; paramIndex < paramCount; paramIndex++)
                GetUserInputValueForEachParameterAndCreateByteArray(devCommandParamList[paramIndex], ref main, commandNumber, ref position);

        }

        /// <summary>
        /// Asks the current UI object for one parameter's value and encodes it at position
        /// according to the parameter's storage type. Empty input leaves the zero bytes in place
        /// and only advances position. The parameter is found by name in DevParamsList[0], and an
        /// unknown name leaves devParam null and throws.
        /// </summary>
        private void GetUserInputValueForEachParameterAndCreateByteArray(DevCmd2Param devCommandParameter, ref byte[] main, Int32 commandNumber, ref Int32 position)
        {
            string usrInput;
            DevParams devParams;
            DevParam devParam;
            byte[] intermediateByteArray = null;

            usrInput = poObj.GetUserInputForUploadingToDevice(devCommandParameter.nm, commandNumber);

            if (usrInput == null || usrInput.Equals(string.Empty))
            {
                position = position + this.GetParameterLength(devCommandParameter);
                return;
            }

            devParams = genFDTDTMDevParams.DevParamsList[0];

            devParam = devParams.DevParamList.Find(x => x.name.Equals(devCommandParameter.nm));

            switch (devParam.storage)
            {
                // Decimal text becomes one byte; a value above 255 makes Convert.ToByte throw
                // OverflowException.
                case "DataByte1":
                    int iVal = Int32.Parse(usrInput);
                    intermediateByteArray = new byte[1];
                    intermediateByteArray[0] = Convert.ToByte(iVal);

                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "DataByte2":
                    break;

                // Ignores the input and writes today's day, month, and year minus 1900, so a year
                // in the 2000s is stored as 100 or more.
                case "DataByte3":
                    intermediateByteArray = new byte[3];
                    intermediateByteArray[0] = (byte)DateTime.Now.Day;
                    intermediateByteArray[1] = (byte)DateTime.Now.Month;
                    intermediateByteArray[2] = (byte)(DateTime.Now.Year - 1900);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // Both mask variants are written as the whole byte the user entered; no masking
                // happens here.
                case "DataByte1MaskF8":
                case "DataByte1Mask07":
                    Int32 iIntVal = Int32.Parse(usrInput);
                    intermediateByteArray = new byte[1];
                    intermediateByteArray[0] = Convert.ToByte(iIntVal);

                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // EncodeEnum gives 0xff for unknown text, which is then written as byte 255.
                case "DataEnum1":
                    Int32 iVal1 = this.EncodeEnum(devParam.name, usrInput);
                    intermediateByteArray = new byte[1];
                    intermediateByteArray[0] = Convert.ToByte(iVal1);

                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // Convert.ToDateTime parses with the current culture, then the date is stored as
                // day, month, and year minus 1900.
                case "DataDate":
                    intermediateByteArray = new byte[3];
                    DateTime tmpDate = Convert.ToDateTime(usrInput);
                    intermediateByteArray[0] = (byte)tmpDate.Day;
                    intermediateByteArray[1] = (byte)tmpDate.Month;
                    intermediateByteArray[2] = (byte)(tmpDate.Year - 1900);

                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // The float's bytes are reversed into big-endian order on a little-endian machine.
                // For example, 1.0f is written as 3F 80 00 00.
                case "DataReal":
                    Single iFltVal = Single.Parse(usrInput);
                    intermediateByteArray = new byte[4];
                    byte[] localByteArray = BitConverter.GetBytes(iFltVal);
                    intermediateByteArray[3] = localByteArray[0];
                    intermediateByteArray[2] = localByteArray[1];
                    intermediateByteArray[1] = localByteArray[2];
                    intermediateByteArray[0] = localByteArray[3];

                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // The four bytes of the int are reversed to big-endian order; for example, 258
                // becomes 00 00 01 02.
                case "DataInt":
                    int iiIntVal = Int32.Parse(usrInput);
                    intermediateByteArray = new byte[4];
                    byte[] i32localByteArray = BitConverter.GetBytes(iiIntVal);
                    Array.Reverse(i32localByteArray);

                    this.UpdateMainByteArray(ref main, i32localByteArray, position);
                    break;

                // Eight characters are packed into six bytes; see ByteArrayForPackAsciiType.
                case "PackedAc08":
                    intermediateByteArray = ByteArrayForPackAsciiType(6, 8, usrInput);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "PackedAc16":
                    intermediateByteArray = ByteArrayForPackAsciiType(12, 16, usrInput);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "PackedAc32":
                    intermediateByteArray = ByteArrayForPackAsciiType(24, 32, usrInput);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                // Plain text, one byte per character, padded with spaces to the field size.
                case "Ac06":
                    intermediateByteArray = ConvertStringToHex(usrInput, 6);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "Ac08":
                    intermediateByteArray = ConvertStringToHex(usrInput, 8);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "Ac16":
                    intermediateByteArray = ConvertStringToHex(usrInput, 16);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;

                case "Ac32":
                    intermediateByteArray = ConvertStringToHex(usrInput, 32);
                    this.UpdateMainByteArray(ref main, intermediateByteArray, position);
                    break;
            }

            intermediateByteArray = null;
            // Position always moves by the declared storage length, even when fewer bytes were
            // written.
            position = position + this.GetParameterLength(devCommandParameter);
        }

        /// <summary>
        /// Parses text in the dd/MMM/yyyy pattern with invariant-culture month names.
        /// </summary>
        public DateTime GetDateTimeFromString(string dateTime)
        {
            DateTime retDateTime = DateTime.ParseExact(dateTime, "dd/MMM/yyyy", CultureInfo.InvariantCulture);
            return (retDateTime);
        }

        /// <summary>
        /// Packs up to unpackSize characters into 6-bit codes, four characters to three bytes.
        /// Input is upper-cased, unused slots become spaces, and the shifts keep each character's
        /// low six bits. For example, "AB" with unpackSize 8 packs "AB  " into 04 28 20, and the
        /// remaining bytes hold packed spaces. Input longer than unpackSize is cut off.
        /// </summary>
        public byte[] ByteArrayForPackAsciiType(int size, int unpackSize, string userInput)
        {
            byte[] dataArr = new byte[size];

            char[] parameter = new char[42];

            char[] TempText = userInput.ToCharArray();

            int intPW = userInput.Length;

            for (int d = 0; d < unpackSize && d < intPW; d++)
                parameter[d] = TempText[d];
            long packIndx;

            for (long k = 0; k < unpackSize; k++)
            {
                parameter[k] = Char.ToUpper(parameter[k]);

                // Unfilled slots hold '\0', and they are turned into spaces before packing.
                if (parameter[k] == 0)
                {
                    parameter[k] = ' ';    //#32
                }
            }

            for (packIndx = 0; packIndx < size; packIndx += 3)
            {
                dataArr[packIndx + 0] = (byte)((parameter[(packIndx / 3) * 4 + 0] << 2) | ((parameter[(packIndx / 3) * 4 + 1] >> 4) & 0x03));
                dataArr[packIndx + 1] = (byte)((parameter[(packIndx / 3) * 4 + 1] << 4) | ((parameter[(packIndx / 3) * 4 + 2] >> 2) & 0x0f));
                dataArr[packIndx + 2] = (byte)((parameter[(packIndx / 3) * 4 + 2] << 6) | ((parameter[(packIndx / 3) * 4 + 3]) & 0x3f));
            }

            return (dataArr);
        }

        /// <summary>
        /// Copies the bytes starting at position; bytes that would fall past the end of main are
        /// silently dropped.
        /// </summary>
        private void UpdateMainByteArray(ref byte[] main, byte[] intermediateByteArray, Int32 position)
        {
            int n = position;

            foreach (byte byteVal in intermediateByteArray)
            {
                if (main.Length > n)
                    main[n] = byteVal;
                n++;
            }
        }

        /// <summary>
        /// Sum of the byte lengths of the parameters; it sizes the request payload.
        /// </summary>
        private Int32 TotalLengthOfByteArray(List<DevCmd2Param> devCommandParamList)
        {
            Int32 totLength = 0;

            Int32 paramCount = devCommandParamList.Count;

            for (Int32 paramIndex = 0; paramIndex < paramCount; paramIndex++)
                totLength += this.GetParameterLength(devCommandParamList[paramIndex]);
            return totLength;
        }

        /// <summary>
        /// Storage size in bytes for a parameter, looked up by name in DevParamsList[0]. An
        /// unlisted storage type gives 0, and an unknown name throws.
        /// </summary>
        private Int32 GetParameterLength(DevCmd2Param devCommandParameter)
        {
            DevParams devParams;
            DevParam devParam;
            int iLength = 0;

            devParams = genFDTDTMDevParams.DevParamsList[0]; 
            devParam  = devParams.DevParamList.Find(  delegate(DevParam x){return x.name.Equals(devCommandParameter.nm);});

            switch (devParam.storage)
            {
                case "DataByte1":
                    iLength = 1;
                    break;

                case "DataByte2":
                    iLength = 2;
                    break;

                case "DataByte3":
                    iLength = 3;
                    break;

                case "DataByte1MaskF8":
                case "DataByte1Mask07":
                    iLength = 1;
                    break;

                case "DataEnum1":
                    iLength = 1;
                    break;

                case "DataDate":
                    iLength = 3;
                    break;

                case "DataReal":
                    iLength = 4;
                    break;

                case "DataInt":
                    iLength = 4;
                    break;

                case "Ac06":
                    iLength = 6;
                    break;

                case "Ac08":
                    iLength = 8;
                    break;

                case "Ac16":
                    iLength = 16;
                    break;

                case "Ac32":
                    iLength = 32;
                    break;

                case "PackedAc08":
                    iLength = 6;
                    break;

                case "PackedAc16":
                    iLength = 12;
                    break;

                case "PackedAc32":
                    iLength = 24;
                    break;
            }

            return iLength;
        }

        /// <summary>
        /// Same table, but measured in hex characters (bytes × 2), because replies arrive as hex
        /// text. For example, DataReal takes 8 characters.
        /// </summary>
        private Int32 GetParameterLength(string devParamStorage)
        {
            Int32 iLength = 0;
            switch (devParamStorage)
            {
                case "DataByte1":
                    iLength = 1 * 2;
                    break;

                case "DataByte2":
                    iLength = 2 * 2;
                    break;

                case "DataByte3":
                    iLength = 3 * 2;
                    break;

                case "DataByte1MaskF8":
                case "DataByte1Mask07":
                    iLength = 1 * 2;
                    break;

                case "DataEnum1":
                    iLength = 1 * 2;
                    break;

                case "DataDate":
                    iLength = 3 * 2;
                    break;

                case "DataReal":
                    iLength = 4 * 2;
                    break;

                case "DataInt":
                    iLength = 4 * 2;
                    break;

                case "Ac06":
                    iLength = 6 * 2;
                    break;

                case "Ac08":
                    iLength = 8 * 2;
                    break;

                case "Ac16":
                    iLength = 16 * 2;
                    break;

                case "Ac32":
                    iLength = 32 * 2;
                    break;

                case "PackedAc08":
                    iLength = 6 * 2;
                    break;

                case "PackedAc16":
                    iLength = 12 * 2;
                    break;

                case "PackedAc32":
                    iLength = 24 * 2;
                    break;
            }
            return iLength;
        }

        /// <summary>
        /// Copies the name and position pairs from every ParamsWrite block of the first command
        /// entry with this number into new DevCmd2Param objects. An unknown command gives an empty
        /// list, and so a zero-length payload.
        /// </summary>
        private List<DevCmd2Param> GetWriteCommandPosition(Int32 commandNumber)
        {
            DevCmd devCommand;
            DevCommands devCommands;
            IEnumerable<DevCmd2Param> indPosition;
            List<DevCmd2Param> commandPositionList;

            commandPositionList = new List<DevCmd2Param>();

            devCommands = genFDTDTMDevParams.DevCommandsList[0];
            devCommand = devCommands.DevCmdList.Find( delegate(DevCmd x){return x.cmd.Equals(commandNumber);});
            if (devCommand != null)
            {
                foreach (ParamsWrite paramWrite in devCommand.ParamsWriteList)
                {
                    indPosition = paramWrite.DevCmd2ParamList.Select(a => new DevCmd2Param { nm = a.nm, position = a.position }).ToList();
                    commandPositionList.AddRange(indPosition);
                    indPosition = null;
                }
            }
            return commandPositionList;
        }

        /// <summary>
        /// Indexed variant with no null check: if no entry matches both number and index, the
        /// foreach throws NullReferenceException.
        /// </summary>
        private List<DevCmd2Param> GetWriteCommandPosition(Int32 commandNumber, Int32 transactionIndex)
        {
            DevCmd devCommand;
            DevCommands devCommands;
            IEnumerable<DevCmd2Param> indPosition;
            List<DevCmd2Param> commandPositionList;

            commandPositionList = new List<DevCmd2Param>();

            devCommands = genFDTDTMDevParams.DevCommandsList[0];
            devCommand = devCommands.DevCmdList.Find(x => (x.cmd.Equals(commandNumber) && x.index.Equals(transactionIndex)));
            foreach (ParamsWrite paramWrite in devCommand.ParamsWriteList)
            {
                indPosition = paramWrite.DevCmd2ParamList.Select(a => new DevCmd2Param { nm = a.nm, position = a.position }).ToList();
                commandPositionList.AddRange(indPosition);
                indPosition = null;
            }
            return commandPositionList;
        }

        /// <summary>
        /// Stops polling and locks the host data set, returning false if the lock is refused. It
        /// queues a read request for each command except 169, 170 and indexed commands, sends the
        /// head of the queue and sets the progress step. Polling restarts and the data set is
        /// unlocked in finally, before any replies arrive.
        /// </summary>
        bool GenericBO.IGenbo.Upload(List<int> commandlist)
        {
            StopPollingTimers();
            uploadRequest.Clear();
            if (!this.FdtContainer.LockDataSet(this.strSystemTag))
            {
                StartPollingTimers();
                return false;
            }
            try
            {
            
                int count = 0;

                for (count = 0; count < commandlist.Count; count++)
                {
                    if (commandlist[count].ToString().Equals("169") || commandlist[count].ToString().Equals("170"))
                        continue;
                    string strOutput = String.Empty;
                    //All commands are not having indexing property, so IsIndexingApplied is false is default, we need to add index value only for applyed commands
                    if (IsIndexingApplied(commandlist[count].ToString()))
                    {
                        strOutput = null;
                        continue;
                    }
                    else
                    {
                        strOutput = ExchangeCmd(commandlist[count].ToString());

                        System.Guid IDGuid = System.Guid.NewGuid();
                        string invokeid = IDGuid.ToString();
                        if (!cmdDictionary.ContainsKey(invokeid))
                            cmdDictionary.Add(invokeid, strOutput);
                    }
                }

                if (cmdDictionary.Count > 0)
                {
                    SendData(cmdDictionary);
                    if (cmdDictionary.Count != 0)
                        progBarIncrementer = (short)(100 / cmdDictionary.Count);
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.DownloadRequest()", ex.Message);
            }
            finally
            {
                StartPollingTimers();
                this.FdtContainer.UnlockDataSet(this.strSystemTag);
            }
            return true;
        }

        /// <summary>
        /// Finds where commands 169 and 170 sit in the list (position 0 if absent) and builds
        /// indexed requests for the other entries. Indexed commands are sent at once. After 167, a
        /// request built from the 169 entry also goes out; after 168, one from 169 when its index
        /// is 243, otherwise from 170. Of the non-indexed entries, only the first is sent, and the
        /// rest are collected in uploadRequest. None of this passes through cmdDictionary.
        /// </summary>
        bool GenericBO.IGenbo.Upload(List<DevCmd> commandlist)
        {
            uploadRequest.Clear();
            int initialIndex = 0, transacIndex = 0;
            if (!this.FdtContainer.LockDataSet(this.strSystemTag))
            {
                return false;
            }

            try
            {
                for (int count = 0; count < commandlist.Count; count++)
                {
                    if (commandlist[count].cmd.ToString().Equals("169"))
                        initialIndex = count;
                    if (commandlist[count].cmd.ToString().Equals("170"))
                        transacIndex = count;
                }
                int ct = 0;
                for (int count = 0; count < commandlist.Count; count++)
                {
                    if (count != initialIndex && count != transacIndex)
                    {
                        System.Guid IDGuid = System.Guid.NewGuid();
                        string invokeid = IDGuid.ToString();
                        string strOutput = ExchangeCmd(commandlist[count], true);

                        if (m_ListIndexingCommand.Contains(commandlist[count].cmd.ToString()))
                        {
                            CommunicationPointer.TransactionRequest(invokeid, strOutput);

                            //  Just to make sure the requests in order
                            uploadRequest.Add(strOutput);

                            if (commandlist[count].cmd.ToString().Equals("167"))
                            {
                                invokeid = System.Guid.NewGuid().ToString();
                                strOutput = ExchangeCmd(commandlist[initialIndex], false);
                                CommunicationPointer.TransactionRequest(invokeid, strOutput);
                                uploadRequest.Add(strOutput);
                            }
                            else if (commandlist[count].cmd.ToString().Equals("168"))
                            {
                                invokeid = System.Guid.NewGuid().ToString();
                                if (commandlist[count].index.Equals(243))
                                    strOutput = ExchangeCmd(commandlist[initialIndex], false);
                                else
                                    strOutput = ExchangeCmd(commandlist[transacIndex], false);
                                CommunicationPointer.TransactionRequest(invokeid, strOutput);

                                uploadRequest.Add(strOutput);
                            }
                        }
                        else if (ct == 0)
                        {
                            CommunicationPointer.TransactionRequest(invokeid, strOutput);
                            ct++;
                        }
                        else
                            uploadRequest.Add(strOutput);
                    }
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.DownloadRequest()", ex.Message);
            }
            this.FdtContainer.UnlockDataSet(this.strSystemTag);

            return true;
        }

        void GenericBO.IGenbo.GetSystemTag(out string DTMSystemtag)
        {
            DTMSystemtag = this.strSystemTag;
        }

        /// <summary>
        /// Copies parameter descriptions into the UI tables, then reinitialises only the current
        /// poObj without default values. It throws if no UI object has attached yet.
        /// </summary>
        void GenericBO.IGenbo.InitialiseUIData()
        {
            this.PrepareUIData(genFDTDTMDevParams, userInterfaceParams);
            poObj.InitialiseUIData(ref genFDTDTMDevParams, ref userInterfaceParams, false);
        }

        bool GenericBO.IGenbo.GetOnlinestatus(string systemTag)
        {
            return false;
        }

        /// <summary>
        /// For each included UI parameter, copies the description of every device parameter with
        /// the same name; with duplicate names, the last match wins.
        /// </summary>
        private void PrepareUIData(GenFDTDTMDeviceParameters fdtdtmDevParams, UserInterfaceParameters userInterfaceParams)
        {
            foreach (RequestGroups RG in userInterfaceParams.RequestGroupList)
            {
                foreach (RequestGroup RGI in RG.RequestGroupList)
                {
                    foreach (IncludedParam IG in RGI.IncludedParamList)
                    {
                        for (int i = 0; i < fdtdtmDevParams.DevParamsList[0].DevParamList.Count; i++)
                        {
                            if (IG.name == fdtdtmDevParams.DevParamsList[0].DevParamList[i].name)
                            {
                                IG.description = fdtdtmDevParams.DevParamsList[0].DevParamList[i].description;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ids run "PO0", "PO1" and so on. The cast comes before the counter moves, so a wrong
        /// object type throws first, is only logged, and leaves activexid and the counter
        /// unchanged.
        /// </summary>
        public void AddActiveX(object GenPoObj, ref string activexid)
        {
            try
            {
                ActiveXList activeX = new ActiveXList();


                activeX.PoObj = (GenericBO.IGenPO)GenPoObj;

                activexid = "PO" + activeXCount++;
                activeX.ID = activexid;
                activeXControls.Add(activeX);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.AddActiveX()", ex.Message);
            }
        }

        void GenericBO.IGenbo.Detach(string activexid)
        {
            try
            {
                this.Remove(activexid);
                this.logService.LogMessage(LogLevel.Info, "BOInterface.IGenbo.Detach()", "Remove ActiveX");
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.IGenbo.Detach()", ex.Message);
            }

        }

        /// <summary>
        /// Removes list entries whose id matches the one given to Detach.
        /// </summary>
        private void Remove(string activexid)
        {
            for (int i = 0; i < activeXControls.Count; i++)
            {
                if (activeXControls[i].ID == activexid)
                {
                    activeXControls.RemoveAt(i);
                }
            }
        }

        void GenericBO.IGenbo.Getregpath(out string regpath)
        {
            regpath = this.hkfunc.GetRegistryPath();

        }

        /// <summary>
        /// Index into activeXControls; an index out of range throws.
        /// </summary>
        private object GetDtmGenPO(int poid)
        {
            return activeXControls.ElementAt(poid).PoObj;
        }

        /// <summary>
        /// Does nothing once PrepareToRelease has dropped the host events.
        /// </summary>
        private void ErrorMessage(string msg)
        {
            if (this.DtmEvents == null)
                return;
            this.DtmEvents.OnErrorMessage(this.strSystemTag, msg);
        }

        private void EventFunctionChanged()
        {
            if (this.DtmEvents == null)
                return;
            this.DtmEvents.OnFunctionChanged(this.strSystemTag);
        }

        /// <summary>
        /// Each instance uses one channel, named "CFGDATA".
        /// </summary>
        private void makeChannel()
        {  //Creates a new channel
            this.AddChannel("CFGDATA");
        }

        private void AddChannel(string channelName)
        {
            chnlfdt.init(channelName);
        }

        void IFdtEvents.OnChildParameterChanged(string systemTag)
        {

        }

        /// <summary>
        /// Locks the local data set unless it is already locked.
        /// </summary>
        void IFdtEvents.OnLockDataSet(string systemTag, string userName)
        {
            try
            {
                if (this.DtSet.DatasetLocked())
                    return;

                this.DtSet.LockDataset();
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IFdtEvents.OnLockDataSet()", ex.Message);
            }
        }

        void IFdtEvents.OnParameterChanged(string systemTag, string parameter)
        {

        }

        bool IFdtEvents.OnUnlockDataSet(string systemTag, string userName)
        {
            return false;
        }
        void IFdtCommunicationEvents.OnAbort(string communicationReference)
        {
        }

        /// <summary>
        /// Handles the connect reply, then starts a ten-second polling timer unless the reply text
        /// contains communicationError="timeout". Each call creates a new timer object.
        /// </summary>
        void IFdtCommunicationEvents.OnConnectResponse(string invokeId, string response)
        {
            try
            {
                this.reqtyp = FDTInterfaces.BO.Generic.requesttype.connect;
                OnResponseAvailable(reqtyp, invokeId, response);
                /*Start Polling timer to poll configured param depending on user input*/

                if (!response.Contains("communicationError=\"timeout\""))
                {
                    objPollingTimer = new DispatcherTimer();
                    objPollingTimer.Interval = new TimeSpan(0, 0, 10);
                    objPollingTimer.Tick += new EventHandler(objPollingTimer_Tick);
                    objPollingTimer.Start();
                }
                this.logService.LogMessage(LogLevel.Info, "IFdtCommunicationEvents.OnConnectResponse()", response);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IFdtCommunicationEvents.OnConnectResponse()", ex.Message);
            }
        }

        /// <summary>
        /// Timer for polling command continiously to receive response after connect and to check lost of connection timings  
        /// </summary>
        void objPollingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Queues a command 0 request unless the newest queued entry already is one, so
                // polls do not pile up behind a pending command 0. It then resends the head of the
                // queue and arms a fresh five-second watchdog.
                bool isLastCmd = true;
                string request = null, invokeid = string.Empty;

                // This is a text match on the serialised request, so it depends on the template
                // writing the attribute exactly as commandNumber="0".
                if (cmdDictionary.Count > 0)
                    if (cmdDictionary.ElementAt(cmdDictionary.Count - 1).Value.Contains("commandNumber=\"0\""))
                        isLastCmd = false;

                if (isLastCmd)
                {
                    request = ExchangeCmd("0");

                    System.Guid IDGuid = System.Guid.NewGuid();
                    invokeid = IDGuid.ToString();
                    if (!cmdDictionary.ContainsKey(invokeid))
                        cmdDictionary.Add(invokeid, request);
                }

                if (cmdDictionary.Count > 0)
                {
                    invokeid = cmdDictionary.ElementAt(0).Key;
                    request = cmdDictionary[invokeid];

                    if (CommunicationPointer != null)
                    {
                        CommunicationPointer.TransactionRequest(invokeid, request);
                        DisTimerCheckForResponse = new DispatcherTimer();
                        DisTimerCheckForResponse.Interval = new TimeSpan(0, 0, 5);
                        DisTimerCheckForResponse.Tick += new EventHandler(DisTimerCheckForResponse_Tick);
                        DisTimerCheckForResponse.Start();
                        // Cleared after sending; OnCommRequestTransactionResponse sets it back to
                        // true when any transaction reply arrives.
                        bGotResponseInTime = false;
                    }

                }

            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UploadRequest()", ex.Message);
            }
        }


        /// <summary>
        /// If no transaction reply came within five seconds, it disconnects, tells the current UI
        /// object it is offline, stops polling and discards all queued requests. In either case it
        /// stops itself, so each watchdog fires once.
        /// </summary>
        void DisTimerCheckForResponse_Tick(object sender, EventArgs e)
        {
            if (!bGotResponseInTime)
            {
                Disconnect();
                poObj?.UpdateConnectionStatus(false);
                StopPollingTimers();
                cmdDictionary.Clear();
            }

            if (DisTimerCheckForResponse != null)
            {
                DisTimerCheckForResponse.Stop();
            }
        }

        /// <summary>
        /// Polling stops before the reply is processed, so no new request is queued against a
        /// closing connection.
        /// </summary>
        void IFdtCommunicationEvents.OnDisconnectResponse(string invokeId, string response)
        {
            try
            {
                StopPollingTimers();
                this.reqtyp = FDTInterfaces.BO.Generic.requesttype.disconnect;
                OnResponseAvailable(reqtyp, invokeId, response);

                this.logService.LogMessage(LogLevel.Info, "IFdtCommunicationEvents.OnDisconnectResponse()", response);
            }
            catch(Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IFdtCommunicationEvents.OnDisconnectResponse()", ex.Message);
            }
        }

        /// <summary>
        /// Routes a channel reply by request type; other types are ignored.
        /// </summary>
        public void OnResponseAvailable(FDTInterfaces.BO.Generic.requesttype reqtyp, string invokeId, string response)
        {

            switch (reqtyp)
            {
                case FDTInterfaces.BO.Generic.requesttype.connect:
                    OnCommRequestConnectResponse(invokeId, response);
                    break;
                case FDTInterfaces.BO.Generic.requesttype.disconnect:
                    OnCommRequestDisconnectResponse(invokeId, response);
                    break;
                case FDTInterfaces.BO.Generic.requesttype.transaction:
                    OnCommRequestTransactionResponse(invokeId, response);
                    break;
            }

        }

        /// <summary>
        /// The label is "Upload Request" for downloads too.
        /// </summary>
        private void UpdateProgressBar(short progress)
        {
            DtmEvents.OnProgress(strSystemTag, "Upload Request", progress, true);
        }

        /// <summary>
        /// Marks the watchdog satisfied, advances progress, removes the matching queued request and
        /// sends the next one. It parses the DataExchangeResponse into responseBuffer and
        /// commandResponseBuffer and decodes the data into parameters. When the queue is empty, it
        /// reports upload or download finished for the host request that started it.
        /// </summary>
        private void OnCommRequestTransactionResponse(string invokeId, string response)
        {
            bGotResponseInTime = true;
            
            if (cmdDictionary.Count > 0)
            {
                // Progress climbs by the step and is capped at 100; a step of 25 gives 25, 50, 75,
                // 100.
                if (prog < 100)
                    prog = (short)Math.Min(prog + progBarIncrementer, 100);

                if (cmdDictionary.ContainsKey(invokeId))
                {
                    cmdDictionary.Remove(invokeId);
                    SendData(cmdDictionary);
                    // Both finished events are raised with the reply's invoke id, whichever
                    // direction the request went.
                    this.DtmEvents.OnUploadFinished(invokeId, true);
                    this.DtmEvents.OnDownloadFinished(invokeId, true);
                }


                if (uploadRequest.Count == 0)
                {
                    this.DtmEvents.OnUploadFinished(uploadInvokeID, true);
                }

                UpdateProgressBar(prog);
            }
            else
            {
                prog = 0;
                this.prog = this.progBarIncrementer = 0;
                UpdateProgressBar(prog);
            }

            
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(response);

            XmlElement root = doc.DocumentElement;
            XmlNodeList nl = root.GetElementsByTagName("DataExchangeResponse");
            // Expects this layout: the first child holds byteArray, its next sibling holds
            // deviceStatus, and that sibling's first child holds value. A missing node throws
            // here, and OnTransactionResponse logs the exception.
            XmlNode node = nl.Item(0);

            if (node != null)
            {
                commandnumber = node.Attributes["commandNumber"].Value;

                XmlNode childNode = node.FirstChild;

                communicationData = childNode.Attributes["byteArray"].Value;

                XmlNode sibNode = childNode.NextSibling;

                deviceStatus = sibNode.Attributes["deviceStatus"].Value;

                XmlNode childNode1 = sibNode.FirstChild;

                commandResponse = childNode1.Attributes["value"].Value;

                responseBuffer.CommunicationData = this.communicationData;
                responseBuffer.DeviceStatus = this.deviceStatus;
                responseBuffer.CommandResponse = this.commandResponse;


                if (commandResponseBuffer.ContainsKey(commandnumber))
                    commandResponseBuffer.Remove(commandnumber);

                commandResponseBuffer.Add(commandnumber, responseBuffer);

                // A reply with an empty byteArray is stored but not decoded.
                if (communicationData.Length != 0)
                    this.ExtractData(commandnumber, communicationData);
            }
            

            if (cmdDictionary.Count <= 0)
            {
                prog = 0;
                UpdateProgressBar(prog);

                // strRequestType is set by DownloadRequest or UploadRequest and cleared after one
                // report, so only the first emptying of the queue reports to the host.
                if (strRequestType != null && strRequestType.Equals("UploadFromDevice"))
                    this.DtmEvents.OnUploadFinished(this.ReqTypeInvokeID, true);
                else if (strRequestType != null && strRequestType.Equals("DownloadToDevice"))
                    this.DtmEvents.OnDownloadFinished(this.ReqTypeInvokeID, true);
                strRequestType = string.Empty;
                ReqTypeInvokeID = string.Empty;
            }
        }

        /// <summary>
        /// A reply that arrives after release began is processed and then reported offline. A
        /// successful reply goes online and stores communicationReference for every later request.
        /// A failed reply passes the text from OnConnectDone to the host as an error and reports
        /// offline.
        /// </summary>
        public bool OnCommRequestConnectResponse(string invokeId, string response)
        {
            if (this.DevCmdState == DeviceCmdDTMState.preparedtorelease)
            {
                this.OnConnectDone(response, ref this.strcomid);
                this.DevCmdState = DeviceCmdDTMState.nocommunication;
                this.OnOnlineStateChanged(false);
                this.bConnected = false;
                return false;
            }

            else if (this.OnConnectDone(response, ref this.strcomid))
            {
                this.DevCmdState = DeviceCmdDTMState.online;
                this.OnOnlineStateChanged(true);
                /*Taking Response xml for Rtreieving Communication id*/

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(response);

                XmlElement root = doc.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("ConnectResponse");
                XmlNode node = nl.Item(0);

                communicationReference = node.Attributes["communicationReference"].Value; // Here Communicaton ID Stored

                this.bConnected = true;
                return true;
            }
            else
            {
                this.ErrorMessage(strcomid);
                this.DevCmdState = DeviceCmdDTMState.nocommunication;
                this.OnOnlineStateChanged(false);
                return false;
            }

        }


        /// <summary>
        /// Builds a request from another template and sends it immediately under the given invoke
        /// id, bypassing cmdDictionary.
        /// </summary>
        private void ReadData(string invokeid)
        {
            string strLoad = hkfunc.ReadTemplatePath();
            strLoad += "FDTHARTCommunicationInstance1.xml";
            XmlDocument XmlLoad = new XmlDocument();
            XmlLoad.Load(strLoad);
            try
            {
                XmlElement root = XmlLoad.DocumentElement;
                XmlNodeList nl = root.GetElementsByTagName("DataExchangeRequest");
                XmlNode node = nl.Item(0);
                node.Attributes["communicationReference"].Value = this.communicationReference; // Here Communicaton ID Stored
                string strOutput = XmlLoad.InnerXml; 
                CommunicationPointer.TransactionRequest(invokeid, strOutput);

                
            }

            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.ReadData()", ex.Message);
            }

        }

        /// <summary>
        /// Returns Prt's verdict on the data-exchange request.
        /// </summary>
        public bool OnDataExchangeRequest(string invokeId, string response)
        {
            if (!Prt.DataExchangeRequest(response))
                return false;
            else
                return true;
        }

        /// <summary>
        /// DisconnectDone returns true whatever Prt reports, so this branch is always taken. A
        /// disconnect that is part of a release keeps preparedtorelease, and any other disconnect
        /// goes offline.
        /// </summary>
        public bool OnCommRequestDisconnectResponse(string invokeId, string response)
        {
            if (DisconnectDone(response))
            {
                if (this.DevCmdState != DeviceCmdDTMState.preparedtorelease)
                {
                    this.DevCmdState = DeviceCmdDTMState.offline;
                }
                
                this.OnOnlineStateChanged(false);
                this.bConnected = false;
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Returns Prt.Connectdone's result. comidntr receives text from Prt, which is used as the
        /// error message when the connect fails.
        /// </summary>
        public bool OnConnectDone(string response, ref string comidntr)
        {
            if (!Prt.Connectdone(response, ref comidntr))
                return false;
            else
                return true;

        }

        public bool DisconnectDone(string response)
        {

            Prt.Disconnectdone(response);
                return true;


        }

        void IFdtCommunicationEvents.OnTransactionResponse(string invokeId, string response)
        {
            try
            {

                this.OnResponseAvailable(FDTInterfaces.BO.Generic.requesttype.transaction, invokeId, response);

                this.logService.LogMessage(LogLevel.Info, "IFdtCommunicationEvents.OnTransactionResponse()", response);
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IFdtCommunicationEvents.OnTransactionResponse()", ex.Message);
            }
        }


        /// <summary>
        /// Returns the whole documentation file named by hkfunc. Errors and the destroyed state
        /// give an empty string.
        /// </summary>
        string IDtmDocumentation.GetDocumentation(string functionCall)
        {
            string documentation = "";

            try
            {
                if (this.dtmState == DTMState.destroyed)
                    return "";

                string strDocument = hkfunc.OnDTMBOGetDocumentation();
                StreamReader sReader = new StreamReader(strDocument);

                documentation = sReader.ReadToEnd();

                this.logService.LogMessage(LogLevel.Info, "IDtmDocumentation.GetDocumentation()", "DTM GetDocumentation");

                sReader.Close();
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "IDtmDocumentation.GetDocumentation()", ex.Message);
            }

            return documentation;
        }




        public bool CancelAction(string invokeId)
        {
            return true;
        }

        /// <summary>
        /// Stops both timers. Only the most recently created watchdog is reachable through the
        /// field.
        /// </summary>
        public void StopPollingTimers()
        {
            if (objPollingTimer != null)
                objPollingTimer.Stop();

            if (DisTimerCheckForResponse != null)
                DisTimerCheckForResponse.Stop();
        }

        /// <summary>
        /// Restarts only the polling timer; the watchdog is rearmed by the next polling tick.
        /// </summary>
        public void StartPollingTimers()
        {
            if (objPollingTimer != null)
                objPollingTimer.Start();
        }

        /// <summary>
        /// Same flow as the integer-list Download: encode, queue, send the head of the queue, set
        /// the progress step, then restart polling.
        /// </summary>
        private bool DownloadAllToDevice(List<Int32> commandlist)
        {
            try
            {
                StopPollingTimers();
                int cmdLen = commandlist.Count;
                for (int i = 0; i < cmdLen; i++)
                {
                    SendRequestToDevice(commandlist[i]);
                }
                if (cmdDictionary.Count > 0)
                {
                    SendData(cmdDictionary);
                    if (cmdDictionary.Count != 0)
                        progBarIncrementer = (short)(100 / cmdDictionary.Count);
                }
             }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.DownloadAllToDevice()", ex.Message);
            }
            finally
            {
                StartPollingTimers();
            }
            return true;
        }

        /// <summary>
        /// Host-triggered download. It records the request type and invoke id so the reply handler
        /// can raise OnDownloadFinished when the queue empties. The DownloadToDevice list is read
        /// from the command file, for example "3, 4,7" becomes 3, 4, 7, since Convert.ToInt32
        /// tolerates surrounding spaces. An empty list queues nothing, and no finished event
        /// follows.
        /// </summary>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            this.strRequestType = "DownloadToDevice";
            this.ReqTypeInvokeID = invokeId;
            List<Int32> devcmdMap = new List<Int32>();
            string CommandList = string.Empty;
            string devPath = this.hkfunc.OnDTMBOGetDevCmdParam();
            XmlDocument nodeXml = new XmlDocument();
            nodeXml.Load(devPath);
            CommandList = nodeXml.SelectSingleNode("/GenFDTDTMDeviceParameters/DevCommands/CommandsList/DownloadToDevice").InnerText;
            if (CommandList != string.Empty)
            {
                string[] cmdArr = CommandList.Split(',');
                foreach (string s in cmdArr)
                {
                   devcmdMap.Add(Convert.ToInt32(s));
                }
                DownloadAllToDevice(devcmdMap);
            }
            return true;
        }
        
        /// <summary>
        /// Like the integer-list Upload, except that commands 169 and 170 are not skipped here.
        /// </summary>
        private bool UploadAlltoComputer(List<Int32> commandlist)
        {
            StopPollingTimers();
            uploadRequest.Clear();
            if (!this.FdtContainer.LockDataSet(this.strSystemTag))
            {
                StartPollingTimers();
                return false;
            }
            try
            {
                int count = 0;

                for (count = 0; count < commandlist.Count; count++)
                {
                    string strOutput = String.Empty;
                    //All commands are not having indexing property, so IsIndexingApplied is false is default, we need to add index value only for applyed commands
                    if (IsIndexingApplied(commandlist[count].ToString()))
                    {
                        strOutput = null;
                        continue;
                    }
                    else
                    {
                        strOutput = ExchangeCmd(commandlist[count].ToString());

                        System.Guid IDGuid = System.Guid.NewGuid();
                        string invokeid = IDGuid.ToString();
                        if (!cmdDictionary.ContainsKey(invokeid))
                            cmdDictionary.Add(invokeid, strOutput);
                    }
                    
                }
                if (cmdDictionary.Count > 0)
                {
                    SendData(cmdDictionary);
                    progBarIncrementer = (short)(100 / cmdDictionary.Count);
                }
              

            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UploadRequest()", ex.Message);
            }
            finally
            {
                StartPollingTimers();
                this.FdtContainer.UnlockDataSet(this.strSystemTag);
            }
            return true;
        }


        /// <summary>
        /// Queues the UploadFromDevice list through UploadAlltoComputer. It then walks every
        /// command in DevCommandsList, sending the first read directly under the host invoke id and
        /// collecting the rest in uploadRequest. Finally it unlocks and reports OnUploadFinished
        /// immediately, before any replies arrive. A local prog goes 50 for the first command, then
        /// 100.
        /// </summary>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            StopPollingTimers();

            this.strRequestType = "UploadFromDevice";
            this.ReqTypeInvokeID = invokeId;
            List<Int32> devcmdMap = new List<Int32>();
            string CommandList = string.Empty;
            XmlDocument nodeXml = new XmlDocument();
            string devPath = this.hkfunc.OnDTMBOGetDevCmdParam();
            nodeXml.Load(devPath);
            CommandList = nodeXml.SelectSingleNode("/GenFDTDTMDeviceParameters/DevCommands/CommandsList/UploadFromDevice").InnerText;
            if (CommandList != string.Empty)
            {
                string[] cmdArr = CommandList.Split(',');
                foreach (string s in cmdArr)
                {
                    devcmdMap.Add(Convert.ToInt32(s));
                }
                UploadAlltoComputer(devcmdMap);
            }

            uploadRequest.Clear();
            uploadInvokeID = invokeId;

            if (!this.FdtContainer.LockDataSet(this.strSystemTag))
            {
                return false;
            }

            try
            {
                short prog = 5;
                int count = 0;

                foreach (DevCommands lDevCommands in genFDTDTMDevParams.DevCommandsList)
                {
                    foreach (DevCmd lDevCmd in lDevCommands.DevCmdList)
                    {
                        parameterPath = this.ExchangeCmd(lDevCmd.cmd.ToString());

                        if (count == 0)
                        {
                            CommunicationPointer.TransactionRequest(invokeId, parameterPath);
                            count++;
                        }
                        else
                        {
                            uploadRequest.Add(parameterPath);
                        }

                        prog = (short)Math.Min(prog * 10, 100);
                        DtmEvents.OnProgress(strSystemTag, "Upload Request", prog, true);
                    }
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "BOInterface.UploadRequest()", ex.Message);
            }
            this.FdtContainer.UnlockDataSet(this.strSystemTag);

            DtmEvents.OnUploadFinished(invokeId, true);
            
            return true;
        }

        /// <summary>
        /// Builds a read request with no data bytes from the HART template, filling only
        /// commandNumber and communicationReference.
        /// </summary>
        private string ExchangeCmd(string commandnumber)
        {
            string strOutput = "";

            string strLoad = hkfunc.ReadTemplatePath();
            strLoad += "\\HartDataExchangeRequestTemplate.xml";

            XmlDocument XmlLoad = new XmlDocument();
            XmlLoad.Load(strLoad);


            XmlElement root = XmlLoad.DocumentElement;
            XmlNodeList nl = root.GetElementsByTagName("DataExchangeRequest");
            XmlNode node = nl.Item(0);

            node.Attributes["commandNumber"].Value = commandnumber;
            node.Attributes["communicationReference"].Value = this.CommunicationReference; // Here Communicaton ID Stored

            strOutput = XmlLoad.InnerXml;

            return strOutput;
        }

        /// <summary>
        /// When indexed, the index is written as hex of at least two digits; for example, 10
        /// becomes "0A" and 300 becomes "12C".
        /// </summary>
        private string ExchangeCmd(DevCmd devCommand, bool isIndexed)
        {
            string strOutput = "";

            string strLoad = hkfunc.ReadTemplatePath();
            strLoad += "\\HartDataExchangeRequestTemplate.xml";

            XmlDocument XmlLoad = new XmlDocument();
            XmlLoad.Load(strLoad);


            XmlElement root = XmlLoad.DocumentElement;
            XmlNodeList nl = root.GetElementsByTagName("DataExchangeRequest");
            XmlNode node = nl.Item(0);

            node.Attributes["commandNumber"].Value = devCommand.cmd.ToString();
            node.Attributes["communicationReference"].Value = this.CommunicationReference; // Here Communicaton ID Stored

            if (isIndexed)
            //Indexing is applied
            {
                node.ChildNodes[0].Attributes["byteArray"].Value = devCommand.index.ToString("X").PadLeft(2, '0');
            }

            strOutput = XmlLoad.InnerXml;
            i++;
            return strOutput;
        }

        public bool IsIndexingApplied(string command)
        {
            if (m_ListIndexingCommand.Contains(command))
            {
                return true;
            }
            else
            {
                return false;
            }
       
        }

        /// <summary>
        /// The first two hex characters of the reply data are the index; for example, "0A..." gives
        /// 10. Data shorter than two characters throws.
        /// </summary>
        public Int32 GetIndex(string data)
        {
            Int32 commandIndex = 0;
            string index = data.Substring(0, 2);
            commandIndex = (Int32)uint.Parse(index, System.Globalization.NumberStyles.HexNumber);
            return commandIndex;
        }

        /// <summary>
        /// Turns each pair of hex digits into a character, so "414243" gives "ABC". An odd length
        /// throws at the last pair, and the catch returns an empty string, discarding what was
        /// already converted.
        /// </summary>
        public static string ConvertHex(String hexString)
        {
            try
            {
                string ascii = string.Empty;

                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = hexString.Substring(i, 2);
                    uint decval = System.Convert.ToUInt32(hs, 16);
                    char character = System.Convert.ToChar(decval);
                    ascii += character;
                }

                return ascii;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            return string.Empty;
        }

        /// <summary>
        /// Stores each character's low byte, then pads with spaces to size; for example, "AB" with
        /// size 6 gives 41 42 20 20 20 20. Longer input throws at index size, and the catch returns
        /// the first size bytes.
        /// </summary>
        public static byte[] ConvertStringToHex(string dataString, int size)
        {
            Byte[] bArray = new byte[size];
            int j;
            try
            {
                for (j = 0; j < dataString.Length; j++)
                    bArray[j] = (Byte)Convert.ToChar(dataString.Substring(j, 1));
                for (; j < size; j++)
                    bArray[j] = (Byte)' ';
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            return bArray;
        }

        #region Conversion methods
        /// <summary>
        /// Maps a numeric code to display text for the three listed parameters. Any other parameter
        /// or code gives null.
        /// </summary>
        private string DecodeEnum(string paramName, string enumValue)
        {
            String tmpString = null;

            switch (paramName)
            {
                case "PV_UNITS":
                case "PV_UNITS_CODE":
                    switch (enumValue)
                    {
                        case "47":
                            tmpString = "in";
                            break;
                        case "48":
                            tmpString = "cm";
                            break;
                    }
                    break;

                case "TV_UNITS_CODE":
                    switch (enumValue)
                    {
                        case "32":
                            tmpString = "degC";
                            break;
                        case "33":
                            tmpString = "degF";
                            break;
                    }

                    break;

                case "LOOP_CURRENT_MODE":
                    switch (enumValue)
                    {
                        case "0":
                            tmpString = "Disabled";
                            break;
                        case "1":
                            tmpString = "Enabled";
                            break;
                    }
                    break;
            }

            return tmpString;
        }

        /// <summary>
        /// Inverse of DecodeEnum. An unknown parameter or text gives 0xff; for example, "mm"
        /// encodes as 255.
        /// </summary>
        private int EncodeEnum(string paramName, string enumString)
        {
            int encoded = 0xff;

            switch (paramName)
            {
                case "PV_UNITS":
                case "PV_UNITS_CODE":
                    switch (enumString)
                    {
                        case "in":
                            encoded = 47;
                            break;
                        case "cm":
                            encoded = 48;
                            break;
                    }
                    break;

                case "TV_UNITS_CODE":
                    switch (enumString)
                    {
                        case "degC":
                            encoded = 32;
                            break;
                        case "degF":
                            encoded = 33;
                            break;
                    }
                    break;

                case "LOOP_CURRENT_MODE":
                    switch (enumString)
                    {
                        case "Disabled":
                            encoded = 0;
                            break;
                        case "Enabled":
                            encoded = 1;
                            break;
                    }
                    break;
            }

            return encoded;
        }

        /// <summary>
        /// Loads the first table of the label dictionary and sorts it by ID, which DataView.Find in
        /// GetTextString requires.
        /// </summary>
        public void ReadLabelDictionary()
        {
            XmlReader reader = null;
            string LabelDictPath = string.Empty;
            LabelDictPath = hkfunc.GetFdtDtmLanguageStringsPath() + "\\LabelDictionary.xml";
            reader = XmlReader.Create(LabelDictPath);

            DataSet ds = new DataSet();
            ds.ReadXml(reader);

            mDataView = new DataView(ds.Tables[0]);
            mDataView.Sort = "ID";
        }

        /// <summary>
        /// Find searches the ID sort key; a missing label gives an empty string.
        /// </summary>
        public string GetTextString(string labelId)
        {
            string Data = string.Empty;
            int index = mDataView.Find(labelId);
            if (index >= 0)
                Data = mDataView[index]["TEXT"].ToString(); //one index cant hold more than one data column cells
            return Data;
        }

        #endregion
        /// <summary>
        /// Decodes a reply's hex data into parameter values. An indexed command selects the entry
        /// whose index equals the first data byte. The entry's read then write parameters give the
        /// field order, and each field's hex length slices the string in turn. Values go into
        /// DevParam.value and, by name, into the UI parameters. Attached UI objects are then told
        /// to refresh, except for an unindexed command 0.
        /// </summary>
        private void ExtractData(string commandNumber, string communicationdata)
        {
            Dictionary<string, string> keyDictionary;
            DevCmd devCommand;
            DevCommands devCommands;
            IEnumerable<DevCmd2Param> indPosition;
            bool isIndexed;
            keyDictionary = new Dictionary<string, string>();
            List<DevCmd2Param> listCommandPosition = new List<DevCmd2Param>();
            int nCommandNumber = Int32.Parse(commandNumber);
            isIndexed = false;
            int indexCommand = 0;
            devCommands = genFDTDTMDevParams.DevCommandsList[0];
            if (this.IsIndexingApplied(commandNumber))
            {
                isIndexed = true;
                indexCommand = this.GetIndex(communicationdata);
                devCommand = devCommands.DevCmdList.Find(x => (x.cmd.Equals(nCommandNumber) && x.index == indexCommand));
            }
            else
            {
                isIndexed = false;
                devCommand = devCommands.DevCmdList.Find(x => x.cmd.Equals(nCommandNumber));
            }
            // A missing command entry leaves devCommand null, and this loop throws.
            foreach (ParamsRead paramRead in devCommand.ParamsReadList)
            {
                indPosition = paramRead.DevCmd2ParamList.Select(a => new DevCmd2Param { nm = a.nm, position = a.position }).ToList();
                listCommandPosition.AddRange(indPosition);
                indPosition = null;
            }
            foreach (ParamsWrite paramRead in devCommand.ParamsWriteList)
            {
                indPosition = paramRead.DevCmd2ParamList.Select(a => new DevCmd2Param { nm = a.nm, position = a.position }).ToList();
                listCommandPosition.AddRange(indPosition);
                indPosition = null;
            }
            int index = 0;
            int length = 0;
            int totlength = listCommandPosition.Count;
            string strData = string.Empty;
            DevParams devParams;
            DevParam devParam;
            for (int paramIndex = 0; paramIndex < totlength; paramIndex++)
            {
                devParams = genFDTDTMDevParams.DevParamsList[0];
                devParam = devParams.DevParamList.Find(x => x.name.Equals(listCommandPosition[paramIndex].nm));
                length = GetParameterLength(devParam.storage);
                strData = communicationdata.Substring(index, length);
                index = index + length;

                switch (devParam.storage)
                {
                    case "DataByte1":
                    case "DataByte2":
                    case "DataByte3":
                    case "DataInt":
                        // Hex is parsed as an unsigned number; for example, DataInt "00000102"
                        // gives "258".
                        devParam.value = UInt32.Parse(strData, System.Globalization.NumberStyles.HexNumber).ToString();
                        break;

                    case "DataByte1MaskF8":
                        // Keeps the top five bits and shifts them down; for example, 0xA8 gives
                        // (0xA8 & 0xF8) / 8 = 21.
                        devParam.value = ((Convert.ToByte(strData, 16) & 0xF8) / 8).ToString();
                        break;

                    case "DataEnum1":
                        devParam.value = DecodeEnum(devParam.name, UInt32.Parse(strData, System.Globalization.NumberStyles.HexNumber).ToString());
                        break;

                    case "DataReal":
                        // The hex text is parsed as a big-endian integer, then its bits are read
                        // back as a float on the same machine, so "3F800000" gives 1.
                        UInt32 uiFloatValue = UInt32.Parse(strData, System.Globalization.NumberStyles.AllowHexSpecifier);
                        byte[] byteArray = BitConverter.GetBytes(uiFloatValue);
                        devParam.value = BitConverter.ToSingle(byteArray, 0).ToString();
                        break;

                    case "PackedAc08":
                        devParam.value = (UnPackAsciiData(6, 8, strData)).Trim();
                        break;

                    case "PackedAc16":
                        devParam.value = (UnPackAsciiData(12, 16, strData)).Trim();
                        break;

                    case "PackedAc32":
                        devParam.value = (UnPackAsciiData(24, 32, strData)).Trim();
                        break;

                    case "Ac06":
                    case "Ac08":
                    case "Ac16":
                    case "Ac32":
                        devParam.value = ConvertHex(strData).Trim();
                        break;

                    // The bytes are day, month, and year minus 1900. Day 0 and month 0 become 1, a
                    // year byte of 0 becomes 1985, and a year below 1985 gains 100, so a byte of 5
                    // gives 2005. Out-of-range values store null.
                    case "DataDate":
                        String strDay = strData.Substring(0, 2);
                        int iDay = Int32.Parse(strDay, System.Globalization.NumberStyles.HexNumber);
                        if (iDay <= 0)
                            iDay = 1;
                        String strMonth = strData.Substring(2, 2);
                        int iMonth = Int32.Parse(strMonth, System.Globalization.NumberStyles.HexNumber);
                        if (iMonth <= 0)
                            iMonth = 1;
                        String strYear = strData.Substring(4, 2);
                        int iYear = Int32.Parse(strYear, System.Globalization.NumberStyles.HexNumber) + 1900;
                        if (iYear <= 1900)
                            iYear = 1985;
                        if (iYear < 1985)
                            iYear = iYear + 100;
                        if (iYear <= 2155 && iMonth <= 12 && iDay <= 31)
                        {
                            DateTime tmpDate = new DateTime(iYear, iMonth, iDay);
                            devParam.value = tmpDate.ToString("dd/MMM/yyyy");
                        }
                        else
                            devParam.value = null;
                        break;

                    // Any storage type without a case throws, abandoning the rest of the reply. An
                    // empty storage string has zero length and is skipped.
                    default:
                        throw new Exception("Invalid Storage Type in DevParam");
                    case "":
                        break;
                }

                // If a name appears twice in the layout, the first decoded value is the one
                // applied to the UI.
                if (!keyDictionary.ContainsKey(listCommandPosition[paramIndex].nm))
                    keyDictionary.Add(listCommandPosition[paramIndex].nm, devParam.value);
            }
            listCommandPosition.Clear();

            foreach (KeyValuePair<string, string> entry in keyDictionary)
            {
                SetValueForIncludeParam(entry.Key, entry.Value);
            }

            if (activeXControls.Count() != 0)
            {
                for (int i = 0; i < this.activeXControls.Count(); i++)
                {

                    GenericBO.IGenPO genPO = (GenericBO.IGenPO)GetDtmGenPO(i);

                    if (isIndexed == true)
                    {
                        genPO.UpdateUI(nCommandNumber, indexCommand);
                    }
                    else
                    {
                        if (nCommandNumber != 0)
                            genPO.UpdateUI(nCommandNumber);
                    }
                }
            }

            
        }

        /// <summary>
        /// Searches only the first RequestGroups entry. Every included parameter with this name in
        /// its groups gets the value.
        /// </summary>
        private void SetValueForIncludeParam(string paramName, string paramValue)
        {
            RequestGroups requestGroup;
            requestGroup = userInterfaceParams.RequestGroupList[0];
            foreach (var requestGr in requestGroup.RequestGroupList)
            {
                var includesParams = requestGr.IncludedParamList.Where(includeparam => includeparam.name.Equals(paramName)).ToList();
                includesParams.ForEach(p => p.value = paramValue);
            }
        }

        /// <summary>
        /// Copies the current device value of every parameter with a matching name into the
        /// included UI parameters.
        /// </summary>
        private void ExtractUserInterfaceData(string commandNumber, string userinterfacename)
        {
            foreach (RequestGroups RG in userInterfaceParams.RequestGroupList)
            {

                foreach (RequestGroup RGI in RG.RequestGroupList)
                {

                    foreach (IncludedParam IG in RGI.IncludedParamList)
                    {
                        for (int i = 0; i < genFDTDTMDevParams.DevParamsList[0].DevParamList.Count; i++)
                        {
                            if (IG.name == genFDTDTMDevParams.DevParamsList[0].DevParamList[i].name)
                            {
                                IG.value = genFDTDTMDevParams.DevParamsList[0].DevParamList[i].value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of ByteArrayForPackAsciiType: it splits each three bytes into four 6-bit codes
        /// and sets bit 0x40 on codes below 0x20. For example, 04 28 20 gives code 1, which becomes
        /// 0x41 'A', then 'B', then spaces.
        /// </summary>
        private string UnPackAsciiData(int packsize, int unpacksize, string data)
        {
            byte[] dataArr = StringToByteArray(data);
            byte[] unpackedArr = new byte[unpacksize];

            long packIndex = 0;
            long unpackIndex = 0;

            for (packIndex = unpackIndex = 0; packIndex < packsize; packIndex += 3)
            {
                unpackedArr[unpackIndex] = (byte)((dataArr[packIndex] >> 2) & 0x3f);

                if (unpackedArr[unpackIndex] < 0x20)
                {
                    unpackedArr[unpackIndex] |= 0x40;
                }

                unpackIndex++;

                unpackedArr[unpackIndex] = (byte)(((dataArr[packIndex] << 4) & 0x30) | ((dataArr[(packIndex) + 1] >> 4) & 0x0f));

                if (unpackedArr[unpackIndex] < 0x20)
                {
                    unpackedArr[unpackIndex] |= 0x40;
                }

                unpackIndex++;

                unpackedArr[unpackIndex] = (byte)(((dataArr[(packIndex) + 1] << 2) & 0x3c) | ((dataArr[(packIndex) + 2] >> 6) & 0x03));

                if (unpackedArr[unpackIndex] < 0x20)
                {
                    unpackedArr[unpackIndex] |= 0x40;
                }

                unpackIndex++;

                unpackedArr[unpackIndex] = (byte)((dataArr[(packIndex) + 2]) & 0x3f);

                if (unpackedArr[unpackIndex] < 0x20)
                {
                    unpackedArr[unpackIndex] |= 0x40;
                }

                unpackIndex++;
            }

            return System.Text.Encoding.ASCII.GetString(unpackedArr);
        }

        /// <summary>
        /// Takes every even index and parses two hex digits, so "0A1B" gives 0A 1B. An odd length
        /// throws at the last pair.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Gathers the names of parameters used by any read or write block, then maps each name to
        /// the description of the first device parameter that has it. Names already mapped are
        /// skipped.
        /// </summary>
        private void ExtractToolTipInformation()
        {
            Dictionary<string, string> objDictionary = new Dictionary<string, string>();

            List<string> listStrings = new List<string>();

            foreach (DevCommands lDevCommands in genFDTDTMDevParams.DevCommandsList)
            {
                foreach (DevCmd lDevCmd in lDevCommands.DevCmdList)
                {
                    foreach (ParamsRead lParamsRead in lDevCmd.ParamsReadList)
                    {
                        foreach (DevCmd2Param lDevCmd2Param in lParamsRead.DevCmd2ParamList)
                        {
                            listStrings.Add(lDevCmd2Param.nm);
                        }
                    }
                    foreach (ParamsWrite lParamsWrite in lDevCmd.ParamsWriteList)
                    {
                        foreach (DevCmd2Param lDevCmd2Param in lParamsWrite.DevCmd2ParamList)
                        {
                            listStrings.Add(lDevCmd2Param.nm);
                        }
                    }
                }
            }

            for (int i = 0; i < listStrings.Count(); i++)
            {
                foreach (DevParams lDevParams in genFDTDTMDevParams.DevParamsList)
                {
                    foreach (DevParam lDevParam in lDevParams.DevParamList)
                    {
                        if (listStrings[i] == lDevParam.name && !objDictionary.ContainsKey(listStrings[i]))
                        {
                            objDictionary.Add(listStrings[i], lDevParam.description);
                            break;
                        }
                    }
                }
            }
        }

    }
}
