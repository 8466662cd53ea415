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
        ConnectionDisturbed = 4
    }

}
