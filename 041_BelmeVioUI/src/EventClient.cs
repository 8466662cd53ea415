/*
 * Lets callers raise UI-wide notifications through one shared object. Each Fire method raises its
 * matching event only when a handler is attached, so firing with no subscribers does nothing.
 * FireUserLevelChanged unpacks its argument object into the level and its text before raising.
 */
using System;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;

namespace BelmeVioUI
{
    /// <summary>
    /// Class EventClient that allows to fire e.g. UserLevelChanged events
    /// </summary>
    public class EventClient
    {
        /// <summary>
        /// Subscribers get the level and its text as two separate values, not the event-args
        /// object.
        /// </summary>
        public event Action<eUserLevel, string> UserLevelChanged;
        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public event Action OnAfterSave;
        public event Action<bool> ChannelSubscriptionChanged;
        public event Action OnParameterValueChanged;

        public EventClient()
        {

        }

        /// <summary>
        /// Only UserLevel and UserLevelTxt are passed on to handlers; nothing else on e reaches
        /// them.
        /// </summary>
        public void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            if (UserLevelChanged != null)
                UserLevelChanged(e.UserLevel, e.UserLevelTxt);
        }

        public void FireChannelSubscriptionChanged(bool subscribed)
        {
            if (ChannelSubscriptionChanged != null)
                ChannelSubscriptionChanged(subscribed);

        }

        public void FireConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (ConnectionStateChanged != null)
                ConnectionStateChanged(e);
        }

        public void FireAfterSave()
        {
            if (OnAfterSave != null)
                OnAfterSave();
        }

        public void FireParameterValuechanged()
        {
            if (OnParameterValueChanged != null)
                OnParameterValueChanged();
        }
    }
}
