using System;
using Telnelin.Services;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Response command to return from transaction requests. The actual command that executes on the processSequencer is an internally derived class.
    /// </summary>
    public class TransactionCommandResp : ITransactionCommand
    {
        /// <summary>
        /// Constructor used by internal derived class.
        /// </summary>
        /// <param name="src">Source object containing actual command data.</param>
        public TransactionCommandResp (ITransactionCommand src)
        {
            // A null source leaves every property at its default: null references, false
            // FollowFlag, Normal SpecialBehavior and a null Exception, so a null Exception here
            // does not prove a completed transaction.
            if (src != null)
            {
                // This copies references only, so RecvTele, RecvData and the Lookup values stay
                // shared with the source, and changes made through either object show in both.
                this.CBLookup = src.CBLookup;
                this.OnTransactionCB = src.OnTransactionCB;
                this.DataLookup = src.DataLookup;
                this.InvokeId = src.InvokeId;
                this.FollowFlag = src.FollowFlag;
                this.RecvTele = src.RecvTele;
                this.RecvData = src.RecvData;
                // Exception has a protected setter, so outside this constructor only a derived
                // class can change the failure result.
                this.Exception = src.Exception;
                // Copy SpecialBehavior along with Exception, or a SuppressTimeoutMessage outcome
                // would read as Normal to the callback.
                this.SpecialBehavior = src.SpecialBehavior;
            }
        }
        /// <summary>
        /// Lookup value passed into the transaction request.
        /// </summary>
        public Lookup CBLookup { get; private set; }

        /// <summary>
        /// Callback function passed into the transaction request.
        /// </summary>
        public TransactionCB OnTransactionCB { get; private set; }

        /// <summary>
        /// If the message content body is longer than the database row length, then TELNELIN uses a database 
        /// to store the transaction content with a Lookup keys used for query. In this case the Data 
        /// Lookup is one of the keys.
        /// </summary>
        public Lookup DataLookup { get; set; }

        /// <summary>
        /// InvokeID of the transaction for error reporting and logging.
        /// </summary>
        public string InvokeId { get; private set; }

        /// <summary>
        /// FollowFlag indicates that the BACnet client should follow the BACnet transaction and do
        /// another request of the destination device until the full BACnet response is received.
        /// </summary>
        public bool FollowFlag { get; private set; }

        /// <summary>
        /// The received telegram.
        /// </summary>
        public byte[] RecvTele { get; private set; }
        
        /// <summary>
        /// Use this Exception object to see if the transactionCommand completed successfully or results in an failure.
        /// </summary>
        public Exception Exception { get; protected set; }

        /// <summary>
        /// Data content of the response.
        /// </summary>
        public byte[] RecvData { get; set; }

        /// <summary>
        /// Use this value to know if a unique, non-normal behavior occurred.
        /// </summary>
        public eSpecialBehavior SpecialBehavior { get; set; }
    }
}
