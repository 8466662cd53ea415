/*
 * Decodes the gateway's reply to a connect request: the base class records the received type and
 * checks it against those given to the constructor, then a UTF-8 payload is parsed as XML into
 * connect data, except for a connect reject.
 */
using System;
using System.Text;
using Telnelin.RS6045.TransactionService;
using Telnelin.Xml;

namespace Telnelin.RS6045.Telegrams
{
  public class GWTeleConnectRes : GWTeleResponse
  {
    /// <summary>
    /// Accepts the connect reply and its reject.
    /// </summary>
    public GWTeleConnectRes()
      : base(eEmbGWTeleType.ConRes, eEmbGWTeleType.ErrorRes)
    {
    }

    /// <summary>
    /// Gets the connect data.
    /// </summary>
    /// <value>The connect data.</value>
    public GWTeleConnectData ConnectData { get; private set; }

    public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
    {
      // Must run first, since it sets TypeReceived, which the reject check below reads, and throws
      // for any type not listed.
      base.Deserialize(data, typeReceived);

      // Ignore connect reject
      if( TypeReceived == eEmbGWTeleType.GWTeleConnectReject ) 
        return;

      // A reject returns before these checks and leaves ConnectData null; otherwise a null or
      // empty payload throws.
      if( data == null )
        throw new ArgumentNullException("data");

      if( data.Length == 0 )
        throw new ArgumentOutOfRangeException("data");

      try
      {
        ConnectData = 
          XmlSerialization.DeserializeFromString
                      <GWTeleConnectData>(
                      System.Text.Encoding.UTF8.GetString(data));
      }
      catch (Exception ex)
      {
        // Any parse failure is rethrown with the raw payload text as its message.
        throw new Exception(
          System.Text.Encoding.UTF8.GetString(data),
          ex);
      }
    }

  }
}
