/*
 * Frames meter commands: ToMeter appends a checksum suffix to the command text and encodes the
 * whole string as UTF-8.
 */
using System.Text;

namespace GlucoseDeviceReader
{
    public static class Message
    {
        public static byte[] ToMeter(this string target) => Encoding.UTF8.GetBytes(target + ModRTU_CRC(target));
        private static string ModRTU_CRC(string text) => ModRTU_CRC(text.ToCharArray());
        /// <summary>
        /// Computes the Modbus RTU CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over the
        /// first slen characters, or all of them, and returns it as a decimal string between a
        /// fixed leading control character and a carriage return.
        /// </summary>
        public static string ModRTU_CRC(char[] buf, int? slen = default)
        {
            ushort crc = 0xFFFF;
            int i, j, len = slen ?? buf.Length;
            for (i = 0; i < len; i++)
            {
                crc ^= (ushort)buf[i];
                for (j = 8; j != 0; j--)
                {
                    if ((crc & 0x0001) != 0) { crc >>= 1; crc ^= 0xA001; }
                    else crc >>= 1;
                }
            }
            return "\u0006" + crc.ToString().Trim() + "\r";
        }
    }
}
