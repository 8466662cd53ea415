namespace Telnelin.Common.Crypt
{
    /// <summary>
    /// XORs every byte with one key byte; encoding and decoding are the same operation.
    /// </summary>
    public class XorDeEncoder : IDeEncoder
    {
        private readonly byte m_Key;

        public XorDeEncoder(byte key)
        {
            m_Key = key;
        }

        public byte Encode(byte value, int index)
        {
            return (byte)(value ^ m_Key);
        }

        public byte Decode(byte value, int index)
        {
            return (byte)(value ^ m_Key);
        }
    }
}
