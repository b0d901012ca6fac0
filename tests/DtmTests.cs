/*
 * Tests for the DTM (BOInterface), driven through its FDT interfaces against a test frame
 * (FrameContainer) and a HartChannel whose Device can be told to stop answering. Most tests take
 * an Online helper that yields a DTM already started and online. The start-up and release test
 * builds the DTM by hand instead, so it can check each step in FDT order. The frame records every
 * event the DTM raises as a string in Events. Outcomes that arrive later are waited for with
 * Online.Pump before asserting. Shipped files under DEVICE_CONFIG/FDTXML serve as the expected
 * answers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using FdtFrame;
using FDTInterfaces;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace MT2523v1Dtm.Tests
{
    public class DtmTests
    {
        /// <summary>
        /// Returns the text of a shipped FDTXML file. The path is relative, so the tests must run
        /// with a current directory that holds DEVICE_CONFIG, and the DTM's answer must match the
        /// file character for character.
        /// </summary>
        private static string Shipped(string file)
        {
            return File.ReadAllText(Path.Combine("DEVICE_CONFIG", "FDTXML", file));
        }

        [Fact]
        public void LifeCycleReachesOnlineAndIsReleasedInFdtOrder()
        {
            // Built by hand rather than through Online, so each start-up step can be checked in
            // turn: persistence InitNew, Environment, IDtm.InitNew, Config, then SetCommunication.
            FrameContainer frame = FrameContainer.Create();
            BOInterface dtm = new BOInterface();
            IDtm idtm = dtm;
            // The device-type document given to IDtm.InitNew is derived from the DTM's own
            // information document, so the two agree.
            string deviceType = FrameContainer.DeviceTypeDocument(((IDtmInformation)dtm).GetInformation());

            // Environment is refused before the persistence InitNew has run, and accepted right
            // after it.
            Assert.False(idtm.Environment(FrameContainer.SystemTag, frame));
            ((UCOMIPersistPropertyBag)dtm).InitNew();
            Assert.True(idtm.Environment(FrameContainer.SystemTag, frame));
            // Config is refused until IDtm.InitNew has supplied the device type.
            Assert.False(idtm.Config(FrameContainer.UserInformationDocument("planningEngineer")));
            Assert.True(idtm.InitNew(deviceType));
            Assert.True(idtm.Config(FrameContainer.UserInformationDocument("planningEngineer")));
            Assert.True(idtm.SetCommunication(new HartChannel()));
            // The DTM goes online after SetCommunication returns, so the test pumps until the
            // frame has recorded the online event.
            Online.Pump(() => frame.Events.Contains("OnOnlineStateChanged True"));
            // The order is checked exactly: one function change before the online event and one
            // after it.
            Assert.Equal(new[] { "OnFunctionChanged", "OnOnlineStateChanged True", "OnFunctionChanged" }, frame.Events);

            // Cleared so the next assertion sees only the events raised during release.
            frame.Events.Clear();
            Assert.True(idtm.PrepareToReleaseCommunication());
            // Release follows FDT order, and ReleaseCommunication is called only once the DTM has
            // reported going offline.
            Online.Pump(() => frame.Events.Contains("OnOnlineStateChanged False"));
            Assert.True(idtm.ReleaseCommunication());
            Assert.True(idtm.PrepareToDelete());
            Assert.True(idtm.PrepareToRelease());
            // OnPreparedToReleaseCommunication appears twice in the expected list, once before and
            // once after the offline event, and OnPreparedToRelease comes last.
            Assert.Equal(new[] { "OnPreparedToReleaseCommunication", "OnOnlineStateChanged False", "OnPreparedToReleaseCommunication", "OnPreparedToRelease" }, frame.Events);
        }

        [Fact]
        public void DocumentsFunctionsLanguageAndActiveXAreAnswered()
        {
            // Online yields a started, online DTM together with its frame, and releases both when
            // disposed.
            using (Online online = new Online())
            {
                IDtm idtm = online.Dtm;

                // Each document is compared verbatim with its shipped file, so a whitespace change
                // in either one breaks the test.
                Assert.Equal(Shipped("DTMInformation.xml"), ((IDtmInformation)online.Dtm).GetInformation());
                Assert.Equal(Shipped("HartDTMParameter.xml"), ((IDtmParameter)online.Dtm).GetParameters(""));
                Assert.Equal(Shipped("DTMDocumentationInstance1.xml"), ((IDtmDocumentation)online.Dtm).GetDocumentation(""));
                XmlDocument functions = new XmlDocument();
                functions.LoadXml(idtm.GetFunctions(""));
                Assert.Equal("OnlineParameterize", functions.GetElementsByTagName("Function")[0].Attributes["fdt:name"].Value);
                // OnDTMBOGetDefFunctions returns the path of the functions file. Moving that file
                // away shows that a missing file gives an empty answer rather than an exception.
                string functionsFile = online.Dtm.hkfunc.OnDTMBOGetDefFunctions();
                File.Move(functionsFile, functionsFile + ".away");
                try
                {
                    Assert.Equal("", idtm.GetFunctions(""));
                }
                finally
                {
                    // Restored in finally so the shared installed folder stays intact for the
                    // other tests, even when the assertion fails.
                    File.Move(functionsFile + ".away", functionsFile);
                }

                // Language id 1033 is accepted and 1031 is refused.
                Assert.True(idtm.SetLanguage(1033));
                Assert.False(idtm.SetLanguage(1031));
                Assert.True(idtm.PrivateDialogEnabled(true));
                Assert.Equal("MT2523v1DtmUserInterface.DtmMain", ((IDtmActiveXInformation)online.Dtm).GetActiveXProgId(""));

                // Invokes function 1 in the engineering phase. The func and ops prefixes on the
                // attributes map to their x-schema namespaces.
                Assert.True(idtm.InvokeFunctionRequest("call1", "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:func=\"x-schema:DTMFunctionsSchema.xml\""
                    + " xmlns:ops=\"x-schema:FDTOperationPhaseSchema.xml\"><FDTFunctionCall func:functionId=\"1\" ops:operationPhase=\"engineering\" /></FDT>"));
                // Checked without pumping, so the finished event must be raised before
                // InvokeFunctionRequest returns.
                Assert.Contains("OnInvokedFunctionFinished call1", online.Frame.Events);
            }
        }

        [Fact]
        public void SetParametersIsAcceptedForPlanningEngineerAndRefusedForObserver()
        {
            using (Online online = new Online())
            {
                // Writes back exactly what was read, so only the user role decides whether the
                // write is accepted.
                string parameters = ((IDtmParameter)online.Dtm).GetParameters("");
                Assert.True(((IDtmParameter)online.Dtm).SetParameters("", parameters));
                // Setting parameters takes the data set lock through the frame.
                Assert.Contains("LockDataSet " + FrameContainer.SystemTag, online.Frame.Events);

                // A second DTM is set up the same way but configured for an observer, and its
                // write of the same document is refused. Its start-up results are not checked.
                BOInterface observed = new BOInterface();
                ((UCOMIPersistPropertyBag)observed).InitNew();
                IDtm idtm = observed;
                idtm.Environment(FrameContainer.SystemTag, online.Frame);
                idtm.InitNew(FrameContainer.DeviceTypeDocument(((IDtmInformation)observed).GetInformation()));
                idtm.Config(FrameContainer.UserInformationDocument("observer"));
                Assert.False(((IDtmParameter)observed).SetParameters("", parameters));
            }
        }

        [Fact]
        public void UploadRequestDecodesEveryStorageTypeFromTheDevice()
        {
            using (Online online = new Online())
            {
                // UploadRequest returns before the values are in, so the test pumps afterwards.
                Assert.True(online.Dtm.UploadRequest("upload1", ""));
                // Waits on LOOP_CURRENT_MODE alone before reading every value.
                Online.Pump(() => online.Value("LOOP_CURRENT_MODE") != null);

                Assert.Equal("LT-101", online.Value("TAG"));                                      // PackedAc08
                Assert.Equal("LEVEL TANK 1", online.Value("DESCRIPTOR"));                        // PackedAc16
                Assert.Equal("MT2523 NON-INVASIVE TRANSMITTER", online.Value("MESSAGE"));        // PackedAc32
                Assert.Equal("North Tank Level", online.Value("LONGTAG"));                       // Ac32
                Assert.Equal("15/Mar/2024", online.Value("DATE"));                               // DataDate
                Assert.Equal("12.5", online.Value("LOOP_CURRENT"));                              // DataReal
                Assert.Equal("42", online.Value("PV"));
                // The enumeration is shown by its text rather than its number, and PV_UNITS gives
                // the same text.
                Assert.Equal("in", online.Value("PV_UNITS_CODE"));                               // DataEnum1
                Assert.Equal("in", online.Value("PV_UNITS"));
                Assert.Equal("degC", online.Value("TV_UNITS_CODE"));
                Assert.Equal("Enabled", online.Value("LOOP_CURRENT_MODE"));
                Assert.Equal("254", online.Value("EXPANSION_CODE"));                             // DataByte1
                // 0x28 is binary 00101000; its top five bits, 00101, read as 5, and the low three
                // bits are dropped.
                Assert.Equal("5", online.Value("HARDWARE_REVISION"));                            // DataByte1MaskF8 of 0x28
                // DataByte3 spans three bytes, so the value can exceed what two bytes hold.
                Assert.Equal("1193046", online.Value("DEVICE_ID"));                              // DataByte3
                Assert.Equal("123456", online.Value("FINAL_ASSEMBLY_NUMBER"));
                Assert.Contains("OnUploadFinished True", online.Frame.Events);
                // Every progress percent reported to the frame lies in 0..100.
                Assert.All(online.Frame.Progress, percent => Assert.InRange(percent, (short)0, (short)100));
                // Each lock taken during the upload is released again: the counts of LockDataSet
                // and UnlockDataSet events must match.
                Assert.Equal(online.Frame.Events.Count(e => e.StartsWith("LockDataSet")), online.Frame.Events.Count(e => e.StartsWith("UnlockDataSet")));
            }
        }

        [Fact]
        public void ReleasingOneDtmLeavesTheOtherItsChannel()
        {
            using (Online online = new Online())
            {
                // A second DTM is started and released at once while the first is online. The
                // first must still upload afterwards over its own channel.
                using (new Online()) { }
                Assert.True(online.Dtm.UploadRequest("upload1", ""));
                Online.Pump(() => online.Value("TAG") != null);
                Assert.Equal("LT-101", online.Value("TAG"));
            }
        }

        [Fact]
        public void PollingGoesOnAfterARefusedLockAndALostDeviceIsDisconnectedWithoutUserInterface()
        {
            // RefusingFrame refuses every data set lock and every audit trail transaction.
            RefusingFrame frame = new RefusingFrame();
            HartChannel channel = new HartChannel();
            BOInterface dtm = frame.CreateDtm(channel);
            Online.Pump(() => frame.Events.Contains("OnOnlineStateChanged True"));
            // With the lock refused, both an upload of the list { 3 } through the generic
            // interface and an UploadRequest are refused.
            Assert.False(((GenericBO.IGenbo)dtm).Upload(new List<int> { 3 }));
            Assert.False(dtm.UploadRequest("upload1", ""));
            // Once the device stops answering, the DTM keeps polling despite the refused calls. It
            // then goes offline and sends Disconnect on its own, with no user interface open.
            channel.Device.Answering = false;
            Online.Pump(() => frame.Events.Contains("OnOnlineStateChanged False"), 20);
            Assert.Contains("Disconnect", channel.Requests);
            frame.ReleaseDtm(dtm);
        }

        /// <summary>
        /// Re-listing IFdtContainer and IDtmAuditTrailEvents makes C# map those interfaces to the
        /// new methods here. Calls through the interfaces therefore get false, while calls through
        /// a FrameContainer reference still reach the base methods.
        /// </summary>
        private class RefusingFrame : FrameContainer, IFdtContainer, IDtmAuditTrailEvents
        {
            public new bool LockDataSet(string systemTag) { return false; }
            public new bool OnStartTransaction(string systemTag) { return false; }
        }

        [Fact]
        public void DtmWithoutUserInterfaceIsSavedAndTheLoadedOneTakesItsLanguage()
        {
            using (Online online = new Online())
            {
                // PropertyBag keeps the written values in Values, so the saved entries can be read
                // back.
                PropertyBag bag = new PropertyBag();
                ((UCOMIPersistPropertyBag)online.Dtm).Save(bag, true, true);
                // Saving with clearDirty and saveAllProperties set writes the system tag that was
                // given to Environment.
                Assert.Equal(FrameContainer.SystemTag, bag.Values["SystemTag"]);

                // The loaded DTM gets no Environment or frame, and Load receives a null error log;
                // SetLanguage must still succeed on it.
                BOInterface loaded = new BOInterface();
                ((UCOMIPersistPropertyBag)loaded).Load(bag, null);
                Assert.True(((IDtm)loaded).SetLanguage(1033));
            }
        }

        [Fact]
        public void OnLockDataSetKeepsTheLockWithoutError()
        {
            using (Online online = new Online())
            {
                // The DTM itself receives frame events through IFdtEvents.
                IFdtEvents events = online.Dtm;
                events.OnLockDataSet(FrameContainer.SystemTag, "engineer");
                // Called twice for the same tag, and nothing mentioning OnLockDataSet may reach
                // the info log.
                events.OnLockDataSet(FrameContainer.SystemTag, "engineer");
                // The log file must already exist, or ReadAllText throws FileNotFoundException.
                string log = File.ReadAllText(Path.Combine(online.Dtm.hkfunc.GetLoggerPath(), "InfoLogger.log"));
                Assert.DoesNotContain("OnLockDataSet", log);
            }
        }

        [Fact]
        public void AuditTrailTransactionsReachTheFrameOnlyWhenEnabled()
        {
            using (Online online = new Online())
            {
                // saveptr binds the AuditTrail to a DTM, and it can be rebound later, as below.
                AuditTrail auditTrail = new AuditTrail();
                auditTrail.saveptr(online.Dtm);

                // Before AuditTrailEnable, both transaction calls return false and reach no frame.
                Assert.False(auditTrail.AuditTrailStartTransaction());
                Assert.False(auditTrail.AuditTrailEndTransaction());
                Assert.True(auditTrail.AuditTrailEnable());
                Assert.True(auditTrail.AuditTrailStartTransaction());
                Assert.True(auditTrail.AuditTrailEndTransaction());
                Assert.True(auditTrail.AuditTrailStartTransaction());
                // Disabling while a transaction is open makes the closing call return false, and
                // that end is not sent, so the frame sees only three transaction events.
                Assert.True(auditTrail.AuditTrailDisable());
                Assert.False(auditTrail.AuditTrailEndTransaction());
                Assert.Equal(new[] { "OnStartTransaction MT2523_1", "OnEndTransaction MT2523_1", "OnStartTransaction MT2523_1" },
                    online.Frame.Events.Where(e => e.Contains("Transaction")));

                // Rebound to a DTM whose frame refuses transactions. Enabling still succeeds, but
                // the frame's false from OnStartTransaction comes back as false.
                BOInterface refused = new BOInterface();
                ((UCOMIPersistPropertyBag)refused).InitNew();
                ((IDtm)refused).Environment(FrameContainer.SystemTag, new RefusingFrame());
                auditTrail.saveptr(refused);
                Assert.True(auditTrail.AuditTrailEnable());
                Assert.False(auditTrail.AuditTrailStartTransaction());
            }
        }

        [Fact]
        public void LabelDictionaryGivesTheTextOfAnId()
        {
            // Needs no Environment or frame, but ReadLabelDictionary must run before
            // GetTextString.
            BOInterface dtm = new BOInterface();
            dtm.ReadLabelDictionary();
            Assert.Equal("Configuration", dtm.GetTextString("IDS_CONFIGURATION"));
            // An unknown id gives an empty string, not null or an exception.
            Assert.Equal("", dtm.GetTextString("IDS_UNKNOWN"));
        }
    }
}
