using System;
using System.Text;

namespace Telnelin.Common.Utils
{
    public static class ZeroTerminatedCharArrayTool
    {
        /// <summary>
        /// The characters up to the first '\0' (all of them when there is none). Null gives an
        /// empty string.
        /// </summary>
        public static string ZeroTerminatedToString(char[] chars)
        {
            if (chars == null)
                return string.Empty;
            int end = Array.IndexOf(chars, '\0');
            return new string(chars, 0, end < 0 ? chars.Length : end);
        }

        /// <summary>
        /// The bytes up to the first 0, read as ASCII.
        /// </summary>
        public static string ZeroTerminatedToString(byte[] bytes)
        {
            if (bytes == null)
                return string.Empty;
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }
    }
}
