/*
 * Models EnableCodeIdentifier as a three-value enumeration parameter. Each EEnableCodeIdentifier
 * member is mapped by its implicit number to a command string, and initData receives 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter EnableCodeIdentifier
    /// </summary>
    [Serializable]
    public class EnableCodeIdentifier : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EEnableCodeIdentifier : long
        {
            [XmlEnum(Name = "disableIdCode")]
            disableIdCode,
            [XmlEnum(Name = "enableIdCodeFactoryStandard")]
            enableIdCodeFactoryStandard,
            [XmlEnum(Name = "enableIdCodeAimStandard")]
            enableIdCodeAimStandard
        }

        public EnableCodeIdentifier()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public EnableCodeIdentifier(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "EnableCodeIdentifier", register)
        {
            // Key 2, enableIdCodeAimStandard, maps to "HR03". The keys and the code suffixes are
            // independent, so a new member needs its own explicit entry.
            commands = new Dictionary<long, string>
            {
                { 0, "HR00" },
                { 1, "HR01" },
                { 2, "HR03" }
            };


            // 0 is the number of disableIdCode.
            initData(typeof(EEnableCodeIdentifier), 0);
        }

        #endregion
    }
}
