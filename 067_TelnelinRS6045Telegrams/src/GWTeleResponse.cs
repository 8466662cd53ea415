using System;
using System.Linq;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Interface for "GateWay" teleobjects.
  /// </summary>
  public abstract class GWTeleResponse
  {
    /// <summary>
    /// Constructor protected -
    /// called by deriving v-tele objects to set their expected response types.
    /// </summary>
    /// <param name="typeExpected">The expected types.</param>
    protected GWTeleResponse(params eEmbGWTeleType[] typeExpected)
    {
      // With no arguments this is an empty array, and CheckType then rejects every type.
      TypesExpected = typeExpected;
    }

    /// <summary>
    /// The expected response types.
    /// </summary>
    /// <value>The expected types.</value>
    public eEmbGWTeleType[] TypesExpected { get; private set; }

    /// <summary>
    /// The type of the received response.(GWTeleConnect or GWTeleConnectReject).
    /// </summary>
    /// <value>The last type received.</value>
    public eEmbGWTeleType TypeReceived { get; protected set; }

    /// <summary>
    /// Deserializes the specified data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="typeReceived">The tele type received.</param>
    public virtual void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
    {
      // TypeReceived is stored before the check, so after a throw it still holds the rejected
      // type.
      TypeReceived = typeReceived;
      CheckType();
    }

    /// <summary>
    /// Verifies if the type received is valid, one type from the list of expected types
    /// </summary>
    public void CheckType()
    {
      // The received type must appear in the list; order and duplicates make no difference.
      if (Array.IndexOf(TypesExpected, TypeReceived) < 0)
        throw new ResponseUnexpectedTypeException(TypesExpected, TypeReceived);

    }
  }
}
