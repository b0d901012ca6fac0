/*
 * Tests for the support libraries the DTM is built on: the logger, the CallBacks path and XML
 * helpers, the FdtXmler dynamic XML reader, the serializable communication files and
 * CustomDataType. Most tests build their input inline. The path and communication-file tests read
 * the shipped DEVICE_CONFIG folder, either by absolute path under the base directory or relative
 * to the current directory. Round-trip tests compare serialized text, so any field that
 * serialization drops or changes shows up as a mismatch.
 */
using System;
using System.IO;
using System.Xml;
using CallBacks;
using FdtXmler;
using FdtXmler.Communication;
using GenericBO;
using Logger;
using Xunit;

namespace MT2523v1Dtm.Tests
{
    public class LoggerTests
    {
        /// <summary>
        /// A fresh folder for each test, since xUnit creates a new instance of the class per test.
        /// The folder is not deleted afterwards.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        [Fact]
        public void MessagesAboveTheConfiguredLevelAreNotWritten()
        {
            LogService logService = new LogService();
            // The log file is named from the second argument plus .log, inside the given folder.
            logService.Initialize(LogLevel.Warning, "Device", directory);
            logService.LogMessage(LogLevel.Error, "Upload", "no response");
            logService.LogMessage(LogLevel.Info, "Upload", "started");
            string log = File.ReadAllText(Path.Combine(directory, "Device.log"));
            // Each entry puts level and source on one line and the message on the next, separated
            // by CRLF.
            Assert.Contains("Level: Error, Source: Upload\r\nno response", log);
            // With Warning configured, an Error entry is written and an Info entry is not.
            Assert.DoesNotContain("started", log);
            // While another handle holds the file with FileShare.None, LogMessage must return
            // without throwing; the test does not check whether the entry is kept.
            using (new FileStream(Path.Combine(directory, "Device.log"), FileMode.Open, FileAccess.Read, FileShare.None))
                logService.LogMessage(LogLevel.Error, "Upload", "while the file is held");
        }

        [Fact]
        public void FileNamesWithADirectoryOrEmptyAreRefused()
        {
            LogService logService = new LogService();
            // A name with a folder part (here with a forward slash) or an empty name is refused
            // with ArgumentException. Assert.Throws demands that exact type.
            Assert.Throws<ArgumentException>(() => logService.Initialize(LogLevel.Info, "logs/Device", directory));
            Assert.Throws<ArgumentException>(() => logService.Initialize(LogLevel.Info, "", directory));
        }
    }

    public class CallBacksTests
    {
        /// <summary>
        /// An absolute path under the base directory, which is where Hookfunction's answers must
        /// point, whatever the current directory.
        /// </summary>
        private static string Installed(string folder)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DEVICE_CONFIG", folder);
        }

        [Fact]
        public void HookfunctionGivesThePathsOfDeviceConfig()
        {
            // DataReaderDTMConfig answers element names from the DEVICE_CONFIG settings with
            // absolute folder paths.
            Assert.Equal(Installed("FDTXML"), new Hookfunction().DataReaderDTMConfig.GetValue("FDTXML"));
            Hookfunction hookfunction = new Hookfunction();
            // ReadRegistry gives the same FDTXML folder.
            Assert.Equal(Installed("FDTXML"), hookfunction.ReadRegistry());
            // File names are appended with a backslash, so these expectations hold where
            // Path.Combine also uses backslashes, as on Windows.
            Assert.Equal(Installed("FDTXML") + "\\DTMInformation.xml", hookfunction.OnDTMBOGetInformation());
            Assert.Equal(Installed("FDTXML") + "\\DeviceParameters.xml", hookfunction.OnDTMBOGetDevCmdParam());
            Assert.Equal(Installed("FDTXML") + "\\DeviceUserInterfaceParameters.xml", hookfunction.OnDTMBOGetUserInterfaceParam());
            Assert.Equal(Installed("Templates"), hookfunction.ReadTemplatePath());
            Assert.Equal(Installed("Images"), hookfunction.GetFdtDtmImagePath());
            Assert.Equal(Installed("Languages"), hookfunction.GetFdtDtmLanguageStringsPath());
            Assert.Equal(Installed("Logger"), hookfunction.GetLoggerPath());
        }

        [Fact]
        public void DataReaderReadsTheElementsOfTheRoot()
        {
            XmlDocument document = new XmlDocument();
            // The reader finds children of the root by element name and steps over the comment
            // node; a name that is not present gives null.
            document.LoadXml("<?xml version=\"1.0\"?><DeviceConfig><FDTXML>xml</FDTXML><!-- note --><Logger>log</Logger></DeviceConfig>");
            DataReader reader = new DataReader(document);
            Assert.Equal("log", reader.GetValue("Logger"));
            Assert.Null(reader.GetValue("BinImages"));

            // Without an XML declaration the lookup works the same.
            document.LoadXml("<DeviceConfig><Logger>log</Logger></DeviceConfig>");
            Assert.Equal("log", new DataReader(document).GetValue("Logger"));
            // Two FDTXML elements ahead of Logger do not stop the lookup of Logger.
            document.LoadXml("<?xml version=\"1.0\"?><DeviceConfig><FDTXML>a</FDTXML><FDTXML>b</FDTXML><Logger>log</Logger></DeviceConfig>");
            Assert.Equal("log", new DataReader(document).GetValue("Logger"));
        }

        [Fact]
        public void XmlDomHelperBuildsFdtAndFunctionDocuments()
        {
            XmlDocument document = null;
            XmlElement root = null;
            // Both arguments are ref. The helper creates the document and an empty FDT root, with
            // the declaration written in single quotes.
            XmlDOMHelper.Create_XMLDom_Fdt(ref document, ref root);
            Assert.Equal("<?xml version='1.0' encoding='UTF-8'?><FDT />", document.OuterXml);

            XmlElement status = null;
            // Three flags yield five attributes written as "0" or "1". For false, true, false the
            // result is checked 0, enabled 1, hidden 1, separator 0 and toggle 0.
            XmlDOMHelper.Create_FunctionStatus_XmlElement(false, true, false, ref document, ref status);
            Assert.Equal("<Status checked=\"0\" enabled=\"1\" hidden=\"1\" separator=\"0\" toggle=\"0\" />", status.OuterXml);

            // The empty function document has DTMFunctionsSchema as its default namespace and a
            // Functions element whose name, in the FDTDataTypesSchema namespace, is a dash.
            XmlDocument functions = new XmlDOMHelper().Create_EmptyFunctionXml();
            XmlElement functionsElement = (XmlElement)functions.GetElementsByTagName("Functions")[0];
            Assert.Equal("x-schema:DTMFunctionsSchema.xml", functions.DocumentElement.GetAttribute("xmlns"));
            Assert.Equal("-", functionsElement.GetAttribute("name", "x-schema:FDTDataTypesSchema.xml"));
        }

        [Fact]
        public void AttributesAreFetchedWithoutNullPadding()
        {
            XmlDocument document = new XmlDocument();
            // The attribute holds literal backslash-zero text after MT2523, since XML does not
            // unescape backslashes.
            document.LoadXml("<FDT xmlns:dtmpara=\"x-schema:DTMParameterSchema.xml\"><dtmpara:Module name=\"MT2523\\00\\0000\" /></FDT>");
            XmlDOMHelper helper = new XmlDOMHelper();
            // Fetch_QueryforModule supplies the query for the dtmpara Module element. The value
            // comes back cut before the first backslash-zero run.
            Assert.Equal("MT2523", helper.Get_XmlAttribute(document, XmlDOMHelper.Fetch_QueryforModule(), "name"));
            // Only the returned value is trimmed; the document still holds the padded text.
            Assert.Contains("name=\"MT2523\\00\\0000\"", document.OuterXml);
            // The FDT root has no name attribute, so the result is an empty string, not null.
            Assert.Equal("", XmlDOMHelper.Fetch_XmlAttributeValue(document.DocumentElement, "name"));
        }

        [Fact]
        public void LoadXmlDocCopiesGoodXmlAndRefusesNone()
        {
            XmlDocument source = new XmlDocument();
            source.LoadXml("<FDT><DtmDevice /></FDT>");
            XmlDocument target = null;
            // The target may be null on entry, and a successful copy yields the same XML text.
            Assert.True(XmlDOMHelper.Load_XmlDoc(ref source, ref target));
            Assert.Equal(source.OuterXml, target.OuterXml);
            XmlDocument empty = new XmlDocument();
            // A document with no root element is refused.
            Assert.False(XmlDOMHelper.Load_XmlDoc(ref empty, ref target));
        }

        [Fact]
        public void SelectionListIsMadeFromAWriteItemList()
        {
            XmlDocument items = new XmlDocument();
            items.LoadXml("<FDT><DtmItemList><DtmItem id=\"TAG\" /><DtmItem id=\"DATE\" /></DtmItemList></FDT>");
            XmlDocument selection = null;
            // Each DtmItem yields one DtmItemSelection, in the same order. Its id moves from no
            // namespace into the FDTDataTypesSchema namespace.
            new XmlDOMHelper().CreateSelectionListFromWriteItemList(items, ref selection);
            XmlNodeList selected = selection.GetElementsByTagName("DtmItemSelection");
            Assert.Equal(2, selected.Count);
            Assert.Equal("DATE", ((XmlElement)selected[1]).GetAttribute("id", "x-schema:FDTDataTypesSchema.xml"));
        }

        [Fact]
        public void AuditTrailDocumentsDescribeTheEvent()
        {
            // The second argument becomes the display attribute of the AuditTrailFunctionEvent
            // element.
            XmlDocument function = XmlDOMHelper.Create_AuditTrail_FunctionEventXml("Upload", "Upload from device");
            Assert.Equal("Upload from device", ((XmlElement)function.GetElementsByTagName("AuditTrailFunctionEvent")[0]).GetAttribute("display", "x-schema:FDTDataTypesSchema.xml"));

            XmlDocument status = new XmlDOMHelper().Create_AuditTrail_DeviceStatusEventXml("Status", "fdtStatusError");
            Assert.Equal("fdtStatusError", ((XmlElement)status.GetElementsByTagName("AuditTrailDeviceStatusEvent")[0]).GetAttribute("statusFlag", "x-schema:FDTDataTypesSchema.xml"));

            XmlDocument variable = null;
            // The old value holds real NUL characters, which are trimmed from its display. The old
            // value comes first and the new one second.
            Assert.True(new XmlDOMHelper().Create_AuditTrail_VariableEventXml(ref variable, "TAG", "LT-101\0\0", "LT-202"));
            XmlNodeList values = variable.GetElementsByTagName("AuditTrailVariable");
            Assert.Equal("LT-101", ((XmlElement)values[0]).GetAttribute("display", "x-schema:FDTDataTypesSchema.xml"));
            Assert.Equal("LT-202", ((XmlElement)values[1]).GetAttribute("display", "x-schema:FDTDataTypesSchema.xml"));
        }
    }

    public class FdtXmlerTests
    {
        [Fact]
        public void DynamicXmlNodeReachesElementsAndAttributes()
        {
            // LoadXml returns a DynamicXMLNode for the root. Its Try methods are called directly
            // here, and TryGetIndex gets a null binder.
            DynamicXMLNode fdt = new FdtXmler.FdtXmler().LoadXml("<FDT><DtmDevice tag=\"LT-101\"><Module name=\"A\" /><Module name=\"B\" /></DtmDevice></FDT>");
            object device, tag, second, name, text;
            // TryGetMember finds a child element by name, giving a node, or an attribute, giving
            // its string. It returns false when neither exists.
            Assert.True(fdt.TryGetMember("DtmDevice", out device));
            Assert.False(fdt.TryGetMember("Missing", out text));
            // The index picks among child elements: 1 is the second Module, and 2 is past the end.
            Assert.True(((DynamicXMLNode)device).TryGetIndex(null, new object[] { 1 }, out second));
            Assert.True(((DynamicXMLNode)second).TryGetMember("name", out name));
            Assert.Equal("B", name);
            Assert.False(((DynamicXMLNode)device).TryGetIndex(null, new object[] { 2 }, out text));
            // TrySetMember changes an existing attribute but does not add a missing one. The
            // ToString output shows that the change reaches the underlying XML.
            Assert.True(((DynamicXMLNode)device).TrySetMember("tag", "LT-202"));
            Assert.False(((DynamicXMLNode)device).TrySetMember("missing", "x"));
            Assert.True(fdt.TryInvokeMember("ToString", new object[0], out text));
            Assert.Contains("tag=\"LT-202\"", (string)text);
            // On a Module with no children, index 0 gives B, the value of its only attribute.
            Assert.True(((DynamicXMLNode)second).TryGetIndex(null, new object[] { 0 }, out name));
            Assert.Equal("B", name);
            // An unknown method name gives false.
            Assert.False(fdt.TryInvokeMember("NoSuchMethod", new object[0], out text));
        }

        [Fact]
        public void DocumentsFailingValidationAreRefused()
        {
            // An inline DTD lets validation run without a schema file: FDT must be empty and may
            // carry a tag attribute.
            const string Dtd = "<!DOCTYPE FDT [<!ELEMENT FDT EMPTY><!ATTLIST FDT tag CDATA #IMPLIED>]>";
            FdtXmler.FdtXmler xmler = new FdtXmler.FdtXmler();
            // An undeclared element fails validation. LoadXml then gives null, and the FdtXmler's
            // ToString holds the reason.
            Assert.Null(xmler.LoadXml(Dtd + "<FDT><Level /></FDT>"));
            Assert.Contains("Reason: The 'Level' element is not declared.", xmler.ToString());
            Assert.NotNull(xmler.LoadXml(Dtd + "<FDT tag=\"LT-101\" />"));
        }

        [Fact]
        public void LoadFromFileReadsTheFileAndRefusesAnEmptyName()
        {
            FdtXmler.FdtXmler xmler = new FdtXmler.FdtXmler();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, "<FDT><DtmDevice tag=\"LT-101\" /></FDT>");
            object device;
            Assert.True(xmler.LoadFromFile(file).TryGetMember("DtmDevice", out device));
            File.WriteAllText(file, "<FDT><DtmDevice></FDT>");
            // Malformed XML throws XmlException, unlike a validation failure, which gives null.
            Assert.Throws<XmlException>(() => xmler.LoadFromFile(file));
            // Opening the file exclusively succeeds only if the failed load released its handle.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            // An empty name throws ArgumentNullException, and Assert.Throws would not accept a
            // plain ArgumentException in its place.
            Assert.Throws<ArgumentNullException>(() => xmler.LoadFromFile(""));
        }
    }

    public class CommunicationFileTests
    {
        /// <summary>
        /// Unlike the helper of the same name in DtmTests, this returns the relative path, not the
        /// file text.
        /// </summary>
        private static string Shipped(string file)
        {
            return Path.Combine("DEVICE_CONFIG", "FDTXML", file);
        }

        [Fact]
        public void DeviceParametersRoundTrip()
        {
            GenFDTDTMDeviceParameters parameters = GenFDTDTMDeviceParameters.LoadFromFile(Shipped("DeviceParameters.xml"));
            // HARDWARE_REVISION is stored as DataByte1MaskF8, the storage the upload test decodes.
            Assert.Equal("DataByte1MaskF8", parameters.DevParamsList[0].DevParamList.Find(p => p.name == "HARDWARE_REVISION").storage);
            // A Serialize then Deserialize must keep the nested lists: the eleventh command is
            // 131, and its first write list names LOOP_CURRENT_MODE third.
            GenFDTDTMDeviceParameters copy = GenFDTDTMDeviceParameters.Deserialize(parameters.Serialize());
            Assert.Equal(131, copy.DevCommandsList[0].DevCmdList[10].cmd);
            Assert.Equal("LOOP_CURRENT_MODE", copy.DevCommandsList[0].DevCmdList[10].ParamsWriteList[0].DevCmd2ParamList[2].nm);

            string file = Path.GetTempFileName();
            copy.SaveToFile(file);
            GenFDTDTMDeviceParameters loaded;
            // This overload reports success as a bool instead of throwing.
            Assert.True(GenFDTDTMDeviceParameters.LoadFromFile(file, out loaded));
            // Comparing the serialized texts checks that the file round trip loses nothing.
            Assert.Equal(parameters.Serialize(), loaded.Serialize());
            Exception error;
            // Truncated XML gives false and passes the exception back through the out argument.
            Assert.False(GenFDTDTMDeviceParameters.Deserialize("<GenFDTDTMDeviceParameters", out loaded, out error));
            Assert.NotNull(error);
        }

        [Fact]
        public void UserInterfaceParametersRoundTrip()
        {
            UserInterfaceParameters parameters = UserInterfaceParameters.LoadFromFile(Shipped("DeviceUserInterfaceParameters.xml"));
            // A value is edited before serializing, so the round trip must carry edits and not
            // just the shipped content.
            parameters.RequestGroupList[0].RequestGroupList[2].IncludedParamList[0].value = "LT-101";
            UserInterfaceParameters copy = UserInterfaceParameters.Deserialize(parameters.Serialize());
            Assert.Equal("Device Information", copy.RequestGroupList[0].RequestGroupList[2].name);
            Assert.Equal("LT-101", copy.RequestGroupList[0].RequestGroupList[2].IncludedParamList[0].value);

            string file = Path.GetTempFileName();
            Exception error;
            Assert.True(copy.SaveToFile(file, out error));
            // The file written from the copy reads back to the same text as the edited original.
            Assert.Equal(parameters.Serialize(), UserInterfaceParameters.LoadFromFile(file).Serialize());
            UserInterfaceParameters loaded;
            // A missing file and malformed text each give false rather than throwing.
            Assert.False(UserInterfaceParameters.LoadFromFile(file + ".missing", out loaded));
            Assert.False(UserInterfaceParameters.Deserialize("<UserInterfaceParameters><", out loaded));
        }
    }

    public class CustomDataTypeTests
    {
        [Fact]
        public void ApplyAndCancelChanges()
        {
            // Built with device value 10, and its DataType comes out as String.
            CustomDataType value = new CustomDataType("PV", "10", "in", true, false);
            Assert.Equal(DataType.String, value.DataType);
            // The test sets Modified itself after changing the user interface value.
            value.UserInterfaceValue = "12";
            value.Modified = true;
            // ApplyChanges copies the user interface value into the device value and clears
            // Modified.
            value.ApplyChanges();
            Assert.Equal("12", value.DeviceValue);
            Assert.False(value.Modified);
            value.UserInterfaceValue = "14";
            value.Modified = true;
            // CancelChanges puts the device value back into the user interface value and clears
            // Modified.
            value.CancelChanges();
            Assert.Equal("12", value.UserInterfaceValue);
            Assert.False(value.Modified);
        }
    }
}
