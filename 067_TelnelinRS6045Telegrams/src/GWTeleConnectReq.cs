using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele connect request.
  /// </summary>
  public class GWTeleConnectReq : GWTeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleConnectReq"/> class.
    /// </summary>
    public GWTeleConnectReq(EmbGW2ProtSerializer embGWProtSerializer)
      : base(eEmbGWTeleType.GWTeleConnect, eEmbGWAddress.DestinationGatewayCC601)
    {

      // A null serializer is allowed; the address reset is then skipped.
      if (embGWProtSerializer != null)
      {
        // Resets the local address, to be sure that the local address is consistent with CC601.
        embGWProtSerializer.ResetLocalAddr();
      }
      GWTeleConnectData connectData = new GWTeleConnectData();
      connectData.Initialize();

      using (StringWriter textWriter = new StringWriter())
      {
        // The empty default namespace, the empty prefix mapping and the missing declaration keep
        // the output a bare <ConnDat> element.
        XmlSerializer serializer = new XmlSerializer(typeof (GWTeleConnectData), string.Empty);
        using (XmlWriter writer = XmlWriter.Create(textWriter, new XmlWriterSettings
                                                                 {
                                                                   OmitXmlDeclaration = true
                                                                 }))
        {
          serializer.Serialize(writer, connectData, new XmlSerializerNamespaces(new[] {XmlQualifiedName.Empty}));
          // Read inside the using block; the writer may not have flushed everything into
          // textWriter yet at this point.
          ConnectData = textWriter.ToString();
        }
      }
    }

    /// <summary>
    /// Gets the connect data.
    /// </summary>
    /// <value>The connect data.</value>
    public string ConnectData { get; private set; }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public override byte[] Serialize()
    {
      // The text is sent as UTF-8 even though a StringWriter labels XML as UTF-16; without the XML
      // declaration no encoding is stated.
      return System.Text.Encoding.UTF8.GetBytes(ConnectData);
    }

  }

}
