using System;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Interface for "GateWay" teleobjects.
  /// </summary>
  public abstract class GWTeleRequest
  {
    /// <summary>
    /// Constructor protected -
    /// called by deriving v-tele objects to create their standard - header.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="dest">The destination.</param>
    protected GWTeleRequest(eEmbGWTeleType type, eEmbGWAddress dest)
    {
      // Type and destination are fixed when the object is built and cannot change afterwards.
      Header2Type = type;
      Header2Dest = dest;
    }

    /// <summary>
    /// Gets the type of the header2_.
    /// </summary>
    /// <value>The type of the header2_.</value>
    public eEmbGWTeleType Header2Type { get; private set; }

    /// <summary>
    /// Gets the header2_ dest.
    /// </summary>
    /// <value>The header2_ dest.</value>
    public eEmbGWAddress Header2Dest { get; private set; }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public virtual byte[] Serialize()
    {
      // Requests with no body send zero bytes; subclasses override this when they carry data.
      return new Byte[] { };
    }

  }

}
