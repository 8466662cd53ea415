using System;
using Telnelin.TransactionService;

namespace Alrotra.CR50UI
{
    /// <summary>
    /// Relays notifications from clients to subscribers. Each Fire method raises its event
    /// synchronously on the caller's thread, so handlers run before it returns; with no subscribers
    /// it does nothing.
    /// </summary>
    public class EventClient
    {
        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public event Action OnAfterSave;
        /// <summary>
        /// The flag is true when the channel subscribed and false when it unsubscribed.
        /// </summary>
        public event Action<bool> ChannelSubscriptionChanged;
        public event Action OnParameterValueChanged;

        /// <summary>
        ///A client calls this to notify subscribers that the channel is has subscribed/unsubscribed
        /// </summary>
        public void FireChannelSubscriptionChanged(bool subscribed)
        {
            if (ChannelSubscriptionChanged != null)
            {
                ChannelSubscriptionChanged(subscribed);
            }
        }


        /// <summary>
        /// A client calls this to notify subscribers that the connection has changed
        /// </summary>
        public void FireConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged(e);
            }
        }
        /// <summary>
        /// A client calls this to notify subscribers that their data has been saved
        /// </summary>
        public void FireAfterSave()
        {
            if (OnAfterSave != null)
            {
                OnAfterSave();
            }
        }
        /// <summary>
        /// A client calls this to notify subscribers that their data has been changed
        /// </summary>
        public void FireParameterValuechanged()
        {
            if (OnParameterValueChanged != null)
            {
                OnParameterValueChanged();
            }
        }
    }
}
