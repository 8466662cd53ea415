using System;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Interface to the status of a disconnect attempt.
    /// </summary>
    public interface IDisconnectCommand
    {
        /// <summary>
        /// Exposes the DisconnectCB callback function specified in the disconnect request.
        /// </summary>
        DisconnectCB OnDisconnectCB { get; }

        /// <summary>
        /// Use this Exception object to see if the disconnectCommand completed successfully or results in an failure.
        /// </summary>
        Exception Exception { get; }
    }
}
