/*
 * Relays application-wide notifications: components subscribe to its events, and others call the
 * matching Fire method, which raises the event only when at least one handler is attached. User
 * level changes are unpacked into the level and its display text, while connection state arguments
 * are passed through unchanged.
 */
using Telnelin.AuthenticationService;
using Telnelin.TransactionService;
using System;

namespace Alrotra.MC6040UI
{
    public class EventClient
    {
        // Events
        public event Action<eUserLevel, string> UserLevelChanged;
        public event Action<ConnectionStateChangedEventArgs> ConnectionStateChanged;
        public event Action EditorDisplayOptionsChanged;
        public event Action<object> DeviceIdentDataChanged;
        public event Action BusInformationChanged;

        public void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            if (UserLevelChanged != null)
            {
                // Handlers get the level and its text as separate arguments instead of the event
                // arguments object.
                UserLevelChanged.Invoke(e.UserLevel, e.UserLevelTxt);
            }
        }

        public void FireConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged.Invoke(e);
            }
        }

        public void FireEditorDisplayOptionsChanged()
        {
            if (EditorDisplayOptionsChanged != null)
            {
                EditorDisplayOptionsChanged.Invoke();
            }
        }

        public void FireDeviceIdentDataChanged(object obj)
        {
            if (DeviceIdentDataChanged != null)
            {
                // The payload is passed through as an untyped object.
                DeviceIdentDataChanged.Invoke(obj);
            }
        }

        public void FireBusInformationChanged()
        {
            if (BusInformationChanged != null)
            {
                BusInformationChanged.Invoke();
            }
        }
    }
}
