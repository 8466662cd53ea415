/*
 * Thrown when a gateway reply has a telegram type outside the list a response object accepts. The
 * message names both the expected and the received types, and the same values are kept as
 * properties for callers to inspect.
 */
using System;
using Telnelin.Common.Collection;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.GW
{
    public class ResponseUnexpectedTypeException : Exception
    {
        #region Constructor

        public ResponseUnexpectedTypeException(eEmbGWTeleType[] expected, eEmbGWTeleType received)
            : base(string.Format("Unexpected telegram type received (Expected: '{0}', Received: '{1}').", Arrays.ArrayToString(expected), received))
        {
            TypesExpected = expected;
            TypeReceived = received;
        }

        #endregion

        #region Properties

        public eEmbGWTeleType[] TypesExpected { get; private set; }

        public eEmbGWTeleType TypeReceived { get; private set; }

        #endregion

    }
}
