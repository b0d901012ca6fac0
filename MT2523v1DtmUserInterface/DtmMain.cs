/*
 * Hosts a COM-visible ActiveX user control that shows one of three screens (Overview,
 * Configuration, Device Information) in applicationArea, picked from the navigation tree or the
 * toolbar. It forwards the read and write command lists of those screens to the device object
 * obtained in Init. The constructor builds the tree nodes, creates one menu control per node and
 * routes each menu timer's Tick to Timer_Tick. Init then attaches the device object, and
 * InitialiseUIData shows screen 0. Showing a screen records its commands in applicationList, so
 * UpdateUI can later refresh every screen that uses a returned command. Connection changes switch
 * buttons, menu visibility and the polling timers through bOnline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using Jigfdt.Fdt100;
using FdtXmler;
using FdtXmler.Communication;
using GenericBO;

using CallBacks;
using Logger;

namespace DtmUserInterface
{
    /// <summary>
    /// Describes Devices
    /// </summary>
    [Guid("24A87F61-9D3A-419C-A0BE-DB57759DCC26"), ComVisible(true), ProgId("MT2523v1DtmUserInterface.DtmMain")]
    public partial class DtmMain : UserControl, IDtmActiveXControl, IDtmApplication, IFdtActiveX, IGenPO, IDtmMainFormCommunicationInterface
    {
        /// <summary>
        /// System Tag
        /// </summary>
        private string SystemTag = "SystemTag";

        /// <summary>
        /// Command numbers which need the indexed device command upload
        /// </summary>
        public List<string> m_ListIndexingCommandDtmMain = new List<string>();

        #region Constants

        /// <summary>
        /// UI screen Name
        /// </summary>
        private const string strFormName = "Main Form";

        #endregion

        #region Attributes

        #region DTM Attributes

        #region DataService Specific

        /// <summary>
        /// User Interface Parameters
        /// </summary>
        private UserInterfaceParameters userInterfaceParams;

        /// <summary>
        /// DTM parameters provided by DataService
        /// </summary>
        private GenFDTDTMDeviceParameters fdtdtmDeviceParams;

        /// <summary>
        /// Log Service
        /// </summary>
        private LogService logService = new LogService();

        #endregion

        #region ExtensionFramework Specific

        /// <summary>
        /// Determines whether to load values from xmlfile or from frame work
        /// </summary>
        private bool loadDefaultValues;

        /// <summary>
        /// Provides access to all the callbacks from extensionframework
        /// </summary>
        public Hookfunction hkfunc;

        #endregion

        #region Local Members

        /// <summary>
        /// Overview menu
        /// </summary>
        private UserInterface.COverviewMenu cOverviewMenu;

        /// <summary>
        /// Configuration menu
        /// </summary>
        private UserInterface.CConfigurationMenu cConfigurationMenu;

        /// <summary>
        /// Device Information menu
        /// </summary>
        private UserInterface.CDeviceInformationMenu cDeviceInformationMenu;

        /// <summary>
        /// invotaion id from ExtensionFramework
        /// </summary>
        private string strInvokeId;

        /// <summary>
        /// Filled by the device object's Attach call in Init and handed back to Detach when the
        /// control is released or closed.
        /// </summary>
        private string activexid;

        /// <summary>
        /// Container object returned by Attach. PrepareToRelease and CloseActiveXControlRequest
        /// cast it to IFdtContainer and then IDtmEvents to report the closed application.
        /// </summary>
        private object objcontainer;

        /// <summary>
        /// parameters
        /// </summary>
        private List<object> param;
        /// <summary>
        /// device object 
        /// </summary>
        private IGenbo genBOObject;

        /// <summary>
        /// command list which needs refresh
        /// </summary>
        private List<int> commandList;

        /// <summary>
        /// write command list which needs refresh
        /// </summary>
        private List<int> writeCommandList;

        /// <summary>
        /// Device commands of the selected screen. GetDevCommandList refills it, and it is uploaded
        /// only when a polled command number appears in m_ListIndexingCommandDtmMain.
        /// </summary>
        private List<DevCmd> readDevCommandList;

        /// <summary>
        /// application list contains information about the commandNumbers associated with each form
        /// </summary>
        private List<ApplicationInformation> applicationList;

        /// <summary>
        /// application list for writing to device 
        /// </summary>
        private List<ApplicationCommandInformation> applicationListForWritingToDevice;

        /// <summary>
        /// directory for images
        /// </summary>
        private StringBuilder imageDir;

        /// <summary>
        /// image 
        /// </summary>
        private Image image;

        /// <summary>
        /// overview menu 
        /// </summary>
        private TreeNode overviewMenu;

        /// <summary>
        /// configure menu 
        /// </summary>
        private TreeNode configurationMenu;

        /// <summary>
        /// device information menu 
        /// </summary>
        private TreeNode deviceInfoMenu;

        /// <summary>
        /// indicates connection status
        /// </summary>
        public bool bOnline;

        #endregion

        #endregion

        #endregion

        #region Public Methods

        #region Constructor / Destructor

        /// <summary>
        /// Appearance of the device UI
        /// </summary>
        public DtmMain()
        {
            // Order matters here. The tree nodes must exist before the menus that receive them,
            // and the menus before StopAllTimers. imageDir must hold the image path before
            // UpdateConnectionStatus loads Disconnected.jpg from it. Any exception skips the
            // remaining steps and is only logged, leaving later fields unset.
            try
            {
                InitializeComponent();
                // Creates overviewMenu, configurationMenu and deviceInfoMenu, which the three menu
                // constructors below take as their tree nodes.
                CreateDTMTree();

                hkfunc = new Hookfunction();

                imageDir = new StringBuilder();

                // Each menu gets its node, the image folder, its default configuration and
                // references to the five toolbar buttons. All three timers share one Tick handler,
                // so polling works on whichever screen is selected rather than on the menu whose
                // timer fired.
                cOverviewMenu = new UserInterface.COverviewMenu(this, overviewMenu);
                cOverviewMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
                cOverviewMenu.LoadDefaultConfiguration();
                cOverviewMenu.RefMenus(ref btnOverview
                                      , ref btnConfigure
                                      , ref btnDeviceInfo
                                      , ref btnUpload
                                      , ref btnDownload);
                cOverviewMenu.Timer.Tick += new EventHandler(Timer_Tick);

                cConfigurationMenu = new UserInterface.CConfigurationMenu(this, configurationMenu);
                cConfigurationMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
                cConfigurationMenu.LoadDefaultConfiguration();
                cConfigurationMenu.RefMenus(ref btnOverview
                                           , ref btnConfigure
                                           , ref btnDeviceInfo
                                           , ref btnUpload
                                           , ref btnDownload);
                cConfigurationMenu.Timer.Tick += new EventHandler(Timer_Tick);

                cDeviceInformationMenu = new UserInterface.CDeviceInformationMenu(this, deviceInfoMenu);
                cDeviceInformationMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
                cDeviceInformationMenu.LoadDefaultConfiguration();
                cDeviceInformationMenu.RefMenus(ref btnOverview
                                               , ref btnConfigure
                                               , ref btnDeviceInfo
                                               , ref btnUpload
                                               , ref btnDownload);
                cDeviceInformationMenu.Timer.Tick += new EventHandler(Timer_Tick);

                commandList = new List<int>();
                writeCommandList = new List<int>();

                // The image folder from the hook functions is kept in imageDir for the connection
                // icons that UpdateConnectionStatus loads later.
                imageDir.Append(hkfunc.GetFdtDtmImagePath());
                image = Image.FromFile(imageDir + "\\device_logo.png");
                picMfgrLogo.Image = image;

                // The control starts offline: timers stopped, the Disconnected icon shown, and
                // buttons and menus set through SetControlsStatusBasedOnConnectionStatus(false).
                StopAllTimers();
                bOnline = false;
                UpdateConnectionStatus(bOnline);

                readDevCommandList = new List<DevCmd>();

                this.applicationList = new List<ApplicationInformation>();
                this.applicationListForWritingToDevice = new List<ApplicationCommandInformation>();

                // A fresh LogService replaces the field's first instance. It is set up with an
                // error logger and an info logger writing under the path from GetLoggerPath.
                // Messages logged before this point went to the earlier instance.
                logService = new LogService();

                // Set the path for logging
                String logpath = this.hkfunc.GetLoggerPath();
                this.logService.Initialize(LogLevel.Error, "ErrorLogger", logpath);
                this.logService.Initialize(LogLevel.Info, "InfoLogger", logpath);

                this.logService.LogMessage(LogLevel.Info, "Device DTM", "DTM Initialised");
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "Device()", ex.Message);
            }

        }
        /// <summary>
        /// Shared Tick handler for the three menu timers. It uploads the selected screen's command
        /// list and adds an upload of that screen's device commands when any of the numbers is an
        /// indexed command. It then commits images on every menu. Failures, including a device
        /// object not yet set by Init, are logged and that tick is dropped.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
               
                GetCommandList(ref commandList);

                int CommandListCount = commandList.Count;
                bool CheckCommandExist = false;
                // Command numbers are compared as text, so command 48 matches the entry "48". The
                // loop stops at the first hit.
                for (int pp = 0; pp < CommandListCount; pp++)
                {
                    if (m_ListIndexingCommandDtmMain.Contains(commandList[pp].ToString()))
                    {
                        CheckCommandExist = true;
                        break;
                    }
                }
                // The plain list is uploaded first in every case. commandList is then released,
                // and GetCommandList refills it on the next tick.
                genBOObject.Upload(commandList);
                commandList = null;
                if (CheckCommandExist == true)
                {
                    // Only when an indexed command is present is the selected screen's DevCmd list
                    // fetched and uploaded as a second request.
                    GetDevCommandList(ref readDevCommandList);

                    genBOObject.Upload(readDevCommandList);
                }
                CommitImage();
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "Sending commandlist From Timer_Tick Function From DtmMain.cs fails", ex.Message);
            }
        }
        /// <summary>
        /// dtm tree creation
        /// </summary>
        public void CreateDTMTree()
        {
            try
            {
                // Each root node's Tag is "0", the value UpdateChildForm, GetCommandList and
                // UpdateChildFormAfterGettingDataFromDevice require before acting. Each node's
                // Text is what every switch in this class matches on, so renaming a node changes
                // which screen the code dispatches to.
                overviewMenu = new TreeNode("Overview"); overviewMenu.Name = "overviewMenu"; overviewMenu.Tag = "0";
                configurationMenu = new TreeNode("Configuration"); configurationMenu.Name = "configurationMenu"; configurationMenu.Tag = "0";
                deviceInfoMenu = new TreeNode("Device Information"); deviceInfoMenu.Name = "deviceInfoMenu"; deviceInfoMenu.Tag = "0";

                // Insertion order fixes the indices GoToScreen uses: 0 is Overview, 1 is
                // Configuration and 2 is Device Information.
                navigationTreeView.Nodes.AddRange(new TreeNode[]{
                overviewMenu, configurationMenu,
                deviceInfoMenu});
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "DTM Tree Creation Failed In Function CreateDTMTree", ex.Message);
            }
        }

        /// <summary>
        /// instantiation of user interface
        /// </summary>
        private void NewUIInstantiation()
        {
            // Rebuilds the three menus on the existing nodes like the constructor does, but
            // without LoadDefaultConfiguration. Nothing here detaches Timer_Tick from the timers
            // of the menus being replaced.
            cOverviewMenu = new UserInterface.COverviewMenu(this, overviewMenu);
            cOverviewMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
            cOverviewMenu.RefMenus(ref btnOverview
                                  , ref btnConfigure
                                  , ref btnDeviceInfo
                                  , ref btnUpload
                                  , ref btnDownload);
            cOverviewMenu.Timer.Tick += new EventHandler(Timer_Tick);

            cConfigurationMenu = new UserInterface.CConfigurationMenu(this, configurationMenu);
            cConfigurationMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
            cConfigurationMenu.RefMenus(ref btnOverview
                                       , ref btnConfigure
                                       , ref btnDeviceInfo
                                       , ref btnUpload
                                       , ref btnDownload);
            cConfigurationMenu.Timer.Tick += new EventHandler(Timer_Tick);

            cDeviceInformationMenu = new UserInterface.CDeviceInformationMenu(this, deviceInfoMenu);
            cDeviceInformationMenu.SetImageFolderPath(hkfunc.GetFdtDtmImagePath());
            cDeviceInformationMenu.RefMenus(ref btnOverview
                                           , ref btnConfigure
                                           , ref btnDeviceInfo
                                           , ref btnUpload
                                           , ref btnDownload);
            cDeviceInformationMenu.Timer.Tick += new EventHandler(Timer_Tick);

        }

        #endregion
        /// <summary>
        /// Entries in the registry at the time of dtm registration
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(Type t)
        {
            try
            {
                // The class key is CLSID\{guid} in braces form under HKEY_CLASSES_ROOT, opened for
                // writing. If it is missing, root is null and the catch shows the message box.
                // Control, MiscStatus, TypeLib and Version subkeys are added beneath it, and the
                // values are written as given.
                string keyname = @"CLSID\" + t.GUID.ToString("B");
                using (RegistryKey root = Registry.ClassesRoot.OpenSubKey(keyname, true))
                {
                    root.CreateSubKey("Control").Close();
                    using (RegistryKey miscstatus_key = root.CreateSubKey("MiscStatus"))
                    {
                        miscstatus_key.SetValue("", "131457");
                    }

                    using (RegistryKey typelibkey = root.CreateSubKey("TypeLib"))
                    {
                        // The TypeLib subkey holds the assembly's type library GUID in braces
                        // form.
                        Guid g = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
                        typelibkey.SetValue("", g.ToString("B"));
                    }

                    using (RegistryKey version = root.CreateSubKey("Version"))
                    {
                        Version ver = t.Assembly.GetName().Version;
                        string s = string.Format("{0}.{1}", ver.Major, ver.Minor);
                        // If the version is 0.0 then set it to 1
                        if (s == "0.0")
                        {
                            s = "1.0";
                        }

                        version.SetValue("", s);
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing key or denied access, only shows this message box
                // and the method returns normally.
                System.Windows.Forms.MessageBox.Show("Application not registered in the system registry");

            }
        }

        /// <summary>
        /// called at the time of dtm unregistration
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterClass(string key)
        {

        }

        #region IDtmActiveXControl Methods

        /// <summary>
        /// IDtmActiveXControl Methods
        /// </summary>
        public bool Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            try
            {
                // The invoke id is kept for OnApplicationClosed. The cast throws if dtm is not an
                // IGenbo, and Init then logs the error and returns false.
                strInvokeId = invokeId;
                genBOObject = (IGenbo)dtm;
                // Attach fills activexid and objcontainer for the later Detach. GetSystemTag then
                // replaces the "SystemTag" default.
                genBOObject.Attach(this, ref activexid, ref objcontainer);
                genBOObject.GetSystemTag(out SystemTag);

                // A new empty parameter list is created on every Init before the device object is
                // asked to initialise the UI data.
                param = new List<object>();
                genBOObject.InitialiseUIData();
                logService.LogMessage(LogLevel.Info, "DtmMain.Init()", "DTM Initialised");
                return true;
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "DtmMain.Init()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// IDtmActiveXControl Method
        /// </summary>
        public bool PrepareToRelease()
        {
            try
            {
                // Returns false when Init never assigned a device object. If objcontainer is null,
                // both casts give null and the event call is skipped. If it is not an IDtmEvents,
                // the cast throws, and false is returned after logging.
                if (genBOObject != null)
                {
                    genBOObject.Detach(activexid);

                    IFdtContainer container = (IFdtContainer)objcontainer;

                    IDtmEvents dtmEvents = (IDtmEvents)container;
                    if (dtmEvents != null)
                    {
                        dtmEvents.OnApplicationClosed(strInvokeId);

                    }
                    logService.LogMessage(LogLevel.Info, "DtmMain.PrepareToRelease()", "DTM to be released");

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "DtmMain.PrepareToRelease()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// IDtmActiveXControl Method
        /// </summary>
        public List<object> SetParameters()
        {
            // Returns a new empty list on every call; no parameters are offered.
            List<object> parameters = new List<object>();
            return parameters;
        }

        /// <summary>
        /// IGenPO Method: the control's prog id
        /// </summary>
        public string GetActiveXProgID()
        {
            // This string must match the ProgId attribute on the class.
            return "MT2523v1DtmUserInterface.DtmMain";
        }
        #endregion

        /// <summary>
        /// UpdateUI overload 
        /// </summary>
        public void UpdateUI(int command)
        {
            // FindAll returns a new list, so the removal in IsCurrentlySelectedNode and the final
            // Clear leave applicationList intact. The selected screen is refreshed through the
            // path that also stops timers, then each remaining matching entry refreshes its own
            // screen. Nothing is refreshed when no node is selected.
            List<ApplicationInformation> appList = CommandDependentFormList(command);
            if (navigationTreeView.SelectedNode != null)
            {
                if (IsCurrentlySelectedNode(ref appList))
                {
                    UpdateChildFormAfterGettingDataFromDevice(command);
                }

                foreach (ApplicationInformation cmdAppInfo in appList)
                {
                    UpdateEachApplicationAfterGettingDataFromDevice(cmdAppInfo.ApplicationName, command);
                }
            }
            appList.Clear();
        }

        /// <summary>
        /// UpdateUI overload 
        /// </summary>
        public void UpdateUI(int command, int index)
        {
            // Works like UpdateUI(command), but an entry matches only if its DevCmd has both this
            // command and this index. For example, command 5 with index 2 skips an entry for
            // command 5 with index 0.
            List<ApplicationInformation> appList = CommandIndexDependentFormList(command, index);
            if (navigationTreeView.SelectedNode != null)
            {
                if (IsCurrentlySelectedNode(ref appList))
                {
                    UpdateChildFormAfterGettingDataFromDevice(command);
                }

                foreach (ApplicationInformation cmdAppInfo in appList)
                {
                    UpdateEachApplicationAfterGettingDataFromDevice(cmdAppInfo.ApplicationName, command);
                }
            }
            appList.Clear();
        }

        /// <summary>
        /// check the current node
        /// </summary>
        public bool IsCurrentlySelectedNode(ref List<ApplicationInformation> appList)
        {
            // Compares entry names with the selected node's Text and removes only the first match.
            // A screen registered under several DevCmds may therefore still be in the list
            // afterwards. A node must be selected.
            bool isCurrentNode = false;

            int appListCount = appList.Count;
            for (int appCount = 0; appCount < appListCount; appCount++)
            {
                if (appList[appCount].ApplicationName.Equals(navigationTreeView.SelectedNode.Text))
                {
                    appList.RemoveAt(appCount);
                    isCurrentNode = true;
                    break;
                }
            }
            return isCurrentNode;

        }

        /// <summary>
        /// Initialisation of the UI
        /// </summary>
        public void InitialiseUIData(ref GenFDTDTMDeviceParameters fdtdtmDevParams, ref UserInterfaceParameters userInterfaceParams, bool loadDefaultValues)
        {
            try
            {
                // The device and UI parameters are stored before GoToScreen(0) because
                // UpdateChildForm passes userInterfaceParams to the menu it shows.
                this.userInterfaceParams = userInterfaceParams;
                this.fdtdtmDeviceParams = fdtdtmDevParams;
                this.loadDefaultValues = loadDefaultValues;

                GoToScreen(0);

            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "DtmMain.InitialiseUIData()", ex.Message);
            }
        }

        /// <summary>
        /// connecttion status update
        /// </summary>
        public void UpdateConnectionStatus(bool status)
        {
            Image image;

            //Update the connection status in the tool bar.
            this.toolStripButton_ConnectionState.Image?.Dispose();
            // The previous icon is disposed before the new one is loaded from imageDir. A missing
            // image file throws out of this method.
            if (status)
            {
                // Online: the selected screen is rebuilt through UpdateChildForm, which starts its
                // timer because bOnline is now true. Buttons and menus are enabled after that.
                image = Image.FromFile(this.imageDir + "\\Connected.jpg");
                this.toolStripButton_ConnectionState.Image = image;
                this.toolStripButton_ConnectionState.Text = "Connected";
                this.toolStripButton_ConnectionState.ToolTipText = "Connected";
                this.bOnline = true;
                UpdateChildForm();
                SetControlsStatusBasedOnConnectionStatus(true);
            }
            else
            {
                image = Image.FromFile(this.imageDir + "\\Disconnected.jpg");
                this.toolStripButton_ConnectionState.Image = image;
                this.toolStripButton_ConnectionState.Text = "Disconnected";
                this.toolStripButton_ConnectionState.ToolTipText = "Disconnected";
                // Offline: all polling timers stop and bOnline clears, then buttons are disabled
                // and each menu gets SetVisibility(false).
                this.StopAllTimers();
                this.bOnline = false;
                SetControlsStatusBasedOnConnectionStatus(false);
            }

        }

        /// <summary>
        /// enable / diable the controls
        /// </summary>
        private void SetControlsStatusBasedOnConnectionStatus(bool bIsOnline)
        {
           
            // All five toolbar buttons and the three menus switch together. The designer starts
            // upload and download disabled until this runs with true.
            this.EnDisableMenus(bIsOnline);
            this.cOverviewMenu.SetVisibility(bIsOnline);
            this.cConfigurationMenu.SetVisibility(bIsOnline);
            this.cDeviceInformationMenu.SetVisibility(bIsOnline);
           
        }

        /// <summary>
        /// Enables or disables the menu controls
        /// </summary>
        private void EnDisableMenus(Boolean setEnDis)
        {
            // One flag drives every button, so a single screen's buttons cannot be enabled
            // separately here.
            this.btnOverview.Enabled = setEnDis;
            this.btnConfigure.Enabled = setEnDis;
            this.btnDeviceInfo.Enabled = setEnDis;
            this.btnUpload.Enabled = setEnDis;
            this.btnDownload.Enabled = setEnDis;
        }

        /// <summary>
        /// applying the settings
        /// </summary>
        public void ApplySettings()
        {
            //This function is not implmented because the changes in the UI controls are captured on the go when tyhe value changed
        }


        /// <summary>
        /// Function to send user input (read value from control textboxes or comboboxes) to base user controls for uploading to device
        /// </summary>
        public string GetUserInputForUploadingToDevice(string strParamName, int commandNumber)
        {
            List<ApplicationCommandInformation> appCmdInfo;
            string userInputValue;

            try
            {
                // Only the write list of the most recently shown screen is searched, because
                // AddApplicationToApplicationList clears that list on each display.
                appCmdInfo = this.applicationListForWritingToDevice.FindAll( delegate(ApplicationCommandInformation x){ return x.WriteDevCommand.Equals(commandNumber); });

              
                // Returns on the first matching entry. An unknown screen name gives an empty
                // string, no match at all gives an empty string, and an exception gives null.
                foreach( ApplicationCommandInformation appInfo in appCmdInfo )
                {
                    userInputValue = string.Empty;
                    
                    switch( appInfo.ApplicationName)
                    {
                        case "Overview":
                            userInputValue = this.cOverviewMenu.GetUserInputValueForUploadingToDevice(strParamName );
                            break;

                        case "Configuration":
                            userInputValue = this.cConfigurationMenu.GetUserInputValueForUploadingToDevice(strParamName);
                            break;

                        case "Device Information":
                            userInputValue = this.cDeviceInformationMenu.GetUserInputValueForUploadingToDevice(strParamName);
                            break;

                        default:
                            userInputValue = string.Empty;
                            break;
                    }
                    return userInputValue;
                }

                return  string.Empty;
            }
            catch (Exception ex )
            {
                this.logService.LogMessage(LogLevel.Error, "GetUserInputForUploadingToDevice Function  fails", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// send method command
        /// </summary>
        public void SendMethodCommand(int commandNumber)
        {
            // Downloads one command straight to the device, with no list and no image commit.
            this.genBOObject.DownloadSingleCommand(commandNumber);
        }

        /// <summary>
        /// Same as the single-argument overload, with the transaction index passed through
        /// alongside the command.
        /// </summary>
        public void SendMethodCommand(int commandNumber, int transactionIndex)
        {
            this.genBOObject.DownloadSingleCommand(commandNumber, transactionIndex);
        }

        /// <summary>
        /// Get method command res
        /// </summary>
        public void GetMethodCommandResponse(int commandNumber, ref string deviceStatus, ref string responseCode, ref string commData)
        {
            // Fills the three ref strings with the device's stored response for commandNumber.
            this.genBOObject.GetCommandResponse(commandNumber, ref deviceStatus, ref responseCode, ref commData);
        }

        /// <summary>
        /// Returns the DevCmd instance which has the given parameter name
        /// </summary>
        public DevCmd GetDevCommand(string devParamName)
        {
            DevCommands devCmdList;
            DevCmd devCmd;
            DevCmd2Param devCmd2param;

            devCmd = null;
            devCmd2param = null;

            // Only the first command set is searched, and it requires InitialiseUIData to have
            // stored fdtdtmDeviceParams. The method returns the first DevCmd, in list order, that
            // has a read parameter named devParamName, or null if none does.
            devCmdList = this.fdtdtmDeviceParams.DevCommandsList[0];

            foreach (DevCmd dmCmd in devCmdList.DevCmdList)
            {
                foreach (ParamsRead prList in dmCmd.ParamsReadList)
                {
                    devCmd2param = prList.DevCmd2ParamList.Find(delegate(DevCmd2Param x) { return x.nm.Equals(devParamName); });

                    if (devCmd2param != null)
                    {
                        devCmd = dmCmd;
                        return devCmd;
                    }
                }
            }

            return devCmd;
        }


        /// <summary>
        /// Returns the DevCmd instance which has the given parameter name from the write command params list
        /// </summary>
        public DevCmd GetWriteDevCommand(string devParamName)
        {
            DevCommands devCmdList;
            DevCmd devCmd;
            DevCmd2Param devCmd2param;

            devCmd = null;
            devCmd2param = null;

            // Same search over write parameters, so a command that writes the parameter is found
            // even when a different command reads it.
            devCmdList = this.fdtdtmDeviceParams.DevCommandsList[0];

            foreach (DevCmd dmCmd in devCmdList.DevCmdList)
            {
                foreach (ParamsWrite prList in dmCmd.ParamsWriteList)
                {
                    devCmd2param = prList.DevCmd2ParamList.Find(delegate(DevCmd2Param x) { return x.nm.Equals(devParamName); });

                    if (devCmd2param != null)
                    {
                        devCmd = dmCmd;
                        return devCmd;
                    }
                }
            }

            return devCmd;
        }

        #region Private Methods

        /// <summary>
        /// Returns the Parent tree node in Navegation tree
        /// </summary>
        public TreeNode GetParentTreeNode(string formName)
        {
            // Always returns null, which makes GetCommandListForAllChilds and
            // GetWriteCommandListForAllChilds leave their lists unchanged.
            return null;
        }

        /// <summary>
        /// Return the Tree node in navigation tree
        /// </summary>
        public TreeNode GetTreeNode(string formName)
        {
            //Selects the appropriate tree node based on the menu name.
            TreeNode tnSelectedNode = null;

            // Maps a screen name to its root node. Any other name gives null.
            switch (formName)
            {
                case "Overview":
                    tnSelectedNode = overviewMenu;
                    break;

                case "Configuration":
                    tnSelectedNode = configurationMenu;
                    break;

                case "Device Information":
                    tnSelectedNode = deviceInfoMenu;
                    break;

                default:
                    break;
            }
            return tnSelectedNode;
        }

        /// <summary>
        /// No function is there 
        /// </summary>
        public void SendReadCommandsWithInterval()
        {
        }

        /// <summary>
        /// close active x control
        /// </summary>
        public bool CloseActiveXControlRequest(string invokeId)
        {
            try
            {
                // Same release steps as PrepareToRelease: detach, report OnApplicationClosed with
                // the id stored in Init, and return false when no device object is set or a cast
                // or call fails.
                if (genBOObject != null)
                {
                    genBOObject.Detach(activexid);

                    IFdtContainer container = (IFdtContainer)objcontainer;

                    IDtmEvents dtmEvents = (IDtmEvents)container;
                    if (dtmEvents != null)
                    {
                        dtmEvents.OnApplicationClosed(strInvokeId);
                    }
                    this.logService.LogMessage(LogLevel.Info, "DtmMain.CloseActiveXControlRequest()", "Closing ActiveX control");

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "DtmMain.CloseActiveXControlRequest()", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// call back method for OpenActiveXControlRequest
        /// </summary>
        public bool OpenActiveXControlRequest(string systemTag, string functionCall)
        {
            // These host callbacks only log and report success.
            this.logService.LogMessage(LogLevel.Info, "DtmMain.OpenActiveXControlRequest()", "Opening activeX control");
            return true;
        }

        /// <summary>
        /// exit application call back 
        /// </summary>
        public bool ExitApplication(string invokeId)
        {
            this.logService.LogMessage(LogLevel.Info, "DtmMain.ExitApplication()", "exiting application");
            return true;
        }

        /// <summary>
        /// call back method for StartApplication
        /// </summary>
        public bool StartApplication(string invokeId, string functionCall, string windowTitle)
        {
            this.logService.LogMessage(LogLevel.Info, "DtmMain.StartApplication()", "Start application");
            return true;
        }

        /// <summary>
        /// online state changed
        /// </summary>
        public void OnlineStateChanged(bool bonline)
        {
            // Delegates to UpdateConnectionStatus, which also sets bOnline.
            UpdateConnectionStatus(bonline);
        }

        /// <summary>
        /// This will cause the screen transition when any menu is selected in the navigation tree
        /// </summary>
        private void navigationTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection first stops all timers. UpdateChildForm then restarts only the new
            // screen's timer, and only when online.
            try
            {
                // Stop all the timers
                this.StopAllTimers();

                //Check the current Node Name is end with root then select Next Visible node
                if (navigationTreeView.SelectedNode.Name.EndsWith("_root_menu"))
                {
                    // Nodes whose name ends in _root_menu are skipped: selecting the next visible
                    // node raises AfterSelect again for that node. The three nodes from
                    // CreateDTMTree take the else branch.
                    navigationTreeView.SelectedNode = navigationTreeView.SelectedNode.NextVisibleNode;
                }
                else
                {
                    //Clear the Controls from the application area
                    applicationArea.Controls.Clear();
                    // The area is emptied so that only the newly selected menu control is shown.
                    applicationArea.Refresh();
                    //Update the Child form based on the Selected Node
                    this.UpdateChildForm();
                }
            }
            catch (Exception ex)
            {
                this.logService.LogMessage(LogLevel.Error, "DtmMain.navigationTreeView_AfterSelect()", ex.Message);
            }
        }

        #region UpdateUI and Dependent methods

        /// <summary>
        /// Refreshes one screen's controls from userInterfaceParams. A name other than the three
        /// screens does nothing.
        /// </summary>
        public void UpdateEachApplicationAfterGettingDataFromDevice(string appName, int commandNumber)
        {
            switch (appName)
            {
                case "Overview":
                    {
                        this.cOverviewMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);
                        break;
                    }

                case "Configuration":
                    {
                        this.cConfigurationMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);
                        break;
                    }
                case "Device Information":
                    {
                        this.cDeviceInformationMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);
                        break;
                    }
            }
        }

        /// <summary>
        /// Stops all timers, then refreshes the selected root screen from userInterfaceParams. When
        /// online, the Overview case starts the Device Information menu's timer with an argument of
        /// 10. The other cases leave every timer stopped.
        /// </summary>
        public void UpdateChildFormAfterGettingDataFromDevice(int commandNumber)
        {
            if (navigationTreeView.SelectedNode != null)
            {
                this.StopAllTimers();

                string tag = navigationTreeView.SelectedNode.Tag.ToString();

                if (tag == "0")
                {
                    string name = navigationTreeView.SelectedNode.Text;

                    switch (name)
                    {
                        case "Overview":
                            {
                                if (this.bOnline)
                                {
                                    this.cDeviceInformationMenu.StartTimer(10);
                                }

                                this.cOverviewMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);

                                break;
                            }

                        case "Configuration":
                            {
                                this.cConfigurationMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);
                                break;
                            }
                        case "Device Information":
                            {
                                this.cDeviceInformationMenu.UpdateChildFormAfterGettingDataFromDevice(ref userInterfaceParams);
                                break;
                            }
                    }
                }
            }

        }

        /// <summary>
        /// Read commands are appended only on a screen's first display, so repeated displays do not
        /// duplicate its entries. The write list is rebuilt on each call and therefore describes
        /// only the last shown screen.
        /// </summary>
        public void AddApplicationToApplicationList(BaseFormClass obj, string nodeName)
        {
            if (obj.IsFirstTimeNodeClicked)
            {
                // Accumulate the commands that is associated with the form
                foreach (DevCmd item in obj.DevCommandList)
                {
                    this.applicationList.Add(new ApplicationInformation(nodeName, item));
                }
            }

            this.applicationListForWritingToDevice.Clear();

            foreach (int item in obj.WriteCommandList)
            {
                this.applicationListForWritingToDevice.Add(new ApplicationCommandInformation(nodeName, item));
            }
        }

        /// <summary>
        /// Returns one entry per registered screen and DevCmd whose command and index both equal
        /// the arguments.
        /// </summary>
        public List<ApplicationInformation> CommandIndexDependentFormList(int commandNumber, int index)
        {
            List<ApplicationInformation> tempAppList = this.applicationList.FindAll(delegate(ApplicationInformation x)
            {
                return x.DevCommand.cmd.Equals(commandNumber) && x.DevCommand.index.Equals(index);
            });

            return tempAppList;
        }

        /// <summary>
        /// Filters applicationList by command number alone, so entries for every index of that
        /// command are returned.
        /// </summary>
        public List<ApplicationInformation> CommandDependentFormList(int commandNumber)
        {
            List<ApplicationInformation> tempAppList = this.applicationList.FindAll(delegate(ApplicationInformation x) { return x.DevCommand.cmd.Equals(commandNumber); });

            return tempAppList;
        }
        #endregion

        /// <summary>
        /// For each screen the order is fixed. It refreshes the controls from userInterfaceParams,
        /// adds the menu to applicationArea, registers its commands while IsFirstTimeNodeClicked is
        /// still true, clears that flag, and starts polling with an argument of 2 if online. Only
        /// root nodes tagged "0" are handled, but the scroll size is set for any selected node.
        /// </summary>
        public void UpdateChildForm()
        {
            if (navigationTreeView.SelectedNode != null)
            {
                string tag = navigationTreeView.SelectedNode.Tag.ToString();

                if (tag == "0")
                {
                    string name = navigationTreeView.SelectedNode.Text;
                    switch (name)
                    {

                        case "Overview":
                            {
                                //Select the Current UI control
                                this.cOverviewMenu.UpdateUI(ref userInterfaceParams);

                                //add control to the ApplicationArea
                                this.applicationArea.Controls.Add(this.cOverviewMenu);

                                //Add the application to the application List.
                                AddApplicationToApplicationList(this.cOverviewMenu, navigationTreeView.SelectedNode.Text);

                                //Mark the node as not clicked for the first time
                                this.cOverviewMenu.IsFirstTimeNodeClicked = false;

                                //Start the timer if the device is in online
                                if (this.bOnline)
                                {
                                    this.cOverviewMenu.StartTimer(2);
                                }
                            }
                            break;

                        case "Configuration":
                            {
                                //Select the Current UI control
                                this.cConfigurationMenu.UpdateUI(ref userInterfaceParams);

                                //add control to the ApplicationArea
                                this.applicationArea.Controls.Add(cConfigurationMenu);

                                //Add the application to the application List.
                                AddApplicationToApplicationList(this.cConfigurationMenu, navigationTreeView.SelectedNode.Text);

                                //Mark the node as not clicked for the first time
                                this.cConfigurationMenu.IsFirstTimeNodeClicked = false;

                                //Start the timer if the device is in online
                                if (this.bOnline)
                                {
                                    this.cConfigurationMenu.StartTimer(2);
                                }

                            }
                            break;

                        case "Device Information":
                            {
                                //Select the Current UI control
                                this.cDeviceInformationMenu.UpdateUI(ref userInterfaceParams);

                                //add control to the ApplicationArea
                                this.applicationArea.Controls.Add(this.cDeviceInformationMenu);

                                //Add the application to the application List.
                                AddApplicationToApplicationList(cDeviceInformationMenu, navigationTreeView.SelectedNode.Text);

                                //Mark the node as not clicked for the first time
                                this.cDeviceInformationMenu.IsFirstTimeNodeClicked = false;

                                //Start the timer if the device is in online
                                if (this.bOnline)
                                {
                                    this.cDeviceInformationMenu.StartTimer(2);
                                }
                            }
                            break;

                        default:
                            break;

                    }
                }
                //Enable ApplicationArea_Scrollbar for SetPoint_Function to see the entire screen
                SetAutoScrollMinSize();
            }
        }

        /// <summary>
        /// Only a node whose text is "Setpoint Function" gets a minimum scroll area the size of
        /// this control. The three nodes from CreateDTMTree reset it to zero, so scroll bars then
        /// follow the content. A node must be selected.
        /// </summary>
        public void SetAutoScrollMinSize()
        {
            //Enable ApplicationArea_Scrollbar for SetPoint_Function to see the entire screen
            if (navigationTreeView.SelectedNode.Text.Equals("Setpoint Function"))
            {
                applicationArea.AutoScrollMinSize = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            }
            else
            {
                applicationArea.AutoScrollMinSize = new Size(0, 0);
            }
            applicationArea.AutoScroll = true;
        }


        /// <summary>
        /// Rebuilds commands from the children of the selected screen's parent. Because
        /// GetParentTreeNode returns null, the ref list keeps its value.
        /// </summary>
        public void GetCommandListForAllChilds(ref List<int> commands)
        {

            if (navigationTreeView.SelectedNode != null)
            {
                TreeNode parentNode = GetParentTreeNode(navigationTreeView.SelectedNode.Text);

                if (parentNode != null)
                {
                    commands = new List<int>();
                    AddCommandListRecursively(parentNode, ref commands);
                }
            }
        }

        /// <summary>
        /// Depth-first walk: each child is handled before its own children, and each visit both
        /// refreshes the matching menu and merges its commands.
        /// </summary>
        public void AddCommandListRecursively(TreeNode parentNode, ref List<int> commandList)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                CallTheUpdateUIModule(childNode, ref commandList);

                AddCommandListRecursively(childNode, ref commandList);
            }
        }

        /// <summary>
        /// Merges without duplicates and keeps order, so [3, 5] merged with [5, 7] becomes [3, 5,
        /// 7].
        /// </summary>
        public void UpdateCommandListForChilds(ref List<int> commandList, BaseFormClass obj)
        {
            foreach (int command in obj.CommandList)
            {
                if (!commandList.Contains(command))
                {
                    commandList.Add(command);
                }
            }
        }

        /// <summary>
        /// This will  the  call the FDT worker method to upload all information from device
        /// </summary>
        private void UploadFromDevice_Click(object sender, EventArgs e)
        {
            // Same sequence as Timer_Tick, triggered by the Upload button. Plain commands go
            // first, then the DevCmd list when an indexed command is present, then images are
            // committed on all menus.
            try
            {
                // update UI module regarding the currently selected TreeView node 
                GetCommandList(ref commandList);

               
                int CommandListCount = commandList.Count;
                bool CheckCommandExist = false;
                for (int pq = 0; pq < CommandListCount; pq++)
                {
                    if (m_ListIndexingCommandDtmMain.Contains(commandList[pq].ToString()))
                    {
                        CheckCommandExist = true;
                        break;
                    }
                }
                genBOObject.Upload(commandList);
                commandList = null;
                if (CheckCommandExist == true)
                {
                    GetDevCommandList(ref readDevCommandList);

                    genBOObject.Upload(readDevCommandList);
                }
                CommitImage();

            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "Upload from Device", ex.Message);
            }
        }
        /// <summary>
        /// The node text selects the menu, and other texts are skipped. Exceptions are logged per
        /// node, so the recursive walk goes on to the next node.
        /// </summary>
        private void CallTheUpdateUIModule(TreeNode childNode, ref List<int> commandsList)
        {
            try
            {
                switch (childNode.Text)
                {
                    case "Overview":
                        {
                            this.cOverviewMenu.UpdateUI(ref userInterfaceParams);
                            UpdateCommandListForChilds(ref commandsList, this.cOverviewMenu);

                            break;

                        }
                    case "Configuration":
                        {
                            this.cConfigurationMenu.UpdateUI(ref userInterfaceParams);
                            UpdateCommandListForChilds(ref commandsList, this.cConfigurationMenu);
                            break;
                        }
                    case "Device Information":
                        {
                            this.cDeviceInformationMenu.UpdateUI(ref userInterfaceParams);
                            UpdateCommandListForChilds(ref commandsList, this.cDeviceInformationMenu);
                            break;
                        }
                    default:
                        break;

                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "GetCommandList function fails", ex.Message);
            }
        }

        /// <summary>
        /// Only a root node tagged "0" with one of the three names replaces commands. Otherwise the
        /// caller's list is left as it was. A null selection throws and is logged.
        /// </summary>
        private void GetCommandList(ref List<int> commands)
        {
            try
            {
                string tag = navigationTreeView.SelectedNode.Tag.ToString();
                if (tag == "0")
                {
                    string name = navigationTreeView.SelectedNode.Text;

                    switch (name)
                    {
                        case "Overview":
                            {

                                commands = cOverviewMenu.CommandList;
                                break;
                            }
                        case "Configuration":
                            {

                                commands = cConfigurationMenu.CommandList;
                                break;
                            }
                        case "Device Information":
                            {
                                commands = cDeviceInformationMenu.CommandList;
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "GetCommandList function fails", ex.Message);
            }
        }

        /// <summary>
        /// Downloads a one-element list, then reads that same command's response into the ref
        /// strings.
        /// </summary>
        public void ExecuteSingleCommand(int commandNumber, ref string deviceStatus, ref string responseCode, ref string commData)
        {
            List<int> templist = new List<int>();
            templist.Add(commandNumber);
            this.genBOObject.Download(templist);
            this.genBOObject.GetCommandResponse(commandNumber, ref deviceStatus, ref responseCode, ref commData);
        }

        /// <summary>
        /// Unlike GetCommandList, this does not check the node tag. The node text is also passed on
        /// to the menu.
        /// </summary>
        private void GetDevCommandList(ref List<DevCmd> commands)
        {
            try
            {
                string formName = navigationTreeView.SelectedNode.Text;

                switch (formName)
                {
                    case "Overview":
                        {

                            commands = cOverviewMenu.GetDevCommandList(navigationTreeView.SelectedNode.Text);
                            break;
                        }
                    case "Configuration":
                        {

                            commands = cConfigurationMenu.GetDevCommandList(navigationTreeView.SelectedNode.Text);
                            break;
                        }
                    case "Device Information":
                        {
                            commands = cDeviceInformationMenu.GetDevCommandList(navigationTreeView.SelectedNode.Text);
                            break;
                        }
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "GetDevCommandList function fails", ex.Message);
            }
        }

        /// <summary>
        /// Write-side counterpart of GetCommandListForAllChilds. With GetParentTreeNode returning
        /// null, commands keeps its value.
        /// </summary>
        public void GetWriteCommandListForAllChilds(ref List<int> commands)
        {

            if (navigationTreeView.SelectedNode != null)
            {
                TreeNode parentNode = GetParentTreeNode(navigationTreeView.SelectedNode.Text);

                if (parentNode != null)
                {
                    commands = new List<int>();
                    AddWriteCommandListRecursively(parentNode, ref commands);
                }
            }
        }

        /// <summary>
        /// Same depth-first walk as AddCommandListRecursively, but merging each menu's write
        /// commands.
        /// </summary>
        public void AddWriteCommandListRecursively(TreeNode parentNode, ref List<int> commandList)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                CallTheUpdateWriteCommandListModule(childNode, ref commandList);

                AddWriteCommandListRecursively(childNode, ref commandList);
            }
        }

        /// <summary>
        /// Refreshes the matching menu before its write list is merged. Errors are logged and the
        /// walk continues.
        /// </summary>
        private void CallTheUpdateWriteCommandListModule(TreeNode childNode, ref List<int> commandsList)
        {
            try
            {
                switch (childNode.Text)
                {
                    case "Overview":
                        {
                            this.cOverviewMenu.UpdateUI(ref userInterfaceParams);
                            UpdateWriteCommandListForChilds(ref commandsList, this.cOverviewMenu);

                            break;
                        }
                    case "Configuration":
                        {
                            this.cConfigurationMenu.UpdateUI(ref userInterfaceParams);
                            UpdateWriteCommandListForChilds(ref commandsList, this.cConfigurationMenu);
                            break;
                        }
                    case "Device Information":
                        {
                            this.cDeviceInformationMenu.UpdateUI(ref userInterfaceParams);
                            UpdateWriteCommandListForChilds(ref commandsList, this.cDeviceInformationMenu);
                            break;
                        }
                    default:
                        break;

                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "GetCommandList function fails", ex.Message);
            }
        }

        /// <summary>
        /// Same order-keeping, duplicate-free merge as UpdateCommandListForChilds, applied to
        /// WriteCommandList.
        /// </summary>
        public void UpdateWriteCommandListForChilds(ref List<int> commandList, BaseFormClass obj)
        {
            foreach (int command in obj.WriteCommandList)
            {
                if (!commandList.Contains(command))
                {
                    commandList.Add(command);
                }
            }
        }

        /// <summary>
        /// This will  the  call the FDT worker method to download the changed information to the device
        /// </summary>
        private void DownloadToDevice_Click(object sender, EventArgs e)
        {
            // Writes the selected screen's write commands. Unlike upload, there is no separate
            // indexed step. The field is released afterwards and refilled from the menu on the
            // next click.
            try
            {
                // update UI module regarding the currently selected TreeView node 
                GetWriteCommandList(ref writeCommandList);

                genBOObject.Download(writeCommandList);
                writeCommandList = null;
                CommitImage();

            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "Download to Device", ex.Message);
            }
        }

        /// <summary>
        /// Reads the menu's writeCommandList for the selected node's text. The tag is not checked,
        /// and an unknown name leaves commands unchanged.
        /// </summary>
        private void GetWriteCommandList(ref List<int> commands)
        {
            try
            {
                string tag = navigationTreeView.SelectedNode.Tag.ToString();
                string name = navigationTreeView.SelectedNode.Text;

                switch (name)
                {
                    case "Overview":
                        {

                            commands = cOverviewMenu.writeCommandList;
                            break;
                        }
                    case "Configuration":
                        {

                            commands = cConfigurationMenu.writeCommandList;
                            break;
                        }
                    case "Device Information":
                        {
                            commands = cDeviceInformationMenu.writeCommandList;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "GetWriteCommandList function fails", ex.Message);
            }
        }

        /// <summary>
        /// Images are committed before each menu writes its values back into the shared
        /// userInterfaceParams.
        /// </summary>
        private void SavetoDataSet()
        {
            CommitImage();

            cOverviewMenu.SaveToUserInterfaceParams(ref userInterfaceParams);
            cConfigurationMenu.SaveToUserInterfaceParams(ref userInterfaceParams);
            cDeviceInformationMenu.SaveToUserInterfaceParams(ref userInterfaceParams);
        }

        /// <summary>
        /// Runs after every upload and download, and covers all three menus whichever one is
        /// selected.
        /// </summary>
        private void CommitImage()
        {
            cOverviewMenu.ImagesResponseOnCommit();
            cConfigurationMenu.ImagesResponseOnCommit();
            cDeviceInformationMenu.ImagesResponseOnCommit();
        }

        /// <summary>
        /// Needs all three menus to exist. It is called from the constructor before any screen is
        /// shown.
        /// </summary>
        private void StopAllTimers()
        {
            cOverviewMenu.StopTimer();
            cConfigurationMenu.StopTimer();
            cDeviceInformationMenu.StopTimer();
        }
        #endregion

        /// <summary>
        /// This handler and the three below are wired in the designer and have empty bodies.
        /// </summary>
        private void picMfgrLogo_Click(object sender, EventArgs e)
        {

        }

        private void picDeviceLogo_Click(object sender, EventArgs e)
        {

        }

        private void pnlDeviceHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        private void applicationArea_Paint(object sender, PaintEventArgs e)
        {

        }

        private void DtmMain_Load(object sender, EventArgs e)
        {
            // Expands the first root node and all its descendants when the control loads.
            this.navigationTreeView.Nodes[0].ExpandAll();
        }


        #region private methods

        /// <summary>
        /// "Go to screen" to respective selected screen number
        /// </summary>
        private void GoToScreen(int menuNo)
        {
            // Selecting the node by index switches the screen. When the selection actually
            // changes, AfterSelect also clears the area and calls UpdateChildForm. The second call
            // here adds no duplicate applicationList entries because IsFirstTimeNodeClicked is
            // already false.
            applicationArea.Controls.Clear();
            applicationArea.Refresh();
            navigationTreeView.SelectedNode = navigationTreeView.Nodes[menuNo];
            UpdateChildForm();
        }

        /// <summary>
        /// Generic click event handler to capture all menu toolStripButton clicks.
        /// </summary>
        private void toolStripMenus_Click(object sender, EventArgs e)
        {
            // Dispatches on the button's Name set in the designer, so renaming a button stops it
            // from switching screens.
            switch (((ToolStripButton)sender).Name)
            {
                case "btnOverview":
                    {
                        /* Overview screen */
                        GoToScreen(0);
                        break;
                    }
                case "btnConfigure":
                    {
                        /* Configuration screen */
                        GoToScreen(1);
                        break;
                    }
                case "btnDeviceInfo":
                    {
                        /* Device Information screen */
                        GoToScreen(2);
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        #endregion

    }

}
