using System.Text;

namespace Symerix.Net.Engine
{
    public static class ByteExtensions
    {
        /// <summary>
        /// Two hex digits a byte, in order: {0x0A, 0x1B} gives "0A1B".
        /// </summary>
        public static string BytesToHexString(this byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
