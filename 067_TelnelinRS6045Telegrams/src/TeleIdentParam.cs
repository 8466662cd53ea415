/*
 * Request and response for device identification parameters. The response's Deserialize validates
 * command and status, decompresses the payload, and reads it as XML with root element DeviceIdent
 * into a type that only inherits CIdentParams.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleIdentParameterReq : TeleRequest
    {
        public TeleIdentParameterReq()
            : base(eTeleCmd.IdentParamsReq)
        {}
    }


    public class TeleIdentParameterRes : TeleResponse
    {
        [XmlRoot("DeviceIdent")]
        public class XmlDataContent : CIdentParams
        {
        }

        private XmlDataContent m_xmlContent;

        public TeleIdentParameterRes()
            : base(eTeleCmd.IdentParamsRes)
        {
        }

        public XmlDataContent Content
        {
            get
            {
                return m_xmlContent;
            }
        }

        public override void Deserialize(byte[] data)
        {
           m_xmlContent = DeserializeCompressedXmlData<XmlDataContent>(data);
        }
    }
}
