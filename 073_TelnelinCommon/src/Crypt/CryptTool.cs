using System.Text;
using Telnelin.Common.Utils;

namespace Telnelin.Common.Crypt
{
    public static class CryptTool
    {
        /// <summary>
        /// Encodes the buffer in place. A null encoder leaves it as it is.
        /// </summary>
        public static void EncodeBuffer(byte[] buffer, IEncoder encoder)
        {
            if (buffer == null || encoder == null)
                return;
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = encoder.Encode(buffer[i], i);
        }

        /// <summary>
        /// Decodes the buffer in place. A null decoder leaves it as it is.
        /// </summary>
        public static void DecodeBuffer(byte[] buffer, IDecoder decoder)
        {
            if (buffer == null || decoder == null)
                return;
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = decoder.Decode(buffer[i], i);
        }

        /// <summary>
        /// Encodes the matrix text row by row: each row (rows separated by ';') is encoded as its
        /// UTF-8 bytes and written as hex, the rows joined by ';' again, so the row structure
        /// stays visible while the values do not.
        /// </summary>
        public static string EncodeTextMatrix(string text, IEncoder encoder)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            string[] rows = text.Split(';');
            for (int i = 0; i < rows.Length; i++)
            {
                byte[] buffer = Encoding.UTF8.GetBytes(rows[i].Trim());
                EncodeBuffer(buffer, encoder);
                rows[i] = Conversion.BinaryToHexString(buffer);
            }
            return string.Join(";", rows);
        }
    }
}
