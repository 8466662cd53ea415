using Telnelin.Services;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Method signature for specifying TelnelinTrx transaction callback functions.
    /// </summary>
    /// <param name="transactionCommand">The response's TransactionCommand object.</param>
    public delegate void TransactionCB(ITransactionCommand transactionCommand);

    /// <summary>
    /// Method signature for specifying TelnelinTrx disconnect callback functions.
    /// </summary>
    /// <param name="disconnectCommand">The response's DisconnectCommand object.</param>
    public delegate void DisconnectCB(IDisconnectCommand disconnectCommand);

    /// <summary>
    /// TELNELIN Transaction Service Interface.
    /// </summary>
    public interface ITransactionService : IConnectionState
    {
        /// <summary>
        /// Method for TELNELIN client application to request a TELNELIN transaction using the <see cref="TransactionCB"></see> delegate 
        /// to callback from the TELNELIN Transaction Server.
        /// </summary>
        /// <param name="invokeId">InvokeId sets associated with this transaction request.</param>
        /// <param name="sendData">This is the TELNELIN message, valid message types are the TELNELIN ServerRequest and 
        /// ServerReqClos only.</param>
        /// <param name="cbLookup">Before making this transaction request the client application causes itself 
        /// to be registered with a <b>Lookup</b> instance, which is passed in this parameter. On transaction 
        /// completion the TELNELIN server passes this value back in the callacback function.</param>
        /// <param name="onTransactionCB">This parameter is the callback function that gets called when the transaction 
        /// has completed, or a failure or other even has occurred.</param>
        void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB);

        /// <summary>
        /// Method with additional parameters for overriding the timout and keep alive defaults.
        /// </summary>
        /// <param name="invokeId">InvokeId sets associated with this transaction request.</param>
        /// <param name="sendData">This is the TELNELIN message, valid message types are the TELNELIN ServerRequest and 
        /// ServerReqClos only.</param>
        /// <param name="cbLookup">Before making this transaction request the client application causes itself 
        /// to be registered with a <b>Lookup</b> instance, which is passed in this parameter. On transaction 
        /// completion the TELNELIN server passes this value back in the callacback function.</param>
        /// <param name="onTransactionCB">This parameter is the callback function that gets called when the transaction 
        /// has completed, or a failure or other even has occurred.</param>
        /// <param name="timeout">Transaction timeout value override, specified in milliseconds.</param>
        /// <param name="keepAlive">KeepAlive value override.</param>
        void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, uint timeout, bool keepAlive);

        /// <summary>
        /// This request lets a client application signal a disconnect event that cause the TELNELIN server to set the response socket to non blocking mode.
        /// </summary>
        /// <param name="onDisconnectCB">DisconnectCB callback delegate instance.</param>
        void DisconnectRequest(DisconnectCB onDisconnectCB); 
    }
}
