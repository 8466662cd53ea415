using System;
using Telnelin.Common.Collection;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Unexpected type received.
  /// </summary>
  public class ResponseUnexpectedTypeException : Exception
  {
    /// <summary>
    /// Gets the type  expected.
    /// </summary>
    /// <value>The type expected.</value>
    public eEmbGWTeleType[] TypesExpected { get; private set; }

    /// <summary>
    /// Gets the type  received.
    /// </summary>
    /// <value>The type received.</value>
    public eEmbGWTeleType TypeReceived { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseUnexpectedTypeException"/> class.
    /// </summary>
    /// <param name="expected">The expected types.</param>
    /// <param name="received">The received type.</param>
    public ResponseUnexpectedTypeException(eEmbGWTeleType[] expected, eEmbGWTeleType received)
      : base(string.Format("Unexpected telegram type received (Expected: '{0}', Received: '{1}').",
                           Arrays.ArrayToString(expected), received))
    {
      // The arrays are kept as passed in; the message text was already built from them.
      TypesExpected = expected;
      TypeReceived = received;
    }
  }
}
