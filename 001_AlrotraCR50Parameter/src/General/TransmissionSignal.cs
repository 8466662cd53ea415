/*
 * Models TransmissionSignal as a two-value enumeration parameter. Each ETransmissionSignal member
 * is tied by its implicit number to a command string, and initData receives 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter TransmissionSignal
    /// </summary>
    [Serializable]
    public class TransmissionSignal : Alrotra.CR50.Parameter.EnumerationType
    {

        /// <summary>
        /// XmlSerializer writes and matches the XmlEnum names exactly as given, so a renamed member
        /// still reads old XML only while its attribute text stays the same.
        /// </summary>
        public enum ETransmissionSignal : long
        {
            [XmlEnum(Name = "beforeTransmission")]
            beforeTransmission,
            [XmlEnum(Name = "afterTransmisison")]
            afterTransmisison
        }

        public TransmissionSignal()
            : this(null, default(ParameterRegisterInfo))
        {

        }

        #region [--- Constructors ---]

        public TransmissionSignal(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "TransmissionSignal", register)
        {
            commands = new Dictionary<long, string>
            {
                { 0, "KA00" },
                { 1, "KA01" }
            };


            initData(typeof(ETransmissionSignal), 0);
        }

        #endregion
    }
}
