/*
 * Models the Code128CheckDigit setting as a three-value enumeration parameter. The constructor
 * maps each ECode128CheckDigit value to a command string for initData. updateFromDevice turns the
 * masked register byte back into an option index held in TempValue.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Code128
{
    /// <summary>
    /// Contains the data for the parameter Code128CheckDigit
    /// </summary>
    [Serializable]
    public class Code128CheckDigit : Alrotra.CR50.Parameter.EnumerationType
    {

        /// <summary>
        /// Implicit numbering gives 0, 1 and 2, which must match both the commands keys and the
        /// values assigned in updateFromDevice.
        /// </summary>
        public enum ECode128CheckDigit : long
        {
            [XmlEnum(Name = "noCheckCharacter")]
            noCheckCharacter,
            [XmlEnum(Name = "calculateButNotTransmit")]
            calculateButNotTransmit,
            [XmlEnum(Name = "calculateAndTransmit")]
            calculateAndTransmit
        }

        public Code128CheckDigit()
            : this(null, new ParameterRegisterInfo(0, 0, 0))
        {

        }

        #region [--- Constructors ---]

        public Code128CheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "Code128CheckDigit", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "0703" },
                { 1, "0704" },
                { 2, "0705" }
            };


            initData(typeof(ECode128CheckDigit), 1);
        }

        #endregion

        public override void updateFromDevice(ref byte[] settings)
        {
            if (DataRegister != null)
            {
                // Only bits in BitMask count. Unmatched results and a null DataRegister leave
                // TempValue unchanged.
                switch (DataRegister.Data[ByteOffset] & BitMask)
                {
                    case 0x00: TempValue = 0; break;
                    case 0x01: TempValue = 1; break;
                    // 0x10 maps to 0 just like 0x00, so there are two raw patterns for
                    // noCheckCharacter and none is decoded to 1 except 0x01.
                    case 0x10: TempValue = 0; break;
                    case 0x09: TempValue = 2; break;
                }
            }
        }
    }
}
