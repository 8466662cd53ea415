using System;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Connection event argument.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Connection state.
        /// </summary>
        public readonly eConnectionState ConnectionState;

        /// <summary>
        /// A convenience property to know if the connection state represents a connection or not.
        /// </summary>
        public bool Connected
        {
            get
            {
                // Any state not listed below counts as connected, including ConnectionDisturbed
                // and values outside the enum, such as a cast integer 7.
                switch (this.ConnectionState)
                {
                    case eConnectionState.Disconnected:
                    case eConnectionState.Disconnecting:
                    // Connecting is grouped with the disconnected states, so a caller sees false
                    // until the state reaches Connected.
                    case eConnectionState.Connecting:
                        return false;

                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionState">eConnectionState value.</param>
        public ConnectionStateChangedEventArgs(eConnectionState connectionState)
        {
            this.ConnectionState = connectionState;
        }
    }
}
