/*
 * Models InterCharacterDelay as an eight-value enumeration parameter. The constructor binds each
 * EInterCharacterDelay member, by its implicit number 0 to 7, to a command string, then calls
 * initData with 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter InterCharacterDelay
    /// </summary>
    [Serializable]
    public class InterCharacterDelay : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EInterCharacterDelay : long
        {
            [XmlEnum(Name = "delay0ms")]
            delay0ms,
            [XmlEnum(Name = "delay2ms")]
            delay2ms,
            [XmlEnum(Name = "delay5ms")]
            delay5ms,
            [XmlEnum(Name = "delay10ms")]
            delay10ms,
            [XmlEnum(Name = "delay20ms")]
            delay20ms,
            [XmlEnum(Name = "delay50ms")]
            delay50ms,
            [XmlEnum(Name = "delay90ms")]
            delay90ms,
            [XmlEnum(Name = "delay100ms")]
            delay100ms
        }

        public InterCharacterDelay()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public InterCharacterDelay(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "InterCharacterDelay", register)
        {
            // The order is not that of the codes. For example, delay50ms is member 5 and selects
            // "RC04", and delay5ms is member 2 and selects "HB00". Changing the enum order or this
            // table alone breaks the pairing.
            commands = new Dictionary<long, string>
            {
                { 0, "HB01" },
                { 1, "HB05" },
                { 2, "HB00" },
                { 3, "HB02" },
                { 4, "HB03" },
                { 5, "RC04" },
                { 6, "RC07" },
                { 7, "RC06" }
            };

            // 0 is the number of delay0ms.
            initData(typeof(EInterCharacterDelay), 0);
        }

        #endregion
    }
}
