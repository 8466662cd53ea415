/*
 * Decodes a two-bit field of a register byte into one of four levels, off through three. The level
 * is stored in TempValue, and EDataRedundantCheck names the levels for XML.
 */
namespace Alrotra.CR50.Parameter
{
    using Telnelin.Services;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DataRedundantCheck : EnumerationType
    {
        /// <summary>
        /// Chains to the main constructor with a null lookup, an empty name and an all-zero
        /// register info.
        /// </summary>
        public DataRedundantCheck() : this(null, string.Empty, new ParameterRegisterInfo(0, 0, 0))
        {
        }

        public DataRedundantCheck(Lookup lookup, string name, ParameterRegisterInfo register) : base(lookup, name, register)
        {
        }

        public override void updateFromDevice(ref byte[] settings)
        {
            if (this.DataRegister != null)
            {
                // The masked results 0x00, 0x20, 0x40 and 0x60 each decode to that value shifted
                // right by five bits. For example, a byte of 0x49 under mask 0x60 gives 0x40, so
                // TempValue becomes 2. Any other masked value leaves TempValue as it was.
                switch (this.DataRegister.Data[this.ByteOffset]&this.BitMask)
                {
                    case 0:
                        this.TempValue = 0L;
                        return;

                    case 0x20:
                        this.TempValue = 1L;
                        return;

                    case 0x40:
                        this.TempValue = 2L;
                        return;

                    case 0x60:
                        this.TempValue = 3L;
                        return;
                }
            }
        }

        public enum EDataRedundantCheck : long
        {
            [XmlEnum(Name="off")]
            off,
            [XmlEnum(Name="one")]
            one,
            [XmlEnum(Name="two")]
            two,
            [XmlEnum(Name="three")]
            three
        }
    }
}
