/*
 * Drives the DTM's WinForms user interface against an online DTM. Each test gets a fresh Online
 * fixture and a DtmMain bound to it, finds controls by name, clicks toolbar items, and pumps
 * messages until the channel's request log, the device's stored command data or the frame's event
 * log shows the expected effect. Uploads fill screen controls from the device, and downloads write
 * edited values back as HART transactions. Some tests change a parameter's storage type or a
 * shipped file to reach other paths. Dispose releases the control before the DTM.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DtmUserInterface;
using FdtFrame;
using FdtXmler.Communication;
using FDTInterfaces;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace MT2523v1Dtm.Tests
{
    public class UserInterfaceTests : IDisposable
    {
        /// <summary>
        /// xUnit constructs this class once per test, so every test has its own online DTM and
        /// control.
        /// </summary>
        private readonly Online online = new Online();
        private readonly DtmMain dtmMain = new DtmMain();

        public UserInterfaceTests()
        {
            // Binds the control to the online DTM under the application id ui1, which the closing
            // test then looks for in the frame's events.
            Assert.True(dtmMain.Init("ui1", "", online.Dtm));
        }

        public void Dispose()
        {
            dtmMain.PrepareToRelease();
            online.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single throws when the name is missing or appears more
            // than once, so a renamed control fails the test at once.
            return (T)dtmMain.Controls.Find(name, true).Single();
        }

        private ToolStripItem Button(string name)
        {
            // Toolbar items sit on one of two strips; the menu strip is searched first, and the
            // button strip only when the name is not found there.
            return Find<ToolStrip>("toolStripMenus").Items[name] ?? Find<ToolStrip>("toolStripButtons").Items[name];
        }

        private string Screen()
        {
            // The active screen is the first child of the application area panel, and its Name
            // identifies it, e.g. Overview.
            return Find<Panel>("applicationArea").Controls[0].Name;
        }

        private void Choose(ComboBox comboBox, string item)
        {
            comboBox.SelectedIndex = comboBox.Items.IndexOf(item);
            // Setting SelectedIndex does not raise SelectionChangeCommitted, which WinForms raises
            // only for user picks, so the protected raiser is invoked by reflection to run the
            // screen's change handler.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(comboBox, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void InitShowsOverviewWithValuesFromTheDevice()
        {
            Assert.Equal("Overview", Screen());
            // Device values arrive asynchronously after Init, so pump until pv is filled before
            // checking any field.
            Online.Pump(() => Find<TextBox>("pv").Text != "");
            Assert.Equal("12.5", Find<TextBox>("loop_current").Text);
            Assert.Equal("in", Find<TextBox>("pv_units_code").Text);
            Assert.Equal("42", Find<TextBox>("pv").Text);
        }

        [Fact]
        public void ToolbarButtonsSwitchScreens()
        {
            Button("btnConfigure").PerformClick();
            Assert.Equal("Configuration", Screen());
            Button("btnDeviceInfo").PerformClick();
            Assert.Equal("Device Information", Screen());
            Button("btnOverview").PerformClick();
            Assert.Equal("Overview", Screen());
        }

        [Fact]
        public void ConnectionStateIsShownAndEnablesTheButtons()
        {
            Assert.Equal("Connected", Button("toolStripButton_ConnectionState").Text);
            Image connected = Button("toolStripButton_ConnectionState").Image;
            dtmMain.OnlineStateChanged(false);
            // Going offline disposes the earlier connection-state image; a disposed GDI+ Image
            // throws ArgumentException when Width is read.
            Assert.Throws<ArgumentException>(() => connected.Width);
            Assert.Equal("Disconnected", Button("toolStripButton_ConnectionState").Text);
            // While offline, upload and configure are disabled; going back online enables the
            // buttons again, download included.
            Assert.False(Button("btnUpload").Enabled);
            Assert.False(Button("btnConfigure").Enabled);
            dtmMain.OnlineStateChanged(true);
            Assert.Equal("Connected", Button("toolStripButton_ConnectionState").Text);
            Assert.True(Button("btnDownload").Enabled);
        }

        [Fact]
        public void UploadFillsEachScreenFromTheDevice()
        {
            Button("btnConfigure").PerformClick();
            Button("btnUpload").PerformClick();
            Online.Pump(() => Find<ComboBox>("loop_current_mode").Text != "");
            Assert.Equal("in", Find<ComboBox>("pv_units").Text);
            Assert.Equal("degC", Find<ComboBox>("tv_units_code").Text);
            Assert.Equal("Enabled", Find<ComboBox>("loop_current_mode").Text);

            Button("btnDeviceInfo").PerformClick();
            Button("btnUpload").PerformClick();
            Online.Pump(() => Find<TextBox>("longTag").Text != "");
            Assert.Equal("LT-101", Find<TextBox>("tag").Text);
            Assert.Equal("LEVEL TANK 1", Find<TextBox>("descriptor").Text);
            Assert.Equal("MT2523 NON-INVASIVE TRANSMITTER", Find<TextBox>("message").Text);
            Assert.Equal("North Tank Level", Find<TextBox>("longTag").Text);
            Assert.Equal("15/Mar/2024", Find<TextBox>("date").Text);
            Assert.Equal("123456", Find<TextBox>("final_assembly_number").Text);
            // Every LockDataSet raised during the uploads must be matched by an UnlockDataSet, so
            // no data set stays locked.
            Assert.Equal(online.Frame.Events.Count(e => e.StartsWith("LockDataSet")), online.Frame.Events.Count(e => e.StartsWith("UnlockDataSet")));
        }

        [Fact]
        public void ChangedUnitIsMarkedDownloadedAndKeptByTheDevice()
        {
            Button("btnConfigure").PerformClick();
            Button("btnUpload").PerformClick();
            Online.Pump(() => Find<ComboBox>("pv_units").Text == "in");

            // Choosing a new unit marks the control edited and shows the edited picture; choosing
            // the same item again keeps the same Image instance instead of replacing it.
            Choose(Find<ComboBox>("pv_units"), "cm");
            TextBoxTagClass changed = (TextBoxTagClass)Find<ComboBox>("pv_units").Tag;
            Assert.True(changed.Edited);
            Assert.NotNull(changed.EditablePicture.Image);
            Image marked = changed.EditablePicture.Image;
            Choose(Find<ComboBox>("pv_units"), "cm");
            Assert.Same(marked, changed.EditablePicture.Image);
            Button("btnDownload").PerformClick();
            // Waits until the device's stored data for command 130 starts with the expected byte,
            // then checks all three bytes.
            Online.Pump(() => online.Channel.Device.Responses[130][0] == 48);
            Assert.Equal(new byte[] { 48, 32, 1 }, online.Channel.Device.Responses[130]);

            // Clearing the combo first means its Text stays empty until the re-upload brings the
            // device's value back.
            Find<ComboBox>("pv_units").SelectedIndex = -1;
            Button("btnUpload").PerformClick();
            Online.Pump(() => Find<ComboBox>("pv_units").Text != "");
            Assert.Equal("cm", Find<ComboBox>("pv_units").Text);
        }

        [Fact]
        public void DeviceInformationDownloadWritesTagDescriptorDateMessageAndLongTag()
        {
            Button("btnDeviceInfo").PerformClick();
            Button("btnUpload").PerformClick();
            // Waits for both fields so the edits below are not overwritten by upload results that
            // are still arriving.
            Online.Pump(() => Find<TextBox>("longTag").Text != "" && Find<TextBox>("date").Text != "");
            Find<TextBox>("tag").Text = "LT-202";
            Find<TextBox>("descriptor").Text = "SILO 2";
            Find<TextBox>("date").Text = "01/Feb/2025";
            Find<TextBox>("message").Text = "CHECKED";
            Find<TextBox>("longTag").Text = "South Silo Level";
            Button("btnDownload").PerformClick();
            // The DTM's own UploadRequest then rereads the device into its parameters, independent
            // of the screen.
            Online.Pump(() => online.Channel.Requests.Count(r => r == "Transaction 17") == 1);

            FDTInterfaces.BOInterface check = online.Dtm;
            Assert.True(check.UploadRequest("upload2", ""));
            Online.Pump(() => online.Value("TAG") == "LT-202" && online.Value("MESSAGE") == "CHECKED");
            Assert.Equal("SILO 2", online.Value("DESCRIPTOR"));
            Assert.Equal("01/Feb/2025", online.Value("DATE"));
            Assert.Equal("South Silo Level", online.Value("LONGTAG"));

            // Blanking descriptor and downloading again sends Transaction 18 a second time; the
            // reread shows descriptor changed while date keeps its earlier value.
            Find<TextBox>("descriptor").Text = "";
            Button("btnDownload").PerformClick();
            Online.Pump(() => online.Channel.Requests.Count(r => r == "Transaction 18") == 2);
            Assert.True(check.UploadRequest("upload3", ""));
            Online.Pump(() => online.Value("DESCRIPTOR") != "SILO 2");
            Assert.Equal("01/Feb/2025", online.Value("DATE"));
        }

        [Fact]
        public void IntegerParameterIsWrittenMostSignificantByteFirst()
        {
            // With DataInt storage, "258" is written as four bytes, most significant first: 258 =
            // 0x00000102 gives 0, 0, 1, 2 at the start of command 13's data.
            online.Dtm.GenFDTDTMDevParams.DevParamsList[0].DevParamList.Find(p => p.name == "TAG").storage = "DataInt";
            Button("btnDeviceInfo").PerformClick();
            Find<TextBox>("tag").Text = "258";
            Button("btnDownload").PerformClick();
            Online.Pump(() => online.Channel.Requests.Contains("Transaction 18"));
            Assert.Equal(new byte[] { 0, 0, 1, 2 }, online.Channel.Device.Responses[13].Take(4));
        }

        [Fact]
        public void MaskedByteParameterTakesOneByteOfTheWriteCommand()
        {
            // With DataByte1Mask07 storage, the tag value 5 lands in byte 0 of command 13, and
            // that command's data stays 16 bytes long.
            online.Dtm.GenFDTDTMDevParams.DevParamsList[0].DevParamList.Find(p => p.name == "TAG").storage = "DataByte1Mask07";
            Button("btnDeviceInfo").PerformClick();
            Find<TextBox>("tag").Text = "5";
            Find<TextBox>("descriptor").Text = "SILO 2";
            Button("btnDownload").PerformClick();
            Online.Pump(() => online.Channel.Requests.Contains("Transaction 18"));
            Assert.Equal(16, online.Channel.Device.Responses[13].Length);
            Assert.Equal(5, online.Channel.Device.Responses[13][0]);
        }

        [Fact]
        public void NumericControlShowsItsValueWithoutToolTip()
        {
            NumericUpDown upDown = new NumericUpDown();
            // Passing null for the last argument must still put the value into the control's Text.
            new BaseFormClass(dtmMain).UpdateTagAndCommandListNumericUpDownControl(new IncludedParam { name = "PV", value = "7" }, upDown, new PictureBox(), null);
            Assert.Equal("7", upDown.Text);
        }

        [Fact]
        public void ControlSetupErrorsAreLogged()
        {
            BaseFormClass screen = new BaseFormClass(dtmMain);
            // Each call below is given input that makes setup fail: a date that cannot be parsed
            // and, with IsFirstTime off, controls whose Tag is a plain string. Six error entries
            // from BaseFormClass.UpdateTagAndCommandList methods must be logged.
            screen.UpdateTagAndCommandListDateTimeControl(new IncludedParam { name = "DATE", value = "32/Foo/2024" }, new DateTimePicker(), new PictureBox());
            screen.IsFirstTime = false;
            IncludedParam tag = new IncludedParam { name = "TAG", value = "LT-101" };
            screen.UpdateTagAndCommandListTextBox(tag, new TextBox { Tag = "LT-101" }, new PictureBox());
            screen.UpdateTagAndCommandListTextBox(tag, new TextBox { Tag = "LT-101" }, new PictureBox(), null);
            screen.UpdateTagAndCommandListComboBoxControl(tag, new ComboBox { Tag = "0" }, new PictureBox(), null, null, null);
            screen.UpdateTagAndCommandListNumericUpDownControl(tag, new NumericUpDown { Tag = "7" }, new PictureBox(), null);
            screen.UpdateTagAndCommandListNumericUpDownControlWithDefaultValue(tag, new NumericUpDown { Tag = "7" }, new PictureBox(), null, "0");
            string log = File.ReadAllText(Path.Combine(screen.hkfunc.GetLoggerPath(), "ErrorLogger.log"));
            Assert.Equal(6, Regex.Matches(log, @"Level: Error, Source: BaseFormClass\.UpdateTagAndCommandList").Count);
        }

        [Fact]
        public void ParameterReadByTwoCommandsBelongsToTheFirst()
        {
            // Adding PV to command 130's read list makes two commands read PV; GetDevCommand must
            // still return command 3, the one that read it before.
            online.Dtm.GenFDTDTMDevParams.DevCommandsList[0].DevCmdList.Find(c => c.cmd == 130).ParamsReadList[0].DevCmd2ParamList.Add(new DevCmd2Param { nm = "PV" });
            Assert.Equal(3, dtmMain.GetDevCommand("PV").cmd);
        }

        [Fact]
        public void ControlIsMadeWithoutItsLogo()
        {
            // Hides the logo file; creating and disposing a DtmMain must not throw without it, and
            // finally restores the file.
            string logo = new CallBacks.Hookfunction().GetFdtDtmImagePath() + "\\device_logo.png";
            File.Move(logo, logo + ".away");
            try
            {
                new DtmMain().Dispose();
            }
            finally
            {
                File.Move(logo + ".away", logo);
            }
        }

        [Fact]
        public void ScreenTimerUploadsAgainWhileOnline()
        {
            Online.Pump(() => Find<TextBox>("loop_current").Text == "12.5");
            // Changes command 3's stored response; the screen timer's periodic upload must show
            // the new loop current within 20 seconds.
            online.Channel.Device.Responses[3] = HartDevice.Hex("418000002F42280000");
            Online.Pump(() => Find<TextBox>("loop_current").Text == "16", 20);
            Assert.Equal("16", Find<TextBox>("loop_current").Text);
        }

        [Fact]
        public void PollTimerSendsCommandZeroAndALostDeviceIsDisconnected()
        {
            // Configuration refreshes once; Overview's screen timer would stop the DTM's response check.
            Button("btnConfigure").PerformClick();
            // Command 0 goes out from the poll timer without any upload being clicked.
            Online.Pump(() => online.Channel.Requests.Contains("Transaction 0"), 15);
            Assert.Contains("Transaction 0", online.Channel.Requests);
            // Once the device stops answering, the DTM must send Disconnect and raise the offline
            // event; the wait is longer to allow for the response timeout.
            online.Channel.Device.Answering = false;
            Online.Pump(() => online.Frame.Events.Contains("OnOnlineStateChanged False"), 20);
            Assert.Contains("Disconnect", online.Channel.Requests);
            Assert.Equal("Disconnected", Button("toolStripButton_ConnectionState").Text);
        }

        [Fact]
        public void DownloadRequestWritesTheCurrentScreen()
        {
            Button("btnConfigure").PerformClick();
            Button("btnUpload").PerformClick();
            Online.Pump(() => Find<ComboBox>("tv_units_code").Text == "degC");
            Choose(Find<ComboBox>("tv_units_code"), "degF");
            // A download requested by the frame writes the current Configuration screen; it is
            // complete once the frame sees OnDownloadFinished True and Transaction 131 has been
            // sent.
            Assert.True(online.Dtm.DownloadRequest("download1", ""));
            Online.Pump(() => online.Frame.Events.Contains("OnDownloadFinished True") && online.Channel.Requests.Contains("Transaction 131"));
            Assert.Equal(new byte[] { 47, 33, 1 }, online.Channel.Device.Responses[130]);

            string parameters = online.Dtm.hkfunc.OnDTMBOGetDevCmdParam();
            string shipped = File.ReadAllText(parameters);
            // Cuts the shipped DownloadToDevice list down to 131 alone; the next download must
            // still write the unit change back into command 130. The file is restored as soon as
            // the request call returns.
            File.WriteAllText(parameters, shipped.Replace("<DownloadToDevice>17,18,22,131<", "<DownloadToDevice>131<"));
            Choose(Find<ComboBox>("tv_units_code"), "degC");
            try
            {
                Assert.True(online.Dtm.DownloadRequest("download2", ""));
            }
            finally
            {
                File.WriteAllText(parameters, shipped);
            }
            Online.Pump(() => online.Channel.Device.Responses[130][1] == 32);
            Assert.Equal(new byte[] { 47, 32, 1 }, online.Channel.Device.Responses[130]);
        }

        [Fact]
        public void SavedParametersComeBackInANewDtm()
        {
            Online.Pump(() => Find<TextBox>("loop_current").Text == "12.5");
            PropertyBag bag = new PropertyBag();
            ((UCOMIPersistPropertyBag)online.Dtm).Save(bag, true, true);
            Assert.Equal("12.5", bag.Values["LOOP_CURRENT"]);

            BOInterface loaded = new BOInterface();
            ((UCOMIPersistPropertyBag)loaded).Load(bag, null);
            Assert.True(((IDtm)loaded).Environment(FrameContainer.SystemTag, online.Frame));
            DtmMain shown = new DtmMain();
            shown.Init("ui2", "", loaded);
            Assert.Equal("12.5", ((TextBox)shown.Controls.Find("loop_current", true).Single()).Text);
            Assert.Equal("in", ((TextBox)shown.Controls.Find("pv_units_code", true).Single()).Text);
        }

        [Fact]
        public void ClosingTheControlTellsTheFrame()
        {
            // The close request and the release each report OnApplicationClosed for ui1, so the
            // frame sees that event twice.
            Assert.True(dtmMain.CloseActiveXControlRequest("close1"));
            Assert.True(dtmMain.PrepareToRelease());
            Assert.Equal(2, online.Frame.Events.Count(e => e == "OnApplicationClosed ui1"));
        }
    }
}
