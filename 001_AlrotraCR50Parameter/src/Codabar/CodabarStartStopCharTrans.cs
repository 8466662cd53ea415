/*
 * Models the CodabarStartStopCharTrans setting as a four-value enumeration parameter. The
 * constructor binds each ECodabarStartStopCharTrans value to a command string, and
 * updateFromDevice decodes the masked register byte into one of those four option indices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.Codabar
{
    /// <summary>
    /// Contains the data for the parameter CodabarStartStopCharTrans
    /// </summary>
    [Serializable]
    public class CodabarStartStopCharTrans : Alrotra.CR50.Parameter.EnumerationType
    {

        /// <summary>
        /// Member order fixes the underlying numbers 0 to 3, which serve both as the commands keys
        /// and as the TempValue results below.
        /// </summary>
        public enum ECodabarStartStopCharTrans : long
        {
            [XmlEnum(Name = "none")]
            none,
            [XmlEnum(Name = "mode_1")]
            mode_1,
            [XmlEnum(Name = "mode_2")]
            mode_2,
            [XmlEnum(Name = "mode_3")]
            mode_3
        }

        public CodabarStartStopCharTrans()
            : this(null, new ParameterRegisterInfo(0, 0, 0))
        {

        }

        #region [--- Constructors ---]

        public CodabarStartStopCharTrans(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "CodabarStartStopCharTrans", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "BA05" },
                { 1, "BA06" },
                { 2, "BA07" },
                { 3, "BA08" }
            };

            initData(typeof(ECodabarStartStopCharTrans), 1);
        }

        #endregion

        public override void updateFromDevice(ref byte[] settings)
        {
            if (DataRegister != null)
            {
                // Unlike the check-digit decoders, each bit pattern here yields a distinct index:
                // 0x10 gives 2 (mode_2) and 0x09 gives 3 (mode_3). Any other masked value, or a
                // null DataRegister, leaves TempValue untouched.
                switch (DataRegister.Data[ByteOffset] & BitMask)
                {
                    case 0x00: TempValue = 0; break;
                    case 0x01: TempValue = 1; break;
                    case 0x10: TempValue = 2; break;
                    case 0x09: TempValue = 3; break;
                }
            }
        }
    }
}
