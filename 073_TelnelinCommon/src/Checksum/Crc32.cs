using System;
using System.Security.Cryptography;

namespace Telnelin.Common.Checksum
{
    /// <summary>
    /// CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, init and final XOR 0xFFFFFFFF; check
    /// value of "123456789" is 0xCBF43926). Hash holds the value in the machine's byte order, so
    /// BitConverter.ToUInt32(Hash, 0) gives it back as a number.
    /// A cumulative instance keeps its register across ComputeHash calls: each call continues
    /// the CRC over everything hashed so far.
    /// </summary>
    public class Crc32 : HashAlgorithm
    {
        private static readonly uint[] s_Table = CreateTable(0xEDB88320);

        private readonly bool m_Cumulative;
        private uint m_Crc = 0xFFFFFFFF;

        public Crc32() : this(false) { }

        private Crc32(bool cumulative)
        {
            HashSizeValue = 32;
            m_Cumulative = cumulative;
        }

        public static Crc32 CreateCumulativ()
        {
            return new Crc32(true);
        }

        /// <summary>
        /// The CRC of everything hashed so far (for a cumulative instance).
        /// </summary>
        public uint Value
        {
            get { return ~m_Crc; }
        }

        private static uint[] CreateTable(uint polynom)
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint crc = i;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ polynom : crc >> 1;
                table[i] = crc;
            }
            return table;
        }

        public override void Initialize()
        {
            if (!m_Cumulative)
                m_Crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
                m_Crc = s_Table[(m_Crc ^ array[i]) & 0xFF] ^ (m_Crc >> 8);
        }

        protected override byte[] HashFinal()
        {
            return BitConverter.GetBytes(~m_Crc);
        }
    }
}
