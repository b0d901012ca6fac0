using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FdtXmler.Communication;
using CallBacks;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Threading;
using Logger;


namespace DtmUserInterface
{
    /// <summary>
    /// Base Class that implements several methods used by child user contol.
    /// </summary>
    public class BaseFormClass : UserControl
    {
        #region Properties

        /// <summary>
        /// This Property gets the Timer.
        /// </summary>
        public DispatcherTimer Timer
        {
            // The timer is created on the constructing thread, so its Tick handlers run on that
            // thread's dispatcher; it does not run until StartTimer.
            get
            {
                return objDispatcherTimer;
            }
        }

        /// <summary>
        /// Gets the TagList property.
        /// </summary>
        public List<TextBoxTagClass> TagList
        {
            get
            {
                return this.listForTag;
            }
        }

        /// <summary>
        /// Gets the FormTreeNode property.
        /// </summary>
        public TreeNode FormTreeNode 
        {
            get
            {
                return treeNode;
            }
            set
            {
                 treeNode=value;
            }
        }

        /// <summary>
        /// Gets the CommandList property.
        /// </summary>
        public List<int> CommandList
        {
            get
            {
                return this.commandList;
            }
        }

        /// <summary>
        /// Gets the WriteCommandList property.
        /// </summary>
        public List<int> WriteCommandList
        {
            get
            {
                return this.writeCommandList;
            }
        }

        public List<DevCmd> DevCommandList
        {
            get
            {
                return this.devCommandList;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public BaseFormClass()
        {
            // Lists start empty and IsFirstTime is true, so the first Update pass registers
            // commands and tags.
            commandList = new List<int>();
            IsFirstTime = true;
            imageDir = new StringBuilder();
            hkfunc = new Hookfunction();
            imageDir.Append(hkfunc.GetFdtDtmImagePath());
            // logService already exists here because field initializers run before the constructor
            // body. Initialize truncates ErrorLogger.log, so creating any form clears errors
            // logged by earlier ones.
            logService.Initialize(LogLevel.Error, "ErrorLogger", hkfunc.GetLoggerPath());

            writeCommandList = new List<int>();

            // FormTreeNode must be set before any method that updates the tree node icon, or that
            // method throws NullReferenceException.
            treeNode = null;

            listForTag = new List<TextBoxTagClass>();
            this.objDispatcherTimer = new DispatcherTimer();
            devCommandList = new List<DevCmd>();
            this.IsFirstTimeNodeClicked=true;
        }

        /// <summary>
        /// Overloaded Constructor.
        /// </summary>
        /// <param name="objRef">
        /// Interface instance of parent.
        /// </param>
        public BaseFormClass(IDtmMainFormCommunicationInterface objRef)
        {
            this.dtmMainFormObj = objRef;
            commandList = new List<int>();
            writeCommandList = new List<int>();
            IsFirstTime = true;
            imageDir = new StringBuilder();
            hkfunc = new Hookfunction();
            imageDir.Append(hkfunc.GetFdtDtmImagePath());
            logService.Initialize(LogLevel.Error, "ErrorLogger", hkfunc.GetLoggerPath());
            treeNode = null;
            listForTag = new List<TextBoxTagClass>();
            this.objDispatcherTimer = new DispatcherTimer();
            devCommandList = new List<DevCmd>();
            this.IsFirstTimeNodeClicked = true;
        }

        /// <summary>
        /// Overloaded Constructor.
        /// </summary>
        /// <param name="objRef">
        /// Parent interface object.
        /// </param>
        /// <param name="node">
        /// tree node object
        /// </param>
        public BaseFormClass(IDtmMainFormCommunicationInterface objRef, TreeNode node)
        {
            this.dtmMainFormObj = objRef;
            commandList = new List<int>();
            writeCommandList = new List<int>();
            IsFirstTime = true;
            imageDir = new StringBuilder();
            hkfunc = new Hookfunction();
            imageDir.Append(hkfunc.GetFdtDtmImagePath());
            logService.Initialize(LogLevel.Error, "ErrorLogger", hkfunc.GetLoggerPath());
            treeNode = node;
            listForTag = new List<TextBoxTagClass>();
            this.objDispatcherTimer = new DispatcherTimer();
            devCommandList = new List<DevCmd>();
            this.IsFirstTimeNodeClicked = true;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Used both to format and to parse dates; MMM is a month abbreviation, not a number.
        /// </summary>
        public string strDateTimeFormat = "dd/MMM/yyyy";
       
        public string strSplitRangeMax = "100.0";
        public string strSplitRangeMin = "0.0";
        public string strNumericRangeMax = "400";
        public string strNumericRangeMin = "1";
        public string strDecimalRangeMin = "0.1";
        public string strSplitRangeMinZero = "0";
        public bool IsFirstTimeNodeClicked;

        
        #endregion

        #region File Scoped Members

        /// <summary>
        /// Interface object for communication between parent and child.
        /// </summary>
        public IDtmMainFormCommunicationInterface dtmMainFormObj;

        /// <summary>
        /// List of read command numbers.
        /// </summary>
        public List<int> commandList;

        /// <summary>
        /// List of write command numbers.
        /// </summary>
        public List<int> writeCommandList;

        /// <summary>
        /// To check if it is First Time.
        /// </summary>
        public bool IsFirstTime;

        /// <summary>
        /// list to store included parameters, passed by parent.
        /// </summary>
        public List<IncludedParam> includeParamList;

        /// <summary>
        /// Stores the image directory path.
        /// </summary>
        public StringBuilder imageDir;


        /// <summary>
        /// Hookfunction Object.
        /// </summary>
        public Hookfunction hkfunc;

        /// <summary>
        /// Icon index 0 means no tagged control is edited and 1 means at least one is; -1 (unset)
        /// is treated like 0.
        /// </summary>
        private TreeNode treeNode;


        /// <summary>
        /// List to store the Tag Values.
        /// </summary>
        private List<TextBoxTagClass> listForTag;

        /// <summary>
        /// Variable to store Timer.
        /// </summary>
        private DispatcherTimer objDispatcherTimer;

        /// <summary>
        /// List stores Device Command.
        /// </summary>
        private List<DevCmd> devCommandList;

        /// <summary>
        /// Logs the errors of setting up the controls.
        /// </summary>
        private LogService logService = new LogService();

        /// <summary>
        /// The images that mark edited or invalid values, by file name, each loaded once.
        /// </summary>
        private Dictionary<string, Image> markImages = new Dictionary<string, Image>();
        
        #endregion

        #region Methods

        /// <summary>
        /// Function that Start Timer.
        /// </summary>
        /// <param name="sec">
        /// For how much seconds do you want timer to set.
        /// </param>
        public void StartTimer(int sec)
        {
            // Takes whole seconds only; values of 60 or more roll into minutes (90 gives 1:30),
            // and the timer rejects a negative interval.
            objDispatcherTimer.Interval = new TimeSpan(0,0,sec);
            objDispatcherTimer.Start();
        }

        /// <summary>
        /// Function that stops Timer.
        /// </summary>
        public void StopTimer()
        {
            // An idle timer is not stopped again, so this can be called any number of times.
            if(objDispatcherTimer.IsEnabled)
            {
                objDispatcherTimer.Stop();
            }
        }

        /// <summary>
        /// Function that add commands to list.
        /// </summary>
        /// <param name="commandNumber">
        /// Compare Command before Addinf to list.
        /// </param>
        public void AddToCommandList(int commandNumber)
        {
            // Keeps each number once, in order of first addition; the check is a linear scan.
            if(!commandList.Contains(commandNumber))
            {
                commandList.Add(commandNumber);
            }
        }

        /// <summary>
        /// Function that adds Command From Device Description.
        /// </summary>
        /// <param name="command">
        /// Adds the DevCommand to List.
        /// </param>
        public void AddToDevCommandList(DevCmd command)
        {
            // Duplicates are judged by DevCmd's Equals.
            if(!devCommandList.Contains(command))
            {
                devCommandList.Add(command);
            }
        }

        /// <summary>
        /// Function that add commands to list.
        /// </summary>
        /// <param name="commandNumber">
        /// Compare Command before Addinf to list.
        /// </param>
        public void AddToWriteCommandList(int commandNumber)
        {
            if (!writeCommandList.Contains(commandNumber))
            {
                writeCommandList.Add(commandNumber);
            }
        }


        /// <summary>
        /// Function that updated tag of combo boxes and command List.
        /// </summary>
        /// <param name="parameterName">
        /// ParameterName whose command has to be found.
        /// </param>
        /// <param name="cbObject">
        /// Combo box object of .designer.cs file.
        /// </param>
        public void UpdateTagAndCommandListComboBox(string parameterName, ComboBox cbObject)
        {
            // Only the first pass registers. Here Tag holds the DevCmd itself, not a
            // TextBoxTagClass, so this box must not be passed to the methods that cast Tag to
            // TextBoxTagClass.
            if (this.IsFirstTime)
            {
                DevCmd tempCommand = this.dtmMainFormObj.GetDevCommand(parameterName);
                if(null != tempCommand)
                {
                    cbObject.Tag = tempCommand;
                    this.AddToCommandList(tempCommand.cmd);
                    this.AddToDevCommandList(tempCommand);
                }
            }
        }

        /// <summary>
        /// Function that updates the command against the name specified.
        /// </summary>
        /// <param name="childForm">
        /// Child User Control.
        /// </param>
        /// <param name="parameter">
        /// Parameter name whose Command name needs to be found.
        /// </param>
        /// <param name="objTextBox">
        /// Text Box whose tag values need to be updated.
        /// </param>
        public void UpdateCommandAndTagForUserControlTextBox(BaseClassForChildForm childForm, string parameter, TextBox objTextBox)
        {            
            // Commands are looked up only on the first pass; a null result leaves the box untagged
            // and the lists unchanged.
            if (IsFirstTime)
            {                
                DevCmd tempCommand = dtmMainFormObj.GetDevCommand(parameter);
                if (null != tempCommand)
                {
                    childForm.AddCommand(tempCommand);
                    childForm.SetTagForTextBox(objTextBox, tempCommand);
                    AddToCommandList(tempCommand.cmd);
                    AddToDevCommandList(tempCommand);
                }
            }
        }
        
        /// <summary>
        /// Function that updates the command against the name of specified Combo Box.
        /// </summary>
        /// <param name="childForm">
        /// Child User Control.
        /// </param>
        /// <param name="parameter">
        /// Parameter name whose Command name needs to be found.
        /// </param>
        /// <param name="objComboBox">
        /// Combo box whose tag values need to be updated.
        /// </param>
        public void UpdateCommandAndTagForUserControlComboBox(BaseClassForChildForm childForm, string parameter, ComboBox objComboBox)
        {
            if (IsFirstTime)
            {
                DevCmd tempCommand = dtmMainFormObj.GetDevCommand(parameter);
                if (null != tempCommand)
                {
                    childForm.AddCommand(tempCommand);
                    childForm.SetTagForComboBox(objComboBox, tempCommand);
                    AddToCommandList(tempCommand.cmd);
                    AddToDevCommandList(tempCommand);
                }
            }
        }

        /// <summary>
        /// Function that updates the NumericUpDown control when the combo box changes.
        /// </summary>
        /// <param name="selectedCb">
        /// Combo Box object.
        /// </param>
        public void SetDisableEnableForNumericControl(ComboBox selectedCb)
        {
            // "Custom" anywhere in the text (case-sensitive), or exactly "On", enables the linked
            // up-down and its picture box; any other text disables them.
            if (selectedCb.Text.Contains("Custom") || selectedCb.Text =="On")
            {
                // Tag must be a ComboBoxTagClass; if either linked control is missing, neither is
                // touched.
                if (((ComboBoxTagClass)selectedCb.Tag).UpDownControl != null && ((ComboBoxTagClass)selectedCb.Tag).PictureBoxControl != null)
                {
                    ((ComboBoxTagClass)selectedCb.Tag).UpDownControl.Enabled = true;
                    ((ComboBoxTagClass)selectedCb.Tag).PictureBoxControl.Enabled = true;
                }
            }
            else
            {
                if (((ComboBoxTagClass)selectedCb.Tag).UpDownControl != null && ((ComboBoxTagClass)selectedCb.Tag).PictureBoxControl != null)
                {
                    ((ComboBoxTagClass)selectedCb.Tag).UpDownControl.Enabled = false;
                    ((ComboBoxTagClass)selectedCb.Tag).PictureBoxControl.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Function that updates the commands to list.
        /// </summary>
        /// <param name="param">
        /// Paramter for which command has to be found.
        /// </param>
        public void GetCommandAndUpdateToList(IncludedParam param)
        {
            // Read commands go into both the number list and the DevCmd list; write commands go
            // only into the write number list.
            if (IsFirstTime)
            {
                DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                if(null != tempCommand)
                {
                    this.AddToCommandList(tempCommand.cmd);
                    this.AddToDevCommandList(tempCommand);
                }
                if(null != tempWriteCommand)
                {
                    this.AddToWriteCommandList(tempWriteCommand.cmd);
                }
            }
        }

        /// <summary>
        /// Function that updates the commands to list.
        /// </summary>
        /// <param name="param">
        /// Paramter for which command has to be found.
        /// </param>
        public void GetCommandAndUpdateToDevCommandListAndCommandList(IncludedParam param)
        {
            // Behaves exactly as GetCommandAndUpdateToList.
            if (IsFirstTime)
            {
                DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                if (null != tempCommand)
                {
                    this.AddToCommandList(tempCommand.cmd);
                    this.AddToDevCommandList(tempCommand);
                }
                if (null != tempWriteCommand)
                {
                    this.AddToWriteCommandList(tempWriteCommand.cmd);
                }
            }
        }

        /// <summary>
        /// Function which updates the command list for DummyParameter.
        /// </summary>
        /// <param name="param">
        /// Parameter which is passed
        /// </param>
        public void UpdateCommandListForDummyParameter(IncludedParam param)
        {
            // Any exception here is discarded without logging.
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    if (null != tempCommand)
                    {
                        this.AddToCommandList(tempCommand.cmd);
                        this.AddToDevCommandList(tempCommand);
                    }
                    if (null != tempWriteCommand)
                    {
                        this.AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Function that updates the Tag List and Command List for Normal Text Box
        /// </summary>
        /// <param name="param">
        /// Included Param
        /// </param>
        /// <param name="cbObject">
        /// Object of TextBox.
        /// </param>
        /// <param name="pb">
        /// Object of PictureBox.
        /// </param>
        public void UpdateTagAndCommandListTextBox(IncludedParam param, TextBox cbObject, PictureBox pb)
        {
            // A tag is built even when no read command exists, so the edit-marking methods and the
            // tree icon always find one for this box.
            try
            {
                if(this.IsFirstTime)
                {
                    DevCmd devCommand = this.dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd comWrite = this.dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tag;
                    if(null != devCommand)
                    {
                        tag = new TextBoxTagClass(devCommand, param.value, param.description, pb);
                        this.AddToCommandList(devCommand.cmd);
                        this.AddToDevCommandList(devCommand);
                    }
                    else
                    {
                        tag = new TextBoxTagClass(null, param.value, param.description, pb);
                    }
                    if(null != comWrite)
                    {
                        tag.DeviceCommandWrite = comWrite;
                        this.AddToWriteCommandList(comWrite.cmd);
                    }
                    else
                    {
                        tag.DeviceCommandWrite = null;
                    }
                    // Tag is assigned before Text, so a TextChanged handler raised by the Text
                    // assignment already finds the tag.
                    cbObject.Tag = tag;
                    // Added to listForTag, which UpdateTreeNodeImageIndex scans.
                    this.listForTag.Add(tag);
                    cbObject.Text =param.value;
                }
                else
                {
                    // On later passes a pending user edit wins over the device value;
                    // UpdatePreviousValue resets CurrentValue to empty once a value is committed.
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        cbObject.Text = ((TextBoxTagClass)cbObject.Tag).CurrentValue;
                    }
                    else
                    {
                        cbObject.Text =  param.value;
                    }

                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the control may be left partly set up.
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListTextBox()", ex.Message);
            }
        }

        /// <summary>
        /// Function that updates the textbox after getting data from device.
        /// </summary>
        /// <param name="param">
        /// Included Param
        /// </param>
        /// <param name="cbObject">
        /// textbox.
        /// </param>
        public void UpdateValueTextBoxAfterGettingDataFromDevice(IncludedParam param, TextBox cbObject)
        {
            cbObject.Text = param.value;
        }


        /// <summary>
        /// Function that updates the DatetTime at device level.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// Object of TextBox.
        /// </param>
        public void UpdateValueDateTimeAfterGettingDataFromDevice(IncludedParam param, DateTimePicker cbObject)
        {
            SetDateTime(param.value, cbObject);
        }

        /// <summary>
        /// Function that updates the ComboBox value after Getting Data From Device.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// Object of ComboBox.
        /// </param>
        public void UpdateValueComboBoxAfterGettingDataFromDevice(IncludedParam param, ComboBox cbObject)
        {
            // A null value keeps the selection; a value not among the items gives -1 and clears
            // the selection.
            if (param.value != null)
            {
                cbObject.SelectedIndex = cbObject.Items.IndexOf(param.value);
            }
        }

        /// <summary>
        /// Function that updates the NumericUPDown value after Getting Data From Device.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// Object of Numerical UpDown.
        /// </param>
        public void UpdateValueNumericUpDownAfterGettingDataFromDevice(IncludedParam param, NumericUpDown cbObject)
        {
            if (param.value !=null)
            {
                cbObject.Text = param.value;
            }
        }

        /// <summary>
        /// Function that updates the Tag List and Command List, For Text Box With Tool tip
        /// </summary>
        /// <param name="param">
        /// Included Param
        /// </param>
        /// <param name="cbObject">
        /// Object of TextBox
        /// </param>
        /// <param name="pb">
        /// Object of PictureBox
        /// </param>
        /// <param name="tt">
        /// Object of ToolTip.
        /// </param>
        public void UpdateTagAndCommandListTextBox(IncludedParam param, TextBox cbObject, PictureBox pb, ToolTip tt)
        {
            // Same as the three-argument overload, plus a tooltip that shows the description.
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tempTag;
                    if (null != tempCommand)
                    {
                        tempTag = new TextBoxTagClass(tempCommand, param.value, param.description, pb);
                        AddToCommandList(tempCommand.cmd);
                        AddToDevCommandList(tempCommand);
                    }
                    else
                    {
                        tempTag =  new TextBoxTagClass(null, param.value, param.description, pb);
                    }

                    if (null != tempWriteCommand)
                    {
                        tempTag.DeviceCommandWrite = tempWriteCommand;
                        AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                    else
                    {
                        tempTag.DeviceCommandWrite = null;
                    }

                    

                    cbObject.Tag = tempTag;
                    // TagList returns listForTag, so this tag also counts for the tree icon.
                    TagList.Add(tempTag);
                 
                    if (tt != null)
                    {
                        // The tooltip appears after 10 ms, even when the form is not active.
                        tt.InitialDelay = 10;
                        tt.ShowAlways = true;
                        tt.SetToolTip(cbObject, param.description);
                    }

                    cbObject.Text = param.value;
                }
                else
                {
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        cbObject.Text = ((TextBoxTagClass)cbObject.Tag).CurrentValue;
                    }
                    else
                    {
                        cbObject.Text = param.value;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListTextBox()", ex.Message);
            }
        }






        #region Images of edited values

        /// <summary>
        /// Returns the image of the given file in the image directory, loading it only the first time.
        /// </summary>
        private Image GetMarkImage(string fileName)
        {
            // Images are cached per file name for the life of this form; a failed load caches
            // nothing, so the next call tries again.
            if (!markImages.ContainsKey(fileName))
                markImages[fileName] = Image.FromFile(imageDir + "\\" + fileName);
            // The same Image is shared by every picture box that shows it, so it must not be
            // disposed through one of them.
            return markImages[fileName];
        }

        /// <summary>
        /// Function which updates the Picture Box with Picture Box objects
        /// </summary>
        /// <param name="tb">
        /// Object of TextBox.
        /// </param>
        /// <param name="pb">
        /// Object of PictureBox.
        /// </param>
        public void UpdatePictureBoxForTextBox(TextBox tb, PictureBox pb)
        {
            
            ((TextBoxTagClass)tb.Tag).EditablePicture = pb;
             
        }

        /// <summary>
        /// Function to be Called when Value is changed by user 
        /// </summary>
        /// <param name="tb">
        /// Object of TextBox.
        /// </param>
        /// <param name="userInputValue">
        /// Holds User Input Values.
        /// </param>
        public void ModifyImageForPictureBox(TextBox tb, string userInputValue)
        {
            ((TextBoxTagClass)tb.Tag).CurrentValue = userInputValue;

            // CurrentValue is stored first, whatever the outcome below.
            Image userValidPicture;

            // With no baseline yet, any change counts as an edit.
            if (((TextBoxTagClass)tb.Tag).PreviousUserInput == null)
            {
                userValidPicture = GetMarkImage("value is changed by user.ico");
                ((TextBoxTagClass)tb.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                ((TextBoxTagClass)tb.Tag).EditablePicture.Image = userValidPicture;
                ((TextBoxTagClass)tb.Tag).Edited = true;            
            }
            else
            {
                // An ordinal, case-sensitive match with the last committed value clears the mark;
                // this overload leaves the tree icon as it is.
                if (userInputValue.Equals(((TextBoxTagClass)tb.Tag).PreviousUserInput))
                {
                    ((TextBoxTagClass)tb.Tag).EditablePicture.Image = null;
                    ((TextBoxTagClass)tb.Tag).Edited = false;
                    
                }
                else
                {
                    userValidPicture = GetMarkImage("value is changed by user.ico");
                    ((TextBoxTagClass)tb.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                    ((TextBoxTagClass)tb.Tag).EditablePicture.Image = userValidPicture;
                    ((TextBoxTagClass)tb.Tag).Edited = true;
                    
                }

            }            
        }
        
        /// <summary>
        /// Function to be Called when Value is changed by user 
        /// </summary>
        /// <param name="dateTime">
        /// Object of datatimepicker.
        /// </param>
        /// <param name="userInputValue">
        /// Object of DateTimePicker.
        /// </param>
        public void ModifyImageForPictureBox(DateTimePicker dateTime, string userInputValue)
        {
            ((TextBoxTagClass)dateTime.Tag).CurrentValue = userInputValue;

            Image userValidPicture;

            // The baseline is written with strDateTimeFormat by SetDateTime and
            // UpdatePreviousValue, so userInputValue must use that format to match.
            if (((TextBoxTagClass)dateTime.Tag).PreviousUserInput == null)
            {
                userValidPicture = GetMarkImage("value is changed by user.ico");
                ((TextBoxTagClass)dateTime.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                ((TextBoxTagClass)dateTime.Tag).EditablePicture.Image = userValidPicture;
                ((TextBoxTagClass)dateTime.Tag).Edited = true;
            }
            else
            {
                if (userInputValue.Equals(((TextBoxTagClass)dateTime.Tag).PreviousUserInput))
                {
                    ((TextBoxTagClass)dateTime.Tag).EditablePicture.Image = null;
                    ((TextBoxTagClass)dateTime.Tag).Edited = false;                
                }
                else
                {
                    userValidPicture = GetMarkImage("value is changed by user.ico");
                    ((TextBoxTagClass)dateTime.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                    ((TextBoxTagClass)dateTime.Tag).EditablePicture.Image = userValidPicture;
                    ((TextBoxTagClass)dateTime.Tag).Edited = true;              
                }

            }
        }

        /// <summary>
        /// Function to be Called when Value is changed by user 
        /// </summary>
        /// <param name="comboBox">
        /// Object of ComboBox.
        /// </param>
        /// <param name="userInputValue">
        /// used to get User Input Value.
        /// </param>
        public void ModifyImageForPictureBox(ComboBox comboBox, string userInputValue)
        {
            // The passed value is ignored and the selected index is compared instead, matching
            // UpdatePreviousValue(ComboBox): the third item gives "2" and no selection gives "-1".
            userInputValue = comboBox.SelectedIndex.ToString();
            ((TextBoxTagClass)comboBox.Tag).CurrentValue = userInputValue;

            Image userValidPicture;

            if (((TextBoxTagClass)comboBox.Tag).PreviousUserInput  == null)
            {
                userValidPicture = GetMarkImage("value is changed by user.ico");
                ((TextBoxTagClass)comboBox.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                ((TextBoxTagClass)comboBox.Tag).EditablePicture.Image = userValidPicture;
                ((TextBoxTagClass)comboBox.Tag).Edited = true;
            }
            else
            {
                if (userInputValue.Equals(((TextBoxTagClass)comboBox.Tag).PreviousUserInput))
                {
                    ((TextBoxTagClass)comboBox.Tag).EditablePicture.Image = null;
                    ((TextBoxTagClass)comboBox.Tag).Edited = false;                 
                }
                else
                {
                    userValidPicture = GetMarkImage("value is changed by user.ico");
                    ((TextBoxTagClass)comboBox.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                    ((TextBoxTagClass)comboBox.Tag).EditablePicture.Image = userValidPicture;
                    ((TextBoxTagClass)comboBox.Tag).Edited = true;                 
                }
            }            
        }

        /// <summary>
        /// Function to be Called when Value is changed by user 
        /// </summary>
        /// <param name="numericUpDown">
        /// Object of NumericUpDown.
        /// </param>
        /// <param name="userInputValue">
        /// used to get User Input Value.
        /// </param>
        public void ModifyImageForPictureBox(NumericUpDown numericUpDown, string userInputValue)
        {
            
            Image userValidPicture;
            // No baseline is compared here: the first change after CurrentValue was emptied counts
            // as unedited, and every later change as edited.
            Boolean currentWasEmpty = false;

            // CurrentValue must not be null here.
            if (((TextBoxTagClass)numericUpDown.Tag).CurrentValue.Equals(string.Empty))
            {
                currentWasEmpty = true;  
            }

            ((TextBoxTagClass)numericUpDown.Tag).CurrentValue = userInputValue;

            if (currentWasEmpty)
            {
                ((TextBoxTagClass)numericUpDown.Tag).EditablePicture.Image = null;
                ((TextBoxTagClass)numericUpDown.Tag).Edited = false;
                // Clearing a mark can only move the icon from 1 to 0, so the icon is recomputed
                // only when it shows 1.
                if (treeNode.SelectedImageIndex == 1)
                {
                    UpdateTreeNodeImageIndex();
                }
            }
            else
            {
                userValidPicture = GetMarkImage("value is changed by user.ico");
                ((TextBoxTagClass)numericUpDown.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
                ((TextBoxTagClass)numericUpDown.Tag).EditablePicture.Image = userValidPicture;
                ((TextBoxTagClass)numericUpDown.Tag).Edited = true;
                // In the same way, a new mark can only move an icon showing 0 or unset (-1) to 1.
                if (treeNode.SelectedImageIndex == 0 || treeNode.SelectedImageIndex == -1)
                {
                    UpdateTreeNodeImageIndex();
                }
             }          
        }

        /// <summary>
        /// Function to be Called when Invalid Entry is made for combox by user
        /// </summary>
        /// <param name="comboBox">
        /// Object to ComboBox.
        /// </param>
        public void ModifyImageForComboBoxForInvalidEntry(ComboBox comboBox)
        {
            // Only the image changes; the Edited flag keeps its value.
            Image invalidValueImage = GetMarkImage("invalide value.ico");
            ((TextBoxTagClass)comboBox.Tag).EditablePicture.SizeMode = PictureBoxSizeMode.StretchImage;
            ((TextBoxTagClass)comboBox.Tag).EditablePicture.Image = invalidValueImage;
        }  
       
        /// <summary>
        /// Function which updates the TreeNode Image Index.
        /// </summary>
        public void UpdateTreeNodeImageIndex()
        {
            // The icon becomes 1 as soon as one tag is Edited, and 0 otherwise; an empty list
            // gives 0.
            int listCount = TagList.Count;
            Boolean noneEdited = true;
            for (int index = 0; index < listCount; index++)
            {
                if (!TagList[index].Edited) 
                {
                    noneEdited = true;
                }
                else
                {
                    noneEdited = false;
                    break;
                }
            }

            if (noneEdited)
            {
                // Both indices are set so the icon is the same whether or not the node is
                // selected.
                treeNode.ImageIndex = 0;
                treeNode.SelectedImageIndex = 0;
            }
            else
            {
                treeNode.ImageIndex = 1;
                treeNode.SelectedImageIndex = 1;
            }
        }    
    
        /// <summary>
        /// Function which sets Editable image to null
        /// </summary>
        /// <param name="tb">
        /// Object of TextBox.
        /// </param>
        public void SetEditableImageNull(TextBox tb)
        {            
           ((TextBoxTagClass)tb.Tag).EditablePicture.Image = null;
           ((TextBoxTagClass)tb.Tag).Edited = false;
            // Recomputed only while the node shows the edited icon, because clearing one control
            // cannot raise it.
            if (treeNode.SelectedImageIndex == 1)
            {
                UpdateTreeNodeImageIndex();
            } 
        }

        /// <summary>
        /// Function which sets Editable image to null
        /// </summary>
        /// <param name="tb">
        /// Object of ComboBox.
        /// </param>
        public void SetEditableImageNull(ComboBox tb)
        {
            ((TextBoxTagClass)tb.Tag).EditablePicture.Image = null;
            ((TextBoxTagClass)tb.Tag).Edited = false;
            if (treeNode.SelectedImageIndex == 1)
            {
                UpdateTreeNodeImageIndex();
            }
        }

        /// <summary>
        /// Function which sets Editable image to null
        /// </summary>
        /// <param name="nupdown">
        /// Object of NumericUpDown.
        /// </param>
        public void SetEditableImageNull(NumericUpDown nupdown)
        {
            ((TextBoxTagClass)nupdown.Tag).EditablePicture.Image = null;
            ((TextBoxTagClass)nupdown.Tag).Edited = false;
            if (treeNode.SelectedImageIndex == 1)
            {
                UpdateTreeNodeImageIndex();
            }
        }        

        #endregion


        /// <summary>
        /// Gets included Parameter List
        /// </summary>
        /// <param name="strGroupName">
        /// Name of the group whose include paramter needs to be acquired.
        /// </param>
        /// <param name="userInterfaceParameters">
        /// Object of UserInterfaceParameter File
        /// </param>
        /// <returns>
        /// Returns Included Parameters from UserInterface File.
        /// </returns>
        public List<IncludedParam> GetIncludeParamListForGroup(string strGroupName, UserInterfaceParameters userInterfaceParameters)
        {
            // This local list shadows the includeParamList field, which this method leaves
            // unchanged.
            List<IncludedParam> includeParamList = null;
            RequestGroup group = null;

            // Groups are searched in order, and the first exact, case-sensitive name match wins.
            foreach (RequestGroups grpList in userInterfaceParameters.RequestGroupList)
            {
                List<RequestGroup> childGroup = grpList.RequestGroupList;
                group = childGroup.Find(x => x.name.Equals(strGroupName));
                if (null != group)
                {
                    break;
                }
            }

            if (null != group)
            {
                includeParamList = group.IncludedParamList;
            }

            // Null when no group has the name, so callers must check before iterating.
            return includeParamList;
        }


        #region Tag, command list and picture box of the other controls

       
        /// <summary>
        /// Function which updates the Tag ,Command List and Picture Box for DateTime Control.
        /// </summary>
        /// <param name="param">
        /// Included Param
        /// </param>
        /// <param name="cbObject">
        /// Object of DateTimePicker.
        /// </param>
        /// <param name="pb">
        /// Object PictureBox.
        /// </param>
        public void UpdateTagAndCommandListDateTimeControl(IncludedParam param, DateTimePicker cbObject, PictureBox pb)
        {
            // Follows the text box pattern, but the value goes through SetDateTime.
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tempTag;
                    if (null != tempCommand)
                    {
                        tempTag = new TextBoxTagClass(tempCommand, param.value, param.description, pb);
                        AddToCommandList(tempCommand.cmd);
                        AddToDevCommandList(tempCommand);
                    }
                    else
                    {
                        tempTag = new TextBoxTagClass(null, param.value, param.description, pb);
                    }

                    if (null != tempWriteCommand)
                    {
                        tempTag.DeviceCommandWrite = tempWriteCommand;
                        AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                    else
                    {
                        tempTag.DeviceCommandWrite = null;
                    }
                    cbObject.Tag = tempTag;
                    TagList.Add(tempTag);
                    // Must follow the Tag assignment, since SetDateTime writes the baseline
                    // through the tag when the value is null.
                    SetDateTime(param.value, cbObject);
                }
                else
                {
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        SetDateTime(((TextBoxTagClass)cbObject.Tag).CurrentValue, cbObject);
                    }
                    else
                    {
                        SetDateTime(param.value, cbObject);
                    }

                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListDateTimeControl()", ex.Message);
            }
        }

        /// <summary>
        /// Function which Uptate Tag and Command List for ComboBox Control.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// ComboBox Object.
        /// </param>
        /// <param name="pb">
        /// Picture Box Object.
        /// </param>
        /// <param name="tt">
        /// ToolTip Object.
        /// </param>
        /// <param name="updownObject">
        /// NumericUpDown Object.
        /// </param>
        /// <param name="picBox">
        /// PictureBox Object.
        /// </param>
        public void UpdateTagAndCommandListComboBoxControl(IncludedParam param, ComboBox cbObject, PictureBox pb, ToolTip tt, NumericUpDown updownObject, PictureBox picBox)
        {
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tempTag;


                    if (null != tempCommand)
                    {
                        // ComboBoxTagClass also carries the up-down and the picture box that
                        // SetDisableEnableForNumericControl toggles.
                        tempTag = new ComboBoxTagClass(updownObject, picBox, tempCommand, param.value, param.description, pb);
                        AddToCommandList(tempCommand.cmd);
                        AddToDevCommandList(tempCommand);
                    }
                    else
                    {
                        tempTag = new ComboBoxTagClass(updownObject, picBox, null, param.value, param.description, pb);
                    }


                    if (null != tempWriteCommand)
                    {
                        tempTag.DeviceCommandWrite = tempWriteCommand;
                        AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                    else
                    {
                        tempTag.DeviceCommandWrite = null;
                    }

                    

                    cbObject.Tag = tempTag;
                    TagList.Add(tempTag);
                    
                    
                    if (tt != null)
                    {
                        tt.InitialDelay = 10;
                        tt.ShowAlways = true;
                        tt.SetToolTip(cbObject, param.description);
                    }

                    if (param.value != null)
                    {
                        // A value not among the items gives index -1 and clears the selection.
                        cbObject.SelectedIndex = cbObject.Items.IndexOf(param.value);
                    }
                }
                else
                {
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        // CurrentValue holds the selected index as text, as stored by
                        // ModifyImageForPictureBox(ComboBox); non-numeric or out-of-range text
                        // throws and is logged below.
                        cbObject.SelectedIndex = int.Parse(((TextBoxTagClass)cbObject.Tag).CurrentValue);
                        
                    }
                    else if (param.value != null)
                    {
                        cbObject.SelectedIndex = cbObject.Items.IndexOf(param.value);
                    }
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListComboBoxControl()", ex.Message);
            }
        }

        /// <summary>
        /// Function which Uptate Tag and Command List for NumericUpDown Control.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// NumericUpDown Object.
        /// </param>
        /// <param name="pb">
        /// Picture Box Object.
        /// </param>
        /// <param name="tt">
        /// ToolTip Object.
        /// </param>
        public void UpdateTagAndCommandListNumericUpDownControl(IncludedParam param, NumericUpDown cbObject, PictureBox pb, ToolTip tt)
        {
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tempTag;
                    if (null != tempCommand)
                    {
                        tempTag = new TextBoxTagClass(tempCommand, param.value, param.description, pb);
                        AddToCommandList(tempCommand.cmd);
                        AddToDevCommandList(tempCommand);
                    }
                    else
                    {
                        tempTag = new TextBoxTagClass(null, param.value, param.description, pb);
                    }

                    if (null != tempWriteCommand)
                    {
                        tempTag.DeviceCommandWrite = tempWriteCommand;
                        AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                    else
                    {
                        tempTag.DeviceCommandWrite = null;
                    }
                    cbObject.Tag = tempTag;
                    TagList.Add(tempTag);
                    if (tt != null)
                    {
                        tt.InitialDelay = 10;
                        tt.ShowAlways = true;
                        tt.SetToolTip(cbObject, param.description);
                    }
                    cbObject.Text = param.value;
                }
                else
                {
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        cbObject.Text = ((TextBoxTagClass)cbObject.Tag).CurrentValue;

                    }
                    else if (param.value != null )
                    {
                        cbObject.Text = param.value;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListNumericUpDownControl()", ex.Message);
            }
        }


        /// <summary>
        /// /// Function which Uptate Tag and Command List for NumericUpDown Control With Defauult Value.
        /// </summary>
        /// <param name="param">
        /// Included Param Passed.
        /// </param>
        /// <param name="cbObject">
        /// NumericUpDown Object.
        /// </param>
        /// <param name="pb">
        /// Picture Box Object.
        /// </param>
        /// <param name="tt">
        /// ToolTip Object.
        /// </param>
        /// <param name="defaultValue">
        /// Default Value To be set.
        /// </param>
        public void UpdateTagAndCommandListNumericUpDownControlWithDefaultValue(IncludedParam param, NumericUpDown cbObject, PictureBox pb, ToolTip tt, string defaultValue)
        {
            try
            {
                if (IsFirstTime)
                {
                    DevCmd tempCommand = dtmMainFormObj.GetDevCommand(param.name);
                    DevCmd tempWriteCommand = dtmMainFormObj.GetWriteDevCommand(param.name);
                    TextBoxTagClass tempTag;
                    if (null != tempCommand)
                    {
                        tempTag = new TextBoxTagClass(tempCommand, param.value, param.description, pb);
                        AddToCommandList(tempCommand.cmd);
                        AddToDevCommandList(tempCommand);
                    }
                    else
                    {
                        tempTag =  new TextBoxTagClass(null, param.value, param.description, pb);
                    }

                    if (null != tempWriteCommand)
                    {
                        tempTag.DeviceCommandWrite = tempWriteCommand;
                        AddToWriteCommandList(tempWriteCommand.cmd);
                    }
                    else
                    {
                        tempTag.DeviceCommandWrite = null;
                    }
                    // Assigned before the default-value branch below, which reads the tag back.
                    cbObject.Tag = tempTag;
                    TagList.Add(tempTag); 

                    if (tt != null)
                    {
                        tt.InitialDelay = 10;
                        tt.ShowAlways = true;
                        tt.SetToolTip(cbObject, param.description);
                    }


                    // A null or empty device value is replaced by defaultValue, which also becomes
                    // the baseline.
                    if (param.value == null || param.value == "")
                    {
                        cbObject.Text = defaultValue;
                        ((TextBoxTagClass)cbObject.Tag).PreviousUserInput = defaultValue;
                    }
                    else
                    {
                        cbObject.Text = param.value;

                    }

                }
                else
                {
                    if (((TextBoxTagClass)cbObject.Tag).CurrentValue != string.Empty)
                    {
                        cbObject.Text = ((TextBoxTagClass)cbObject.Tag).CurrentValue;

                    }
                    else if (param.value == null || param.value == "")
                    {
                        cbObject.Text = defaultValue;
                        ((TextBoxTagClass)cbObject.Tag).PreviousUserInput = defaultValue;
                    }
                    else
                    {
                        cbObject.Text = param.value;
                    }
                }
            }
            catch (Exception ex)
            {
                logService.LogMessage(LogLevel.Error, "BaseFormClass.UpdateTagAndCommandListNumericUpDownControlWithDefaultValue()", ex.Message);
            }
        }


        #endregion

        #region Control value helpers

       
        /// <summary>
        /// Function that sets the DateTime in control passed.
        /// </summary>
        /// <param name="valueInputstring">
        /// Value to be set, if it is null
        /// </param> 
        /// <param name="dateTimeObject">
        /// Object to DateTimePicker.
        /// </param>
        public void SetDateTime(string valueInputstring, DateTimePicker dateTimeObject)
        {
            // A null value shows today and records today's date in strDateTimeFormat as the
            // baseline; the Tag must be a TextBoxTagClass.
            if (valueInputstring == null)
            {
                ((TextBoxTagClass)dateTimeObject.Tag).PreviousUserInput = DateTime.Today.ToString(this.strDateTimeFormat);
                dateTimeObject.Value = DateTime.Today;
            }
            else
            {
                DateTime date;
                // A new DateTimeFormatInfo carries invariant month names, so the MMM part is read
                // as an English abbreviation.
                System.Globalization.DateTimeFormatInfo info = new System.Globalization.DateTimeFormatInfo();
                info.ShortDatePattern = strDateTimeFormat;
                info.DateSeparator = "/";

                // Parsing is not exact. Unreadable text throws FormatException, and a date outside
                // the picker's MinDate to MaxDate throws ArgumentOutOfRangeException.
                date = Convert.ToDateTime(valueInputstring,info);

                dateTimeObject.Value = date;
            }
        }
       

        /// <summary>
        /// Function that updates the previous value.
        /// </summary>
        /// <param name="cb">
        /// ComboBox Control.
        /// </param>
        public void UpdatePreviousValue(ComboBox cb)
        {     
            // Commits the shown selection as the new baseline and clears any pending edit. A null
            // Tag is skipped, but a Tag of another type throws InvalidCastException.
            if ((TextBoxTagClass)cb.Tag != null)
            {
                ((TextBoxTagClass)cb.Tag).PreviousUserInput = cb.SelectedIndex.ToString();
                ((TextBoxTagClass)cb.Tag).CurrentValue = string.Empty;
                ((TextBoxTagClass)cb.Tag).Edited = false;
            }
        }

        /// <summary>
        /// Function that updates the previous value.
        /// </summary>
        /// <param name="tb">
        /// TextBox Control.
        /// </param>
        public void UpdatePreviousValue(TextBox tb)
        {
            // The same commit for text boxes, using the shown text.
            if ((TextBoxTagClass)tb.Tag != null)
            {
                ((TextBoxTagClass)tb.Tag).PreviousUserInput = tb.Text;
                ((TextBoxTagClass)tb.Tag).CurrentValue = string.Empty;
                ((TextBoxTagClass)tb.Tag).Edited = false;
            }
        }

        /// <summary>
        /// Function that updates the previous value.
        /// </summary>
        /// <param name="dateTime">
        /// DateTimePicker Control.
        /// </param>
        public void UpdatePreviousValue(DateTimePicker dateTime)
        {
            // The baseline is formatted with strDateTimeFormat so
            // ModifyImageForPictureBox(DateTimePicker) can compare strings.
            if ((TextBoxTagClass)dateTime.Tag != null)
            {                
                ((TextBoxTagClass)dateTime.Tag).PreviousUserInput = dateTime.Value.ToString(this.strDateTimeFormat);  
                ((TextBoxTagClass)dateTime.Tag).CurrentValue = string.Empty;
                ((TextBoxTagClass)dateTime.Tag).Edited = false;
            }
        }

        /// <summary>
        /// Function that updates the previous value.
        /// </summary>
        /// <param name="nupdown">
        /// NumericUpDown Control.
        /// </param>
        public void UpdatePreviousValue(NumericUpDown nupdown)
        {
            // The baseline is the numeric value as text in the current culture.
            if ((TextBoxTagClass)nupdown.Tag != null)
            {
                ((TextBoxTagClass)nupdown.Tag).PreviousUserInput = nupdown.Value.ToString();
                ((TextBoxTagClass)nupdown.Tag).CurrentValue = string.Empty;
                ((TextBoxTagClass)nupdown.Tag).Edited = false;
            }
        }

        /// <summary>
        /// Function which sets the ToolTip after value of Combo Box changed.
        /// </summary>
        /// <param name="cb">
        /// ComboBox Control.
        /// </param>
        /// <param name="tt">
        /// ToolTip Control.
        /// </param>
        public void SetToolTipAfterComboBoxSelectionChanged(ComboBox cb, ToolTip tt)
        {
            if (tt != null)
            {
                tt.InitialDelay = 10;
                tt.ShowAlways = true;
                // Shows the tag's ToolTipString; Tag must be a TextBoxTagClass.
                tt.SetToolTip(cb, ((TextBoxTagClass)cb.Tag).ToolTipString);
            }
        }
       

        /// <summary>
        /// Function which check for invalid checking for user input.
        /// </summary>
        /// <param name="userinput">
        /// User input value reffrence.
        /// </param>
        public void InvalidCheckingForUserInput(ref string userinput)
        {
            // "-1" is the text of "no selection" from a combo index; only that exact text becomes
            // empty.
            if (userinput.Equals("-1"))
            {
                userinput = string.Empty;
            }
        }
        
        #endregion

        #endregion
    }
}
