/*
 * Models AckNakResponseTime as a seven-value enumeration parameter. Each EAckNakResponseTime
 * member is matched by its implicit number to a command string, and initData receives the enum and
 * 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telnelin.Services;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50.Parameter.General
{
    /// <summary>
    /// Contains the data for the parameter AckNakResponseTime
    /// </summary>
    [Serializable]
    public class AckNakResponseTime : Alrotra.CR50.Parameter.EnumerationType
    {

        public enum EAckNakResponseTime : long
        {
            [XmlEnum(Name = "delay300ms")]
            delay300ms,
            [XmlEnum(Name = "delay500ms")]
            delay500ms,
            [XmlEnum(Name = "delay1000ms")]
            delay1000ms,
            [XmlEnum(Name = "delay2000ms")]
            delay2000ms,
            [XmlEnum(Name = "delay3000ms")]
            delay3000ms,
            [XmlEnum(Name = "delay5000ms")]
            delay5000ms,
            [XmlEnum(Name = "delayInfinity")]
            delayInfinity
        }

        /// <summary>
        /// This constructor uses the parameterless ParameterRegisterInfo constructor, where the
        /// Codabar and Code128 parameters pass three zeros.
        /// </summary>
        public AckNakResponseTime()
            : this(null, new ParameterRegisterInfo())
        {

        }

        #region [--- Constructors ---]

        public AckNakResponseTime(Lookup lookup, ParameterRegisterInfo register)
            : base(lookup, "AckNakResponseTime", register)
        {
            // Keys follow the enum order. For example, delay1000ms is member 2, so it selects the
            // entry under key 2, "QS03". Inserting a member in the enum shifts every later
            // pairing.
            commands = new Dictionary<long, string>
            {
                { 0, "QS01" },
                { 1, "QS02" },
                { 2, "QS03" },
                { 3, "QS04" },
                { 4, "QS05" },
                { 5, "QS06" },
                { 6, "QS07" }
            };


            initData(typeof(EAckNakResponseTime), 0);
        }

        #endregion
    }
}
