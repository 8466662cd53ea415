namespace Telnelin.TransactionService
{
    /// <summary>
    /// Method signature for ConnectionStateChanged event.
    /// </summary>
    /// <param name="e">Connection event argument supplies with the event.</param>
    public delegate void ConnectionStateChanged(ConnectionStateChangedEventArgs e);

    /// <summary>
    /// Inerface to know the connection state of ether the TelnelinTrxService instance or
    /// the TelnelinTrxServer instance.
    /// </summary>
    public interface IConnectionState
    {
        /// <summary>
        /// Event that can be used to determine when the connectino state changes.
        /// </summary>
        event ConnectionStateChanged ConnectionStateChanged;

        /// <summary>
        /// Convenience property to inform if the transaction service is connected or not.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// The current TransactionService status.
        /// </summary>
        eConnectionState ConnectionState { get; }
    }
}
