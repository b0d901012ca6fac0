/*
 * Tests the HART protocol layer. ProtocolCls loads HART field-bus support depending on how it is
 * initialized, builds connect and disconnect request XML, and parses the responses. FieldBusHART
 * builds its requests from XML template files. Some tests briefly move the protocol DLL or
 * overwrite a shipped template, and restore it in a finally block so later tests still find the
 * shipped file.
 */
using System;
using System.IO;
using Protocols;
using Xunit;

namespace MT2523v1Dtm.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Opening root element that declares the HART communication and FDT data-type schema
        /// namespaces; tests append a body and the closing &lt;/FDT&gt; to form a full response
        /// document.
        /// </summary>
        private const string Fdt = "<FDT xmlns=\"x-schema:FDTHARTCommunicationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">";

        [Fact]
        public void InitDeviceLoadsFieldBusHartOnlyForTheHartProtocol()
        {
            ProtocolCls protocol = new ProtocolCls();
            Assert.False(protocol.InitDevice("00000000-0000-0000-0000-000000000000", false, 0));
            // With the HART UUID but the flag true and 1, InitDevice still reports success, yet
            // ChkProtSupport shows HART support was not loaded; the next call, with false and 0,
            // loads it.
            Assert.True(protocol.InitDevice(GenericCls.UUIDHart, true, 1));
            Assert.False(protocol.ChkProtSupport());
            Assert.True(protocol.InitDevice(GenericCls.UUIDHart, false, 0));
            Assert.True(protocol.ChkProtSupport());

            string request = "";
            // Connect fills request with a ConnectRequest carrying the tag and the given short
            // address.
            Assert.True(protocol.Connect("0", "LT-101", ref request));
            Assert.Contains("<ConnectRequest fdt:tag=\"LT-101\"", request);
            Assert.Contains("<ShortAddress shortAddress=\"0\"", request);

            // Hides the HART protocol assembly so re-initialization cannot find it and fails;
            // finally puts the file back even when the assertion throws.
            File.Move("HARTProtocol.dll", "HARTProtocol.dll.away");
            try
            {
                Assert.False(protocol.InitDevice(GenericCls.UUIDHart, false, 0));
            }
            finally
            {
                File.Move("HARTProtocol.dll.away", "HARTProtocol.dll");
            }
        }

        [Fact]
        public void ConnectResponseIsParsedAndACommunicationErrorReported()
        {
            ProtocolCls protocol = new ProtocolCls();
            protocol.InitDevice(GenericCls.UUIDHart, false, 0);
            string error = "";
            // A ConnectResponse with short and long addresses parses as success. A
            // CommunicationError element makes Connectdone return false and copies its
            // communicationError attribute into error.
            Assert.True(protocol.Connectdone(Fdt + "<ConnectResponse fdt:tag=\"LT-101\" preambleCount=\"5\" primaryMaster=\"1\" communicationReference=\"ref-1\">"
                + "<ShortAddress shortAddress=\"0\" /><LongAddress manufacturerId=\"62\" deviceTypeId=\"82\" address1=\"18\" address2=\"52\" address3=\"86\" />"
                + "</ConnectResponse></FDT>", ref error));
            Assert.False(protocol.Connectdone(Fdt + "<fdt:CommunicationError communicationError=\"noDevice\" /></FDT>", ref error));
            Assert.Equal("noDevice", error);
        }

        [Fact]
        public void ConnectResponseCarriesTheSlaveAddressAndIsReadBack()
        {
            FDTInterfaces.FieldBusHART hart = new FDTInterfaces.FieldBusHART();
            Assert.EndsWith("Templates", hart.DataReaderDTMConfig.GetValue("template"));
            string response = "";
            // OnConnectResponse wraps the given short address in a response with preambleCount 5
            // and primaryMaster 1, and OnConnectDone accepts that same document.
            Assert.True(hart.OnConnectResponse("3", "LT-101", ref response));
            Assert.Contains("<ConnectResponse fdt:tag=\"LT-101\" preambleCount=\"5\" primaryMaster=\"1\"", response);
            Assert.Contains("<ShortAddress shortAddress=\"3\"", response);
            string error = "";
            Assert.True(hart.OnConnectDone(response, ref error));
        }

        /// <summary>
        /// Replaces a shipped template with a bare FDT root for the duration of one request, then
        /// restores the saved text even if the request throws; returns the request's own result.
        /// </summary>
        private static bool WithEmptyTemplate(string template, Func<bool> request)
        {
            string file = Path.Combine(new CallBacks.Hookfunction().ReadTemplatePath(), template);
            string shipped = File.ReadAllText(file);
            File.WriteAllText(file, "<FDT />");
            try
            {
                return request();
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }

        [Fact]
        public void RequestsFromATemplateWithoutTheirElementAreRefused()
        {
            FDTInterfaces.FieldBusHART hart = new FDTInterfaces.FieldBusHART();
            string document = "", commid = "";
            // Each request must return false when its template has no request element; document
            // stays empty, so nothing partial was written into it.
            Assert.False(WithEmptyTemplate("HartConnectRequestTemplate.xml", () => hart.OnConnectStart("0", "LT-101", ref document)));
            Assert.False(WithEmptyTemplate("HartDisconnectRequestTemplate.xml", () => hart.OnDisconnectStart("ref-1", ref document)));
            Assert.False(WithEmptyTemplate("HartDataExchangeRequestTemplate.xml", () => hart.OnDataExchangeRequest("", ref commid)));
            Assert.Equal("", document);
        }

        [Fact]
        public void DisconnectRequestCarriesTheCommunicationReference()
        {
            ProtocolCls protocol = new ProtocolCls();
            protocol.InitDevice(GenericCls.UUIDHart, false, 0);
            string request = "";
            // The DisconnectRequest carries the communication reference passed in, and a
            // DisconnectResponse echoing it is accepted.
            Assert.True(protocol.Disconnect("0", "ref-1", ref request));
            Assert.Contains("<DisconnectRequest communicationReference=\"ref-1\"", request);
            Assert.True(protocol.Disconnectdone(Fdt + "<DisconnectResponse communicationReference=\"ref-1\" /></FDT>"));
        }
    }
}
