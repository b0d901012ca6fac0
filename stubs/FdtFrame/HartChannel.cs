// Stand-in for the frame's HART communication channel and the MT2523 device behind it (host and device).
// It answers every request later, queued on the WPF dispatcher, as a real channel does.
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Xml;
using Jigfdt.Fdt100;

namespace FdtFrame
{
    /// <summary>
    /// The device: response bytes per read command; a write command stores its data into its read command and echoes it.
    /// </summary>
    public class HartDevice
    {
        public bool Answering = true;

        public readonly Dictionary<int, byte[]> Responses = new Dictionary<int, byte[]>
        {
            { 0, Hex("FE3E52050701032800123456") },
            { 3, Hex("414800002F42280000") },
            { 12, Hex("354CB5CB380E3CEB4939605325616051204E4CD2545054A0") },
            { 13, Hex("314B71C3182030558532050138B8318208200F037C") },
            { 16, Hex("01E240") },
            { 20, Hex("4E6F7274682054616E6B204C6576656C20202020202020202020202020202020") },
            { 130, Hex("2F2001") }
        };

        private static readonly Dictionary<int, int> ReadCommandOf = new Dictionary<int, int> { { 17, 12 }, { 18, 13 }, { 22, 20 }, { 131, 130 } };

        public byte[] Execute(int command, byte[] data)
        {
            int readCommand;
            if (ReadCommandOf.TryGetValue(command, out readCommand))
            {
                // A write is stored and echoed whatever its length, whereas a real HART device
                // rejects a write with too few data bytes, answering with an error response code.
                Responses[readCommand] = data;
                return data;
            }
            byte[] response;
            // A command with no stored response gives empty data here, and the channel still
            // reports response code 0 for it, whereas a real HART device answers a command it does
            // not implement with an error response code.
            return Responses.TryGetValue(command, out response) ? response : new byte[0];
        }

        public static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }

    public class HartChannel : IFdtCommunication
    {
        private const string Head = "<FDT xmlns=\"x-schema:FDTHARTCommunicationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">";

        public readonly HartDevice Device = new HartDevice();

        /// <summary>
        /// The requests as they came: "Connect", "Transaction N", "Disconnect".
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        private IFdtCommunicationEvents callback;
        private string communicationReference;

        public string GetSupportedProtocols()
        {
            return "<FDT xmlns=\"x-schema:DTMProtocolsSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:BusCategories>"
                + "<fdt:BusCategory busCategory=\"036D1498-387B-11D4-86E1-00E0987270B9\" /></fdt:BusCategories></FDT>";
        }

        public bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string xmlDocument)
        {
            this.callback = callback;
            Requests.Add("Connect");
            XmlElement request = Element(xmlDocument, "ConnectRequest");
            communicationReference = Guid.NewGuid().ToString();
            string response = Device.Answering
                ? "<ConnectResponse fdt:tag=\"" + request.GetAttribute("fdt:tag") + "\" preambleCount=\"5\" primaryMaster=\"1\" communicationReference=\""
                  + communicationReference + "\"><ShortAddress shortAddress=\"" + ((XmlElement)request.FirstChild).GetAttribute("shortAddress") + "\" /></ConnectResponse>"
                : "<fdt:CommunicationError communicationError=\"noDevice\" />";
            Answer(() => callback.OnConnectResponse(invokeId, Head + response + "</FDT>"));
            return true;
        }

        public bool TransactionRequest(string invokeId, string xmlDocument)
        {
            XmlElement request = Element(xmlDocument, "DataExchangeRequest");
            int command = int.Parse(request.GetAttribute("commandNumber"));
            Requests.Add("Transaction " + command);
            if (!Device.Answering)
                return true;
            byte[] data = HartDevice.Hex(((XmlElement)request.FirstChild).GetAttribute("byteArray"));
            string byteArray = BitConverter.ToString(Device.Execute(command, data)).Replace("-", "");
            string response = Head + "<DataExchangeResponse commandNumber=\"" + command + "\" communicationReference=\"" + communicationReference + "\">"
                + "<fdt:CommunicationData byteArray=\"" + byteArray + "\" /><DeviceStatus deviceStatus=\"0\"><CommandResponse value=\"0\" /></DeviceStatus>"
                + "</DataExchangeResponse></FDT>";
            Answer(() => callback.OnTransactionResponse(invokeId, response));
            return true;
        }

        public bool DisconnectRequest(string invokeId, string xmlDocument)
        {
            Requests.Add("Disconnect");
            string response = Head + "<DisconnectResponse communicationReference=\"" + communicationReference + "\" /></FDT>";
            Answer(() => callback.OnDisconnectResponse(invokeId, response));
            return true;
        }

        private static XmlElement Element(string xmlDocument, string name)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlDocument);
            return (XmlElement)document.GetElementsByTagName(name)[0];
        }

        private static void Answer(Action answer)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, answer);
        }
    }
}
