/*
 * Receives the hour-counter response as XML with the root HourCounter and exposes its three second
 * counters through Content. Deserialize relies entirely on the base class's generic XML
 * deserialization. Content stays null until Deserialize has run.
 */
using System;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleHourCounterRes : TeleResponse
    {
        XmlDataContent m_xmlContent;

        public TeleHourCounterRes()
            : base((ushort)eTeleCmd.HourCounterRes)
        {}

        #region ACCESSORS
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }
        #endregion // ACCESSORS



        #region PUBLIC METHODS
        /// <summary>
        /// Each call replaces Content with a new object built from the whole telegram.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }
        #endregion // PUBLIC METHODS





        //----- NESTED TYPES -----

        [XmlRoot("HourCounter")]
        public class XmlDataContent
        {
            /// <summary>
            /// The counters are unsigned 32-bit second values, mapped to the XML elements of the
            /// same names.
            /// </summary>
            UInt32 m_evalUnitSystemSeconds;
            UInt32 m_measHeadMotorSeconds;
            UInt32 m_measHeadLaserSeconds;


            [XmlElement("EvalUnitSystemSeconds")]
            public UInt32 EvalUnitSystemSeconds
            {
                get { return m_evalUnitSystemSeconds; }
                set { m_evalUnitSystemSeconds = value; }
            }
            [XmlElement("MeasHeadMotorSeconds")]
            public UInt32 MeasHeadMotorSeconds
            {
                get { return m_measHeadMotorSeconds; }
                set { m_measHeadMotorSeconds = value; }
            }
            [XmlElement("MeasHeadLaserSeconds")]
            public UInt32 MeasHeadLaserSeconds
            {
                get { return m_measHeadLaserSeconds; }
                set { m_measHeadLaserSeconds = value; }
            }
        }
    }
}
