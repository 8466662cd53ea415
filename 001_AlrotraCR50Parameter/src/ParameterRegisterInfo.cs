/*
 * Locates a parameter in device data by register number, byte offset and bit mask. A default
 * instance has all three set to zero.
 */
namespace Alrotra.CR50.Parameter
{
    public struct ParameterRegisterInfo
    {
        public ParameterRegisterInfo(int regId, int offset, byte mask)
        {
            this.RegisterID = regId;
            this.ByteOffset = offset;
            this.BitMask = mask;
        }

        public int RegisterID;
        public int ByteOffset;
        public byte BitMask;
    }
}
