using System.Text;

namespace Telnelin.Common.Utils
{
    public static class HexTool
    {
        /// <summary>
        /// Classic hex dump, 16 bytes a line: the offset (4 hex digits), the bytes in hex and the
        /// printable characters ('.' for the others), lines separated by "\r\n".
        /// </summary>
        public static string Dump(byte[] data, int offset, int length)
        {
            StringBuilder sb = new StringBuilder();
            if (data == null)
                return string.Empty;

            for (int line = 0; line < length; line += 16)
            {
                if (line > 0)
                    sb.Append("\r\n");
                sb.AppendFormat("{0:X4}  ", line);

                StringBuilder text = new StringBuilder();
                for (int i = 0; i < 16; i++)
                {
                    if (line + i < length)
                    {
                        byte b = data[offset + line + i];
                        sb.AppendFormat("{0:X2} ", b);
                        text.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
                    }
                    else
                    {
                        sb.Append("   ");
                    }
                }
                sb.Append(' ').Append(text);
            }
            return sb.ToString();
        }
    }
}
