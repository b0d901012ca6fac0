/*
 * Declares the calls a protocol layer answers: initialisation, schema path, channel and bus
 * configuration passed as strings, and paired start and done calls for connecting and
 * disconnecting, whose document and commid arguments pass by reference.
 */
namespace InterfaceAssembly
{
    /// <summary>
    /// Field bus protocol layer that ProtocolCls loads at run time.
    /// </summary>
    public interface IFieldBusDevice
    {
        void Init();

        void StoreSchemaPath(string strXMLSchemaPath);

        string OnGetChannelParameters();

        void OnSetChannelParameters(ref string document);

        string OnGetBusConfig();

        void OnSetBusConfig(string strbusconfig);

        bool OnConnectStart(string slvaddr, string tag, ref string document);

        bool OnConnectDone(string document, ref string commid);

        bool OnDisconnectStart(string slvaddr, string tag, ref string document);

        bool OnDisconnectDone(string document);
    }
}
