/*
 * Models InterMessageDelay as a four-value enumeration parameter. Each EInterMessageDelay member
 * maps by its implicit number to a command string, and initData receives 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter InterMessageDelay
    /// </summary>
    [Serializable]
    public class InterMessageDelay : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EInterMessageDelay : long
        {
            [XmlEnum(Name = "delay0ms")]
            delay0ms,
            [XmlEnum(Name = "delay100ms")]
            delay100ms,
            [XmlEnum(Name = "delay500ms")]
            delay500ms,
            [XmlEnum(Name = "delay1000ms")]
            delay1000ms
        }

        public InterMessageDelay()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public InterMessageDelay(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "InterMessageDelay", register)
        {
            // For example, delay100ms is member 1 and selects "HL05". The code suffixes do not
            // rise with the delay, so entries must be edited by key.
            commands = new Dictionary<long, string>
            {
                { 0, "HL01" },
                { 1, "HL05" },
                { 2, "HL00" },
                { 3, "HL02" }
            };

            // 0 is the number of delay0ms.
            initData(typeof(EInterMessageDelay), 0);
        }

        #endregion
    }
}
