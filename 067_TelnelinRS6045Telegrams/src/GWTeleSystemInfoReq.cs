using System;
using System.Text;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele system info request.
  /// </summary>
  public class GWTeleSystemInfoReq : GWTeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleSystemInfoReq"/> class.
    /// </summary>
    /// <param name="data">The data.</param>
    public GWTeleSystemInfoReq(uint data)
      : base(eEmbGWTeleType.GWTeleSystemInfoReq, eEmbGWAddress.DestinationGatewayCC601)
    {
      // Data is sent as-is with no range check.
      Data = data;
    }
    
    /// <summary>
    /// Gets or sets the data.
    /// </summary>
    /// <value>The data.</value>
    public uint Data { get; set; }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public override byte[] Serialize()
    {
      // BitConverter uses the machine's byte order, which is little-endian on usual .NET hosts, so
      // 1 goes out as 01 00 00 00.
      return System.BitConverter.GetBytes(Data);
    }

  }

}
