/*
 * Models the CodabarCheckDigit setting as a three-value enumeration parameter. The constructor
 * ties each ECodabarCheckDigit value to a command string and passes the enum to initData.
 * updateFromDevice works the other way: it turns the masked register byte back into an option
 * index in TempValue.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Codabar
{
    /// <summary>
    /// Contains the data for the parameter CodabarCheckDigit
    /// </summary>
    [Serializable]
    public class CodabarCheckDigit : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum ECodabarCheckDigit : long
        {
            [XmlEnum(Name = "noCheckCharacter")]
            noCheckCharacter,
            [XmlEnum(Name = "validateMod16NoTransmit")]
            validateMod16NoTransmit,
            [XmlEnum(Name = "validateMod16AndTransmit")]
            validateMod16AndTransmit
        }

        public CodabarCheckDigit()
            : this(null, new ParameterRegisterInfo(0, 0, 0))
        {

        }

        #region [--- Constructors ---]

        public CodabarCheckDigit(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodabarCheckDigit", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "BA13" },
                { 1, "BA14" },
                { 2, "BA15" }
            };

            initData(typeof(ECodabarCheckDigit), 0);
        }

        #endregion

        public override void updateFromDevice(ref byte[] settings)
        {
            if (DataRegister != null)
            {
                // Bits outside BitMask are dropped first. A masked value that matches no case
                // leaves TempValue as it was, and a null DataRegister skips the read entirely.
                switch (DataRegister.Data[ByteOffset] & BitMask)
                {
                    case 0x00: TempValue = 0; break;
                    case 0x01: TempValue = 1; break;
                    // 0x10 reads as 0, the same as 0x00, so both bit patterns show as
                    // noCheckCharacter.
                    case 0x10: TempValue = 0; break;
                    case 0x09: TempValue = 2; break;
                }
            }
        }
    }
}
