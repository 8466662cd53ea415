/*
 * Declares a transaction service contract for sending commands synchronously or asynchronously,
 * subscribing to and unsubscribing from process data, and disconnecting, along with the delegate
 * and event-argument types its callbacks receive; it also extends IConnectionState.
 */
using System;
using System.Linq;

using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.Com.DCR40;

namespace Alrotra.DCR40.TransactionService
{
    public interface IDCR40TransactionService : IConnectionState
    {
        ResponseData SyncCommand(string command, Lookup cbLookup);

        void AsyncCommand(string command, Lookup cbLookup, CommandResponseHandler callback);

        /// <summary>
        /// This overload takes two callbacks: one receives CommandRequestArgs carrying a
        /// TransactionObject, the other receives CommandResponseArgs.
        /// </summary>
        void AsyncCommand(string command, Lookup cbLookup,
                          CommandRequestHandler requestCallback, CommandResponseHandler responseCallback);

        void SubscribeProcessData(Lookup cbLookup, ProcessDataHandler callback);

        void UnsubscribeProcessData();

        Boolean ProcessDataSubscribed
        {
            get;
        }

        void Disconnect();
    }

    public delegate void ProcessDataHandler(Object sender, TransactionDataArgs args);

    public class TransactionDataArgs : EventArgs
    {
        /// <summary>
        /// Shared response payload; CommandResponseArgs inherits this field, so process-data and
        /// command-response callbacks read data the same way.
        /// </summary>
        public ResponseData ReveiveData;
    }

    public delegate void CommandResponseHandler(Object sender, CommandResponseArgs args);

    public class CommandResponseArgs : TransactionDataArgs
    {
        /// <summary>
        /// Carries an Exception beside the inherited response data.
        /// </summary>
        public Exception Exception;
    }

    public delegate void CommandRequestHandler(Object sender, CommandRequestArgs args);

    public class CommandRequestArgs : EventArgs
    {
        public TransactionObject TransactionObject;
    }
}
