/*
 * Requests that write a safety configuration and the responses that confirm it. The plain request
 * accepts either prepared bytes or XML compressed under the entry name SafetyConfig. The signing
 * variant takes only XML, with the same entry name but its own command code. Both responses share
 * a base that parses a SafetyConfigOK XML reply into serial number, checksum, config name, time,
 * signature and device name.
 */
using System;
using System.Xml.Serialization;

using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Common
{
    public class TeleSetSafetyConfigReq : TeleSetConfigReq
    {
        /// <summary>
        /// The base constructor copies these bytes, and they are sent without compression.
        /// </summary>
        public TeleSetSafetyConfigReq(byte[] serializedData)
            : base(eTeleCmdCommon.SetSafetyConfigReq, serializedData)
        { }

        public TeleSetSafetyConfigReq(string xmlConfigData)
             : base(eTeleCmdCommon.SetSafetyConfigReq, xmlConfigData, "SafetyConfig")
        { }
    }

    public class TeleSetSignSafetyConfigReq : TeleSetConfigReq
    {
        /// <summary>
        /// Differs from TeleSetSafetyConfigReq only in the command code: SetSignSafetyConfigReq
        /// instead of SetSafetyConfigReq.
        /// </summary>
        public TeleSetSignSafetyConfigReq(string xmlConfigData)
            : base(eTeleCmdCommon.SetSignSafetyConfigReq, xmlConfigData, "SafetyConfig")
        { }
    }

    public abstract class TeleSetSafetyConfigBaseRes : TeleResponse
    {
        #region Public properties

        /// <summary>
        /// Reference to content of the response telegram
        /// </summary>
        public XmlDataContent Content
        {
            get { return m_xmlContent; }
        }

        #endregion Public properties

        #region Constructor

        /// <summary>
        /// Constructor expects a telegram command of type eTeleCmdCommon
        /// </summary>
        public TeleSetSafetyConfigBaseRes(eTeleCmdCommon cmd)
            : base((ushort)cmd)
        {
        }

        #endregion Constructor

        #region Explicit Telegram interface implementation

        /// <summary>
        /// Parses the telegram through the inherited Deserialize&lt;T&gt;. Content stays null until
        /// this runs.
        /// </summary>
        public override void Deserialize(byte[] data)
        {
            m_xmlContent = base.Deserialize<XmlDataContent>(data);
        }

        #endregion Explicit Telegram interface implementation

        private XmlDataContent m_xmlContent;

        #region Inner Classes

        [XmlRoot("SafetyConfigOK")]
        public class XmlDataContent
        {
            /// <summary>
            /// String fields start empty, so any element that is never set reads back as an empty
            /// string, not null.
            /// </summary>
            private string m_serialNumber = string.Empty;
            private string m_checksumConfig = string.Empty;
            private string m_configName = string.Empty;
            private long m_configTime;
            private string m_configTimeDisplay = string.Empty;
            private string m_signature = string.Empty;
            private string m_devName = string.Empty;

            #region Public properties

            [XmlElement("SerialNumber")]
            public string SerialNumber { get { return m_serialNumber; } set { m_serialNumber = value; } }

            [XmlElement("ChecksumConfig")]
            public string ChecksumConfig { get { return m_checksumConfig; } set { m_checksumConfig = value; } }

            [XmlElement("ConfigName")]
            public string ConfigName { get { return m_configName; } set { m_configName = value; } }

            /// <summary>
            /// DataType long maps the element to an XML long; ConfigTime reads that number as
            /// DateTime ticks.
            /// </summary>
            [XmlElement("ConfigTime", DataType = "long")]
            public long InternalConfigTime { get { return m_configTime; } set { m_configTime = value; } }

            [XmlElement("ConfigTimeDisplay")]
            public string ConfigTimeDisplay { get { return m_configTimeDisplay; } set { m_configTimeDisplay = value; } }

            [XmlElement("Signature")]
            public string Signature { get { return m_signature; } set { m_signature = value; } }

            [XmlElement("DevName")]
            public string DevName { get { return m_devName; } set { m_devName = value; } }

            /// <summary>
            /// Builds the time from m_configTime as ticks (100-nanosecond units counted from
            /// DateTime.MinValue), with unspecified Kind. A value of 0 gives DateTime.MinValue, and
            /// a negative value or one above DateTime.MaxValue.Ticks throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            [XmlIgnore]
            public DateTime ConfigTime { get { return new DateTime(m_configTime); } }

            #endregion Public properties
        }

        #endregion Inner Classes
    }

    /// <summary>
    /// public response 'set sign safety configuration'
    /// </summary>
    public class TeleSetSignSafetyConfigRes : TeleSetSafetyConfigBaseRes
    {
        #region Constructor

        public TeleSetSignSafetyConfigRes()
            : base(eTeleCmdCommon.SetSignSafetyConfigRes)
        { }

        #endregion
    }

    /// <summary>
    /// public response 'set safety configuration'
    /// </summary>
    public class TeleSetSafetyConfigRes : TeleSetSafetyConfigBaseRes
    {
        #region Constructor

        public TeleSetSafetyConfigRes()
            : base(eTeleCmdCommon.SetSafetyConfigRes)
        { }

        #endregion
    }
}
