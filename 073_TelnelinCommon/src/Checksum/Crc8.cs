using System.Security.Cryptography;

namespace Telnelin.Common.Checksum
{
    /// <summary>
    /// CRC-8, most significant bit first, without reflection and final XOR, so that running the
    /// CRC over data followed by its own CRC byte gives 0. With Polynom_9B and init 0 the check
    /// value of "123456789" is 0xEA.
    /// A cumulative instance keeps its register across ComputeHash calls: each call continues
    /// the CRC over everything hashed so far.
    /// </summary>
    public class Crc8 : HashAlgorithm
    {
        public const byte Polynom_9B = 0x9B;

        private readonly byte[] m_Table = new byte[256];
        private readonly byte m_Init;
        private readonly bool m_Cumulative;
        private byte m_Crc;

        public Crc8(byte polynom, byte init) : this(polynom, init, false) { }

        private Crc8(byte polynom, byte init, bool cumulative)
        {
            HashSizeValue = 8;
            m_Init = init;
            m_Cumulative = cumulative;
            for (int i = 0; i < 256; i++)
            {
                byte crc = (byte)i;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ polynom) : (byte)(crc << 1);
                m_Table[i] = crc;
            }
            m_Crc = m_Init;
        }

        /// <summary>
        /// Cumulative CRC-8 with Polynom_9B and init 0.
        /// </summary>
        public static Crc8 CreateCumulativ()
        {
            return new Crc8(Polynom_9B, 0x00, true);
        }

        /// <summary>
        /// Adds one byte and returns the CRC so far.
        /// </summary>
        public byte ComputeHash(byte value)
        {
            return ComputeHash(new byte[] { value })[0];
        }

        public override void Initialize()
        {
            if (!m_Cumulative)
                m_Crc = m_Init;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
                m_Crc = m_Table[m_Crc ^ array[i]];
        }

        protected override byte[] HashFinal()
        {
            return new byte[] { m_Crc };
        }
    }
}
