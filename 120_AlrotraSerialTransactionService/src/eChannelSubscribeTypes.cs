using Alrotra.StdProtocol;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace Alrotra.Serial.TransactionService
{
    /// <summary>
    /// How a subscriber holds the serial channel: NON_EXCLUSIVE leaves it open to the other
    /// requests of the DTM (the terminal's commands), as every subscription of the serial DTMs does.
    /// </summary>
    public enum eChannelSubscribeTypes
    {
        NON_EXCLUSIVE,
    }

    /// <summary>
    /// The request form that names the subscribe type instead of a timeout (041's TerminalCtrl).
    /// </summary>
    public static class SerialTransactionServiceExtensions
    {
        /// <summary>
        /// Hands the request on with the default timeout of 10 that the DTMs' short forms use.
        /// </summary>
        public static void TransactionRequest(this ISerialTransactionService service, string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, eChannelSubscribeTypes subscribeType, eRequestType requestType, SendCallback onSendCB)
        {
            service.TransactionRequest(invokeId, sendData, cbLookup, onTransactionCB, Alrotra.StdProtocol.TransactionRequest.DefaultTimeout, requestType, onSendCB);
        }
    }
}
