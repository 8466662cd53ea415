/*
 * Models LedSleepTime as an eight-value enumeration parameter. The constructor pairs each
 * ELedSleepTime member, by its implicit number 0 to 7, with a command string and hands the enum to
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
    /// Contains the data for the parameter LedSleepTime
    /// </summary>
    [Serializable]
    public class LedSleepTime : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum ELedSleepTime : long
        {
            [XmlEnum(Name = "off")]
            off,
            [XmlEnum(Name = "sleepTime1")]
            sleepTime1,
            [XmlEnum(Name = "sleepTime5")]
            sleepTime5,
            [XmlEnum(Name = "sleepTime10")]
            sleepTime10,
            [XmlEnum(Name = "sleepTime15")]
            sleepTime15,
            [XmlEnum(Name = "sleepTime20")]
            sleepTime20,
            [XmlEnum(Name = "sleepTime30")]
            sleepTime30,
            [XmlEnum(Name = "sleepTime60")]
            sleepTime60
        }

        public LedSleepTime()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public LedSleepTime(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "LedSleepTime", register)
        {
            // sleepTime1 is member 1 but selects "KR07", while sleepTime5 through sleepTime60 take
            // "KR01" to "KR06". The key, not the code suffix, decides which command a member
            // sends.
            commands = new Dictionary<long, string>
            {
                { 0, "KR00" },
                { 1, "KR07" },
                { 2, "KR01" },
                { 3, "KR02" },
                { 4, "KR03" },
                { 5, "KR04" },
                { 6, "KR05" },
                { 7, "KR06" }
            };

            // 0 is the number of off.
            initData(typeof(ELedSleepTime), 0);
        }

        #endregion
    }
}
