/*
 * Models PowerSaveTime as a six-value enumeration parameter. Each EPowerSaveTime member maps by
 * its implicit number to a command string, and initData receives 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter PowerSaveTime
    /// </summary>
    [Serializable]
    public class PowerSaveTime : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EPowerSaveTime : long
        {
            [XmlEnum(Name = "continuousMode")]
            continuousMode,
            [XmlEnum(Name = "powerSave5")]
            powerSave5,
            [XmlEnum(Name = "powerSave10")]
            powerSave10,
            [XmlEnum(Name = "powerSave20")]
            powerSave20,
            [XmlEnum(Name = "powerSave30")]
            powerSave30,
            [XmlEnum(Name = "powerSave60")]
            powerSave60
        }

        public PowerSaveTime()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public PowerSaveTime(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "PowerSaveTime", register)
        {
            // Here each key matches its code suffix, so continuousMode, member 0, selects "LS00"
            // and powerSave60, member 5, selects "LS05".
            commands = new Dictionary<long, string>
            {
                { 0, "LS00" },
                { 1, "LS01" },
                { 2, "LS02" },
                { 3, "LS03" },
                { 4, "LS04" },
                { 5, "LS05" }
            };


            // 0 is the number of continuousMode.
            initData(typeof(EPowerSaveTime), 0);
        }

        #endregion
    }
}
