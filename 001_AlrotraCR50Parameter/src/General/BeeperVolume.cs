/*
 * Models BeeperVolume as a three-value enumeration parameter. Each EBeeperVolume member is bound
 * by its number to a command string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter BeeperVolume
    /// </summary>
    [Serializable]
    public class BeeperVolume : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EBeeperVolume : long
        {
            [XmlEnum(Name = "slight")]
            slight,
            [XmlEnum(Name = "medium")]
            medium,
            [XmlEnum(Name = "loud")]
            loud
        }

        public BeeperVolume()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public BeeperVolume(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "BeeperVolume", register)
        {
            // The codes run opposite to the enum order: slight, member 0, gets "FQ22", and loud,
            // member 2, gets "FQ20".
            commands = new Dictionary<long, string>
            {
                { 0, "FQ22" },
                { 1, "FQ21" },
                { 2, "FQ20" }
            };


            // 1 is the number of medium.
            initData(typeof(EBeeperVolume), 1);
        }

        #endregion
    }
}
