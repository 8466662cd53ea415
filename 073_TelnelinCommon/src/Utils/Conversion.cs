using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// Text conversions: binary to hex text and back, and the matrix text used by matrix
    /// parameters. A matrix is written row by row, rows separated by ';' and the values of a row
    /// by ',' (invariant culture), for example "1,2;3,4".
    /// </summary>
    public static class Conversion
    {
        public static string BinaryToHexString(byte[] buffer)
        {
            return buffer == null ? null : BinaryToHexString(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Two upper-case hex digits per byte, no separator; for example {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string BinaryToHexString(byte[] buffer, int offset, int length)
        {
            StringBuilder sb = new StringBuilder(length * 2);
            for (int i = offset; i < offset + length; i++)
            {
                sb.Append(buffer[i].ToString("X2", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reverses BinaryToHexString; white space is skipped, an odd digit count or a non-hex
        /// character throws FormatException.
        /// </summary>
        public static byte[] HexStringToBinary(string hex)
        {
            if (hex == null)
                return null;

            string digits = new string(hex.Where(c => !char.IsWhiteSpace(c)).ToArray());
            if (digits.Length % 2 != 0)
                throw new FormatException(string.Format("The hex string '{0}' has an odd number of digits.", hex));

            byte[] buffer = new byte[digits.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return buffer;
        }

        public static long[][] TextToLongMatrix(string text)
        {
            return TextToMatrix(text, s => long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
        }

        public static double[][] TextToDoubleMatrix(string text)
        {
            return TextToMatrix(text, s => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture));
        }

        public static string MatrixToText(long[][] matrix)
        {
            if (matrix == null)
                return string.Empty;

            return string.Join(";", matrix.Select(row => string.Join(",",
                (row ?? new long[0]).Select(v => v.ToString(CultureInfo.InvariantCulture)).ToArray())).ToArray());
        }

        private static T[][] TextToMatrix<T>(string text, Func<string, T> parse)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                return new T[0][];

            List<T[]> rows = new List<T[]>();
            foreach (string row in text.Split(';'))
            {
                string trimmed = row.Trim();
                if (trimmed.Length == 0)
                    continue;
                rows.Add(trimmed.Split(',').Select(v => parse(v.Trim())).ToArray());
            }
            return rows.ToArray();
        }
    }
}
