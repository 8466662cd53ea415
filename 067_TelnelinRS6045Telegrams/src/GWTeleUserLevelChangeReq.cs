using System;
using System.Text;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Gets user level change request.
  /// </summary>
  public class GWTeleUserLevelChangeReq : GWTeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleUserLevelChangeReq"/> class.
    /// </summary>
    /// <param name="userLevel">User level</param>
    public GWTeleUserLevelChangeReq(uint userLevel)
      : base(eEmbGWTeleType.GWTeleUserLevelChangeReq, eEmbGWAddress.DestinationGatewayCC601)
    {
      // The level is not checked here.
      UserLevel = userLevel;
    }
  
    /// <summary>
    /// Gets the user level.
    /// </summary>
    /// <value>The user  level.</value>
    public uint UserLevel { get; private set; }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public override byte[] Serialize()
    {
      // Encoded as 4 bytes in host byte order, like the system info request.
      return System.BitConverter.GetBytes(UserLevel);
    }

  }

}
