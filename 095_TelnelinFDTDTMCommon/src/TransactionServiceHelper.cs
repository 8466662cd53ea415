using System;

using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon
{
    /// <summary>
    /// Factory helpers that wrap raw telegram bytes in a TransactionRequest and build the matching
    /// command object; none of them sends anything, the caller must still perform the command.
    /// </summary>
    public static class TransactionServiceHelper
    {
        /// <summary>
        /// generate command from command environment
        /// </summary>
        /// <param name="commEnv">command environment</param>
        /// <param name="invokeId">invoke id for request</param>
        /// <param name="data">data to be send</param>
        /// <param name="timeout">timeout for request response</param>
        /// <param name="cbLookup">call back interface lookup for receiver</param>
        /// <returns></returns>
        public static Commands.TransactionCommand GenerateCommand(Commands.ICommunicationEnvironment commEnv,
            string invokeId, byte[] data, uint timeout, Lookup cbLookup)
        {
            // A plain GenerateCommand marks the request NoResponse, so the command sends once and
            // never waits for a reply or raises a response callback from the wait loop.
            return _GenerateTransactionCommand(commEnv, invokeId, data, timeout, cbLookup, null, eRequestType.NoResponse);
        }

        public static Commands.TransactionCommand GenerateCommand(Commands.ICommunicationEnvironment commEnv,
            string invokeId, byte[] data, uint timeout, Lookup cbLookup, string details)
        {
            return _GenerateTransactionCommand(commEnv, invokeId, data, timeout, cbLookup, null, eRequestType.NoResponse, details);
        }

        /// <summary>
        /// generate transaction command from command environment
        /// </summary>
        /// <param name="commEnv">command environment</param>
        /// <param name="invokeId">invoke id for request</param>
        /// <param name="data">data to be send</param>
        /// <param name="timeout">timeout for request response</param>
        /// <param name="cbLookup">call back interface lookup for receiver</param>
        /// <param name="transactionCb">call back for every single transcation telegram</param>
        /// <returns></returns>
        public static Commands.TransactionCommand GenerateTransactionCommand(Commands.ICommunicationEnvironment commEnv,
            string invokeId, byte[] data, uint timeout, Lookup cbLookup, TransactionCB transactionCb)
        {
            // Special request type distinguishes this from the NoResponse variant; the command
            // will wait for replies and hand each telegram to transactionCb.
            return _GenerateTransactionCommand(commEnv, invokeId, data, timeout, cbLookup, transactionCb, eRequestType.Special);
        }

        public static Commands.TransactionCommand GenerateTransactionCommand(Commands.ICommunicationEnvironment commEnv,
            string invokeId, byte[] data, uint timeout, Lookup cbLookup, TransactionCB transactionCb, string details)
        {
            return _GenerateTransactionCommand(commEnv, invokeId, data, timeout, cbLookup, transactionCb, eRequestType.Special, details);
        }

        /// <summary>
        /// generate DTM subscribe command from command environment
        /// </summary>
        /// <param name="commEnv">command environment</param>
        /// <param name="cbLookup">lookup for recievers</param>
        /// <param name="transactionCb">direct reciever for response messages</param>
        /// <returns>generated transaction command</returns>
        public static Commands.SubscribeCommand GenerateSubscribeCommand(Commands.ICommunicationEnvironment commEnv,
                                                                           Lookup cbLookup, TransactionCB transactionCb)
        {
            // establish the transaction request
            TransactionRequest transRequest = new TransactionRequest(new byte[0]);
            // The request type is fixed to Subscribe and the payload is empty; a fresh invoke id
            // is created here, so each call opens a separate subscription.
            transRequest.RequestType = eRequestType.Subscribe;

            // Erstelle die DTM Subscribe Command
            return new Commands.SubscribeCommand(commEnv, Guid.NewGuid().ToString("D"),
                                                  transRequest, cbLookup, transactionCb);
        }

        /// <summary>
        /// Shared builder for all transaction variants; details defaults to null so overloads
        /// without it leave the request details unset.
        /// </summary>
        private static Commands.TransactionCommand _GenerateTransactionCommand(Commands.ICommunicationEnvironment commEnv,
             string invokeId, byte[] data, uint timeout, Lookup cbLookup, TransactionCB transactionCb, eRequestType requestType, string details = null)
        {
            // establish the transaction request
            TransactionRequest transRequest = new TransactionRequest(data);
            // RequestType decides in TransactionCommand.Perform whether a response is awaited and
            // how long the wait lasts.
            transRequest.RequestType = requestType;
            transRequest.Details = details;

            // create transaction command
            return new Commands.TransactionCommand(commEnv, invokeId,
                                     transRequest, cbLookup, transactionCb)
            { Timeout = timeout };

        }

    }
}
