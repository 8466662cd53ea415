using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele disconnect request.
  /// </summary>
  public class GWTeleDisconnectReq : GWTeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleDisconnectReq"/> class.
    /// </summary>
    public GWTeleDisconnectReq()
      : base(eEmbGWTeleType.GWTeleDisconnect, eEmbGWAddress.DestinationGatewayCC601)
    {
    }

  }

}
