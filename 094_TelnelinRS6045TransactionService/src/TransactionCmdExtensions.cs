using Telnelin.Services;
using Telnelin.TransactionService;

namespace Telnelin.RS6045.TransactionService
{

  /// <summary>
  /// EmbGW specific data which have to be send with any data requests
  /// </summary>
  public class EmbGWData
  {
    /// <summary>
    /// the communication partner
    /// </summary>
    public eEmbGWTeleType GWType;
    /// <summary>
    /// the communication media (e.g. USB)
    /// </summary>
    public eEmbGWAddress RemoteAddr;
    /// <summary>
    /// the EmbGW serializer locally added
    /// </summary>
    public byte LocalAddr;
  }

  /// <summary>
  /// Extends the data needed for calling the EmbGW methods
  /// </summary>
  public static class TransactionCmdExtensions
  {
    /// <summary>
    /// get the EmbGWData
    /// </summary>
    /// <param name="lookup"></param>
    /// <returns>EmbGWData or null of not found</returns>
    public static EmbGWData GetEmbGWData(this Lookup lookup)
    {
      EmbGWData data = null;

      // A null lookup yields null instead of throwing, so callers check only for null.
      if (lookup != null)
      {
        // LookFor may find nothing; then null is returned as well.
        data = lookup.LookFor<EmbGWData>();
      }

      return data;
    }

    /// <summary>
    /// get the GWType
    /// </summary>
    /// <param name="lookup"></param>
    /// <returns>GWType</returns>
    public static eEmbGWTeleType GetGWType(this Lookup lookup)
    {
      // GWType reads Unspecified both without a lookup and without stored gateway data, so callers
      // cannot tell these cases apart.
      var data = GetEmbGWData(lookup);

      if (data != null)
      {
        return data.GWType;
      }

      return eEmbGWTeleType.Unspecified;
    }

  }
}
