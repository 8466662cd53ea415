using Alrotra.StdProtocol;
using Telnelin.Services;
using Telnelin.TransactionService;

namespace Alrotra.Serial.TransactionService
{
    /// <summary>
    /// Method signature of the callback that receives every frame sent on a subscribed serial channel.
    /// </summary>
    /// <param name="sendData">The frame as it was sent to the device.</param>
    public delegate void SendCallback(byte[] sendData);

    /// <summary>
    /// Transaction service of a serial device DTM: the TELNELIN transaction requests with a request type,
    /// and the subscribed channel that passes the device's unrequested data (and, optionally, every sent
    /// frame) to one subscriber, as the terminal views use it.
    /// </summary>
    public interface ISerialTransactionService : ITransactionService
    {
        /// <summary>
        /// Indicates whether a subscriber has subscribed the serial channel.
        /// </summary>
        bool ChannelIsSubscribed { get; }

        /// <summary>
        /// Request with a timeout override and the kind of request (a Subscribe request subscribes
        /// the channel, an Unsubscribe request closes it).
        /// </summary>
        void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType);

        /// <summary>
        /// Request as above; on a Subscribe request, onSendCB receives every frame sent while the
        /// channel stays subscribed.
        /// </summary>
        void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, eRequestType requestType, SendCallback onSendCB);

        /// <summary>
        /// Closes the subscribed channel; the subscriber's callbacks get nothing more.
        /// </summary>
        void UnsubscribeChannel();
    }
}
