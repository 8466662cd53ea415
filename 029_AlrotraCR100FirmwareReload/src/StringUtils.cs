/*
 * Static conversions between hexadecimal text, unsigned integers and ASCII bytes.
 */
using System;
using System.Text;

namespace Alrotra.CR100.FirmwareReload
{
    public class StringUtils
    {
        public static UInt32 HexStringToInt(string hexString, int start, int count)
        {
            // Parses count hex digits from start; for example, ("S1130000", 2, 2) yields 0x13 =
            // 19. Bad digits throw FormatException, and too many digits throw OverflowException.
            return Convert.ToUInt32(hexString.Substring(start, count), 16);
        }

        public static UInt64 HexStirngToLong(string hexString, int start, int count)
        {
            return Convert.ToUInt64(hexString.Substring(start, count), 16);
        }

        public static byte[] StringToByteArray(string str)
        {
            // Characters outside ASCII become '?' bytes.
            return new System.Text.ASCIIEncoding().GetBytes(str);
        }

        public static string ByteArrayToString(byte[] arr)
        {
            return new System.Text.ASCIIEncoding().GetString(arr);
        }

        public static string ByteArrayToString(byte[] arr, int index, int count)
        {
            return new System.Text.ASCIIEncoding().GetString(arr, index, count);
        }
    }
}
