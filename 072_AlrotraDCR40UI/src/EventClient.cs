/*
 * Event hub for connection-state, after-save, channel-subscription and parameter-change
 * notifications, where each Fire method raises its matching event and its null check makes firing
 * with no subscribers a no-op rather than a NullReferenceException.
 */
using System.CodeDom.Compiler;
using Alrotra.DCR40UI.Properties;
using Telnelin.TransactionService;
using System;

namespace Alrotra.DCR40UI
{
	public class EventClient
	{
		public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;

		public event Action OnAfterSave;

		public event Action<bool> ChannelSubscriptionChanged;

		public event Action OnParameterValueChanged;

		/// <summary>
		/// Passes the subscribed flag unchanged to every handler.
		/// </summary>
		public void FireChannelSubscriptionChanged(bool subscribed)
		{
			if (ChannelSubscriptionChanged != null)
			{
				ChannelSubscriptionChanged(subscribed);
			}
		}

		public void FireConnectionStateChanged(ConnectionStateChangedEventArgs e)
		{
			if (ConnectionStateChanged != null)
			{
				ConnectionStateChanged(e);
			}
		}

		public void FireAfterSave()
		{
			if (OnAfterSave != null)
			{
				OnAfterSave();
			}
		}

		public void FireParameterValuechanged()
		{
			if (OnParameterValueChanged != null)
			{
				OnParameterValueChanged();
			}
		}
	}
}
