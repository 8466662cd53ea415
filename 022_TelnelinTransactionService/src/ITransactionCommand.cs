using System;
using Telnelin.Services;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Response command to return from transaction requests. The actual command that executes on the processSequencer is an internally derived class.
    /// </summary>
    public interface ITransactionCommand
    {
        /// <summary>
        /// Lookup value passed into the transaction request.
        /// </summary>
        Lookup CBLookup { get; }

        /// <summary>
        /// Callback function passed into the transaction request.
        /// </summary>
        TransactionCB OnTransactionCB { get; }

        /// <summary>
        /// If the message content body is longer than the database row length, then TELNELIN uses a database 
        /// to store the transaction content with a Lookup keys used for query. In this case the Data 
        /// Lookup is one of the keys.
        /// </summary>
        Lookup DataLookup { get; set; }

        /// <summary>
        /// InvokeID of the transaction for error reporting and logging.
        /// </summary>
        string InvokeId { get; }

        /// <summary>
        /// FollowFlag indicates that the BACnet client should follow the BACnet transaction and do
        /// another request of the destination device until the full BACnet response is received.
        /// </summary>
        bool FollowFlag { get; }

        /// <summary>
        /// The received telegram.
        /// </summary>
        byte[] RecvTele { get; }

        /// <summary>
        /// Data content of the response.
        /// </summary>
        byte[] RecvData { get; set; }

        /// <summary>
        /// Use this Exception object to see if the transactionCommand completed successfully or results in an failure.
        /// </summary>
        Exception Exception { get; }

        /// <summary>
        /// Use this value to know if a unique, non-normal behavior occurred.
        /// </summary>
        eSpecialBehavior SpecialBehavior { get; }
    }
}
