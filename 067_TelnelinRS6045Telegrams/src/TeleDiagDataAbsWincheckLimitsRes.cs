/*
 * Response telegram for the DiagDataAbsWincheckLimitsRes command. The constructor fixes the
 * command code, and Deserialize turns the received payload bytes into an XmlDataContent object
 * through the inherited DeserializeCompressedXmlData helper. Callers read the result through
 * Content, which stays null until Deserialize has run. XmlDataContent maps a WinCheckAbsLimit root
 * element whose child elements are all unsigned 32-bit values.
 */
using System;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagDataAbsWincheckLimitsRes : TeleResponse
    {
        public TeleDiagDataAbsWincheckLimitsRes()
            : base((ushort)eTeleCmdCommon.DiagDataAbsWincheckLimitsRes)
        {
        }

        /// <summary>
        /// Replaces any content from an earlier call. The helper is given the nested XmlDataContent
        /// as its target type, so the XmlRoot and XmlElement names below are what tie payload
        /// elements to properties.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = DeserializeCompressedXmlData<XmlDataContent>(data);
        }

        /// <summary>
        /// Read-only view with no copy: it returns null before Deserialize and the stored instance
        /// afterwards, so writes through its setters are seen by every other reader of Content.
        /// </summary>
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }
        private XmlDataContent m_xmlContent;

        /// <summary>
        /// Each property takes its value from the lower-camel element named in its attribute, so
        /// &lt;refOffsetMin&gt;5&lt;/refOffsetMin&gt; sets RefOffsetMin to 5. Element text must fit
        /// a UInt32, from 0 to 4294967295.
        /// </summary>
        [XmlRoot("WinCheckAbsLimit")]
        public class XmlDataContent
        {
            [XmlElement("crc")]
            public UInt32 Crc
            {
                get { return m_crc; }
                set { m_crc = value; }
            }
            private UInt32 m_crc;

            [XmlElement("version")]
            public UInt32 Version
            {
                get { return m_version; }
                set { m_version = value; }
            }
            private UInt32 m_version;

            [XmlElement("senseAmplitudeMax")]
            public UInt32 SenseAmplitudeMax
            {
                get { return m_senseAmplitudeMax; }
                set { m_senseAmplitudeMax = value; }
            }
            private UInt32 m_senseAmplitudeMax;

            [XmlElement("senseAmplitudeFlecky")]
            public UInt32 SenseAmplitudeFlecky
            {
                get { return m_senseAmplitudeFlecky; }
                set { m_senseAmplitudeFlecky = value; }
            }
            private UInt32 m_senseAmplitudeFlecky;

            [XmlElement("senseAmplitudeFleckyWarn")]
            public UInt32 SenseAmplitudeFleckyWarn
            {
                get { return m_senseAmplitudeFleckyWarn; }
                set { m_senseAmplitudeFleckyWarn = value; }
            }
            private UInt32 m_senseAmplitudeFleckyWarn;

            [XmlElement("senseAmplitudeSteady")]
            public UInt32 SenseAmplitudeSteady
            {
                get { return m_senseAmplitudeSteady; }
                set { m_senseAmplitudeSteady = value; }
            }
            private UInt32 m_senseAmplitudeSteady;

            [XmlElement("senseAmplitudeSteadyWarn")]
            public UInt32 SenseAmplitudeSteadyWarn
            {
                get { return m_senseAmplitudeSteadyWarn; }
                set { m_senseAmplitudeSteadyWarn = value; }
            }
            private UInt32 m_senseAmplitudeSteadyWarn;

            /// <summary>
            /// Reference amplitude and reference offset each arrive as a separate Max and Min pair;
            /// the class stores them as received and does not compare the two.
            /// </summary>
            [XmlElement("refAmplitudeMax")]
            public UInt32 RefAmplitudeMax
            {
                get { return m_refAmplitudeMax; }
                set { m_refAmplitudeMax = value; }
            }
            private UInt32 m_refAmplitudeMax;

            [XmlElement("refAmplitudeMin")]
            public UInt32 RefAmplitudeMin
            {
                get { return m_refAmplitudeMin; }
                set { m_refAmplitudeMin = value; }
            }
            private UInt32 m_refAmplitudeMin;

            [XmlElement("refOffsetMax")]
            public UInt32 RefOffsetMax
            {
                get { return m_refOffsetMax; }
                set { m_refOffsetMax = value; }
            }
            private UInt32 m_refOffsetMax;

            [XmlElement("refOffsetMin")]
            public UInt32 RefOffsetMin
            {
                get { return m_refOffsetMin; }
                set { m_refOffsetMin = value; }
            }
            private UInt32 m_refOffsetMin;
        }
    }
}
