using System;
using Telnelin.TransactionService;

namespace Alrotra.DCR80UI
{
	/// <summary>
	/// Relays save, connection and parameter-change notifications between the view and its
	/// screens; each Fire method raises its event on the caller's thread and does nothing when no
	/// handler is attached.
	/// </summary>
	public class EventClient
	{
		public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;

		public event Action OnAfterSave;

		public event Action OnParameterValueChanged;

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
