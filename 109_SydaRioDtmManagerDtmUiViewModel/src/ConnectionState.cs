/*
 * Connection phases a connection can be in; None is the zero value and therefore the default.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum ConnectionState
    {
        None,
        Disconnected,
        ReadyForConnection,
        Connecting,
        Connected,
        Disconnecting,
        DisconnectedDisturbed
    }
}
