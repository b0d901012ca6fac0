using System.Text;

namespace FDTInterfaces
{
    public static class BitByBitConverter
    {
        /// <summary>
        /// Writes each byte as two hex digits, as the HART byteArray attribute carries them.
        /// </summary>
        public static string ByteArrayToHexString(byte[] bytes)
        {
            // Each byte gives exactly two characters, so three bytes make a six-character string.
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }
    }
}
