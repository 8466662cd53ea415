/*
 * Turns a masked bit-field of a register byte into a two-state value. updateFromDevice stores 1 or
 * 0 in TempValue, which lines up with eBool's False (0) and True (1).
 */
namespace Alrotra.CR50.Parameter
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public abstract class BoolParameterType : EnumerationType
    {
        public BoolParameterType()
        {
        }

        public BoolParameterType(Telnelin.Services.Lookup lookup, string instanceName, ParameterRegisterInfo register) : base(lookup, instanceName, register)
        {
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null && (this.BitMask > 0))
            {
                // The result is 1 only when every bit of BitMask is set: with mask 9, a byte of
                // 0x08 gives 0 and 0x09 gives 1. A zero mask or a null register leaves TempValue
                // unchanged.
                this.TempValue = Convert.ToInt64((this.DataRegister.Data[this.ByteOffset] & this.BitMask) == this.BitMask);
            }
        }

        public enum eBool : long
        {
            [XmlEnum(Name="false")]
            False,
            [XmlEnum(Name="true")]
            True
        }
    }
}
