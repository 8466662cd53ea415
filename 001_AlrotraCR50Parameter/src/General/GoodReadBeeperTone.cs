/*
 * Models GoodReadBeeperTone as a six-value enumeration parameter. Each EGoodReadBeeperTone member
 * is bound by its implicit number to a command string, and initData receives 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter GoodReadBeeperTone
    /// </summary>
    [Serializable]
    public class GoodReadBeeperTone : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EGoodReadBeeperTone : long
        {
            [XmlEnum(Name = "low")]
            low,
            [XmlEnum(Name = "medium")]
            medium,
            [XmlEnum(Name = "high")]
            high,
            [XmlEnum(Name = "high_low")]
            high_low,
            [XmlEnum(Name = "low_high")]
            low_high,
            [XmlEnum(Name = "disabled")]
            disabled
        }

        public GoodReadBeeperTone()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public GoodReadBeeperTone(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "GoodReadBeeperTone", register)
        {
            // Keys 3 and 4 (high_low and low_high) use codes with a different prefix from the
            // others. The table is keyed only by member number, so the mix makes no difference to
            // the lookup.
            commands = new Dictionary<long, string>
            {
                { 0, "FQ02" },
                { 1, "FQ01" },
                { 2, "FQ03" },
                { 3, "SAD1" },
                { 4, "SAD2" },
                { 5, "FQ05" }
            };


            // 1 is the number of medium.
            initData(typeof(EGoodReadBeeperTone), 1);
        }

        #endregion
    }
}
