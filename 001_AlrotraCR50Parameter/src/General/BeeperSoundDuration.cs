/*
 * Models BeeperSoundDuration as a six-value enumeration parameter. The constructor pairs each
 * EBeeperSoundDuration member with a command string by its implicit number, and initData receives
 * 2.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter BeeperSoundDuration
    /// </summary>
    [Serializable]
    public class BeeperSoundDuration : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EBeeperSoundDuration : long
        {
            [XmlEnum(Name = "soundDuration5")]
            soundDuration5,
            [XmlEnum(Name = "soundDuration30")]
            soundDuration30,
            [XmlEnum(Name = "soundDuration60")]
            soundDuration60,
            [XmlEnum(Name = "soundDuration120")]
            soundDuration120,
            [XmlEnum(Name = "soundDuration200")]
            soundDuration200,
            [XmlEnum(Name = "soundDuration300")]
            soundDuration300
        }

        /// <summary>
        /// Chains with no lookup and default(ParameterRegisterInfo).
        /// </summary>
        public BeeperSoundDuration()
            : this(null, default(ParameterRegisterInfo))
         {

        }

        #region [--- Constructors ---]

        public BeeperSoundDuration(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "BeeperSoundDuration", register)
        {
            // The pairing does not follow the command codes. soundDuration5 is member 0 and gets
            // "FQ13", while soundDuration200 is member 4 and gets "FQ14". Reordering members
            // without editing this table changes which command each member selects.
            commands = new Dictionary<long, string>
            {
                { 0, "FQ13" },
                { 1, "FQ12" },
                { 2, "FQ11" },
                { 3, "FQ10" },
                { 4, "FQ14" },
                { 5, "FQ15" }
            };


            // 2 is the number of soundDuration60.
            initData(typeof(EBeeperSoundDuration), 2);
        }

        #endregion
    }
}
