/*
 * Builds the connect request. It first resets the local address of the given serializer, if there
 * is one, then captures the current user, machine and time in a GWTeleConnectData and stores its
 * XML text as the payload. Serialize sends that text as UTF-8.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class GWTeleConnectReq : GWTeleRequest
    {
        #region Constructor

        public GWTeleConnectReq(EmbGW2ProtSerializer embGWProtSerializer)
            : base(eEmbGWTeleType.gw2prot_req__connect, eEmbGWAddress.RS_GW)
        {
            if (embGWProtSerializer != null)
                embGWProtSerializer.ResetLocalAddr();

            var connDat = new GWTeleConnectData();
            connDat.Initialize();

            using (var stringWriter = new StringWriter())
            {
                var xmlSerializer = new XmlSerializer(typeof(GWTeleConnectData), string.Empty);
                var settings = new XmlWriterSettings {OmitXmlDeclaration = true};
                using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
                {
                    // The empty namespace set keeps xsi and xsd namespace declarations off the
                    // root element. The omitted declaration keeps the StringWriter's UTF-16
                    // encoding name out of text that is later sent as UTF-8.
                    xmlSerializer.Serialize(xmlWriter, connDat, new XmlSerializerNamespaces(new[] {XmlQualifiedName.Empty}));
                    ConnectData = stringWriter.ToString();
                }
            }
        }
        #endregion

        #region Properties

        public string ConnectData { get; private set; }

        #endregion

        #region Serialize

        public override byte[] Serialize()
        {
            return Encoding.UTF8.GetBytes(ConnectData);
        }

        #endregion
    }
}
