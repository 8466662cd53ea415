namespace Telnelin.TransactionService
{
    /// <summary>
    /// Connection state enum.
    /// </summary>
    public enum eConnectionState
    {
        /// <summary>
        /// Disconnected.
        /// </summary>
        Disconnected = 0,

        /// <summary>
        /// Disconnecting in progress.
        /// </summary>
        Disconnecting = 1,

        /// <summary>
        /// Connecting in progress.
        /// </summary>
        Connecting = 2,

        /// <summary>
        /// Connected.
        /// </summary>
        Connected = 3,

        /// <summary>
        /// Connected but a potential issue occurred.
        /// </summary>
        ConnectionDisturbed = 4,

        // Names the DTMs use for the same states. The DTMs compare states by order
        // (state >= Online means connected), so each name takes the value of its state.
        DISCONNECTED = Disconnected,
        Offline = Disconnected,
        Closed = Disconnected,
        DISCONNECT_PENDING = Disconnecting,
        WantClose = Disconnecting,
        Closing = Disconnecting,
        Ready = Disconnecting,
        // 100 starts in Idle and returns to it when the channel is gone (below Online); 106
        // counts Idle and above as connected: the value between the two is Connecting.
        Idle = Connecting,
        CONNECTED = Connected,
        Online = Connected,
        ConnectedIdle = Connected
    }

}
