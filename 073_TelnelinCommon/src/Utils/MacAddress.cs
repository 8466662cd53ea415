using System;
using System.Globalization;
using System.Linq;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// A six-byte MAC address, written "00-11-22-AA-BB-CC" (':' is accepted as separator too).
    /// </summary>
    public class MacAddress
    {
        private readonly byte[] m_Bytes = new byte[6];

        /// <summary>
        /// Throws FormatException when the text is not six hex bytes.
        /// </summary>
        public MacAddress(string text)
        {
            string[] parts = (text ?? string.Empty).Trim().Split('-', ':');
            if (parts.Length == 1 && parts[0].Length == 12)
                parts = Enumerable.Range(0, 6).Select(i => parts[0].Substring(i * 2, 2)).ToArray();
            if (parts.Length != 6)
                throw new FormatException(string.Format("'{0}' is not a MAC address.", text));

            for (int i = 0; i < 6; i++)
                m_Bytes[i] = byte.Parse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Takes the six bytes at offset.
        /// </summary>
        public MacAddress(byte[] data, int offset)
        {
            Array.Copy(data, offset, m_Bytes, 0, 6);
        }

        public byte[] GetBytes()
        {
            return (byte[])m_Bytes.Clone();
        }

        public override string ToString()
        {
            return string.Join("-", m_Bytes.Select(b => b.ToString("X2")).ToArray());
        }
    }
}
