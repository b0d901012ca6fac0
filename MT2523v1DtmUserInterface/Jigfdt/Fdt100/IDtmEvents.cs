/*
 * Declares the COM interface through which a single callback reports a closed application.
 */
using System.Runtime.InteropServices;

namespace Jigfdt.Fdt100
{
    [ComImport]
    [Guid("F15BA42E-BBF1-42ED-8009-7F664A002CFB")]
    [TypeIdentifier]
    public interface IDtmEvents
    {
        /// <summary>
        /// Dispatch id 6 binds this method; the invoke id is marshaled as a BSTR.
        /// </summary>
        [DispId(6)]
        void OnApplicationClosed([In][MarshalAs(UnmanagedType.BStr)] string invokeId);
    }
}
