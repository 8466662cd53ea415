using System.Text;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele authentication request.
  /// </summary>
  public class GWTeleAuthenticateReq : GWTeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleAuthenticateReq"/> class.
    /// </summary>
    /// <param name="authString">The authentication string.</param>
    public GWTeleAuthenticateReq(string authString)
      : base(eEmbGWTeleType.GWTeleAuthenticateReq, eEmbGWAddress.DestinationGatewayCC601)
    {
      // The string is kept as given. A null value only fails when Serialize encodes it.
      AuthenticateString = authString;
    }
    /// <summary>
    /// Gets the authentication string.
    /// </summary>
    /// <value>The authentication string.</value>
    public string AuthenticateString { get; private set; }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public override byte[] Serialize()
    {
      // The body is the raw UTF-8 text with no length prefix or terminator, so the frame length
      // has to mark where it ends.
      return System.Text.Encoding.UTF8.GetBytes(AuthenticateString);
    }

  }

}
