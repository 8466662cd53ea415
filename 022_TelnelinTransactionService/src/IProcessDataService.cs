using Telnelin.Services;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Interface used to communicate between the TransactionService and the TELNELIN message processing entity.
    /// </summary>
    public interface IProcessDataService
    {
        /// <summary>
        /// Indicates whether the message processing entity has subscribed to receive TELNELIN response channel messages.
        /// </summary>
        bool ChannelIsSubscribed { get; }

        /// <summary>
        /// Method used to subscribe to the response channel.
        /// </summary>
        /// <param name="cbLookup">Caller Lookup value, used to callback from the messageProcessor.</param>
        /// <param name="transactionCb">Caller callback instance.</param>
        void SubscribeChannel(Lookup cbLookup, TransactionCB transactionCb);

        /// <summary>
        /// Used to react to the closing of the TELNELIN subscribe channel.
        /// </summary>
        void UnsubscribeChannel();
    }
}
