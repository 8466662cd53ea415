/*
 * Telegrams for writing the safety configuration. The request is built either from ready
 * serialized bytes or from an XML string with the name SafetyConfig, and TeleSetConfigReq handles
 * both forms. Responses derive from the abstract TeleSetSafetyConfigBaseRes, which validates
 * command and status and reads an XML body with root SafetyConfigOK describing the accepted
 * configuration. TeleSetSignSafetyConfigRes reuses the same base with its own command.
 */
using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleSetSafetyConfigReq : TeleSetConfigReq
    {
        public TeleSetSafetyConfigReq(byte[] serializedData)
            : base(eTeleCmd.SetSafetyConfigReq, serializedData)
        {}

        public TeleSetSafetyConfigReq(string xmlConfigData)
            : base(eTeleCmd.SetSafetyConfigReq, xmlConfigData, "SafetyConfig")
        {}
    }

    public abstract class TeleSetSafetyConfigBaseRes : TeleResponse
    {
        [XmlRoot("SafetyConfigOK")]
        public class XmlDataContent
        {

            /// <summary>
            /// Fields start as empty strings and 0, and keep those values when the matching element
            /// is absent from the reply.
            /// </summary>
            private string m_serialNumber = String.Empty;
            private string m_checksumConfig = String.Empty;
            private string m_configName = String.Empty;
            private long m_configTime = 0;
            private string m_configTimeDisplay = String.Empty;
            private string m_signature = String.Empty;
            private string m_devName = String.Empty;


            [XmlElement("SerialNumber")]
            public string SerialNumber
            {
                get { return m_serialNumber; }
                set { m_serialNumber = value; }
            }
            [XmlElement("ChecksumConfig")]
            public string ChecksumConfig
            {
                get { return m_checksumConfig; }
                set { m_checksumConfig = value; }
            }
            [XmlElement("ConfigName")]
            public string ConfigName
            {
                get { return m_configName; }
                set { m_configName = value; }
            }
            /// <summary>
            /// Raw value of the ConfigTime element as a long; ConfigTime below turns it into a
            /// DateTime.
            /// </summary>
            [XmlElement("ConfigTime", DataType = "long")]
            public long InternalConfigTime
            {
                get { return m_configTime; }
                set { m_configTime = value; }
            }
            [XmlElement("ConfigTimeDisplay")]
            public string ConfigTimeDisplay
            {
                get { return m_configTimeDisplay; }
                set { m_configTimeDisplay = value; }
            }
            [XmlElement("Signature")]
            public string Signature
            {
                get { return m_signature; }
                set { m_signature = value; }
            }
            [XmlElement("DevName")]
            public string DevName
            {
                get { return m_devName; }
                set { m_devName = value; }
            }


            /// <summary>
            /// This property is not serialized. It treats the stored long as DateTime ticks, so 0
            /// gives DateTime.MinValue, and a negative or too large value makes the DateTime
            /// constructor throw ArgumentOutOfRangeException.
            /// </summary>
            [XmlIgnore]
            public DateTime ConfigTime  
            { 
                get 
                {
                    return new DateTime(m_configTime); 
                } 
            }
        }

        private XmlDataContent m_xmlContent;




        /// <summary>
        /// Each concrete response supplies the command, so one parser serves both safety responses.
        /// </summary>
        public TeleSetSafetyConfigBaseRes(eTeleCmd cmd) : base(cmd)
        { }




        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        public override void Deserialize(byte[] data)
        {
            m_xmlContent = Deserialize<XmlDataContent>(data);
        }
    }

    public class TeleSetSafetyConfigRes : TeleSetSafetyConfigBaseRes
    {
        public TeleSetSafetyConfigRes()
            : base(eTeleCmd.SetSafetyConfigRes)
        { }
    }
}
