/*
 * Declares the CR50 request contract, a transaction service that also reports connection state,
 * can unsubscribe its channel and accepts per-request timeout and type.
 */
using Alrotra.StdProtocol;
using Telnelin.TransactionService;
using System.Linq;

namespace Alrotra.CR50TelegramService
{
    public interface ICR50TransactionService: ITransactionService, IConnectionState
    {
        bool ChannelIsSubscribed { get; }
        void UnsubscribeChannel();
        /// <summary>
        /// TelegramService passes its requestTimeout field, 1, as timeout.
        /// </summary>
        void TransactionRequest(string invokeId, byte[] sendData, Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType);
    }

    /// <summary>
    /// Reason for an update
    /// </summary>
    public enum eUpdateReason
    {
        ChannelSubscriptionChanged = 13,
    }
}
