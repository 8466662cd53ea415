/*
 * Runs a subscription to a channel's process data on a background thread and closes it on request.
 * SubscribeChannel builds a SubscribeCommand through TransactionServiceHelper and starts its
 * Perform method on a new thread. UnsubscribeChannel sends a CloseChannel transaction and waits
 * briefly for that thread. The thread, the command and ChannelIsSubscribed are the shared state
 * that both methods set and clear.
 */
using System;
using System.Globalization;
using System.Threading;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon
{
    public class ProcessDataService : IProcessDataService
    {
        /// <summary>
        /// Used both as the CloseChannel request timeout and as the milliseconds Join waits for the
        /// thread.
        /// </summary>
        private const int Timeout = 1000;

        private readonly ICommunicationEnvironment _communicationEnv;

        private SubscribeCommand _subscribeCommand;
        private Thread _processDataThread;

        public ProcessDataService(ICommunicationEnvironment communicationEnv)
        {
            _communicationEnv = communicationEnv;
        }

        public bool ChannelIsSubscribed { get; private set; }

        public void SubscribeChannel(Lookup cbLookup, TransactionCB onTransactionCB)
        {
            // A second subscribe while one is active is ignored.
            if (ChannelIsSubscribed) return;

            try
            {
                    _subscribeCommand = TransactionServiceHelper.GenerateSubscribeCommand(_communicationEnv, cbLookup, onTransactionCB);
                    _processDataThread = new Thread(_subscribeCommand.Perform);
                    // A background thread, so a subscription still running does not keep the
                    // process alive.
                    _processDataThread.IsBackground = true;
                    _processDataThread.Start();


                    // Set only after the thread started; on failure the flag stays false.
                    ChannelIsSubscribed = true;

            }
            catch (Exception)
            {
                // Clears the partial state and rethrows, so the caller sees the failure and can
                // try again.
                _processDataThread = null;
                _subscribeCommand = null;
                throw;
            }
        }

        public void UnsubscribeChannel()
        {
            // Nothing to close when no subscription was started.
            if (_processDataThread == null ||
                _subscribeCommand == null) return;
            try
            {
                var communicationReference = Command.CheckCommunicationState(_communicationEnv.CommunicationProvider,
                                                                         CultureInfo.GetCultureInfo("EN-us"));

               // Empty data: the request carries only the CloseChannel type.
               TransactionRequest transactionUnasyncedCommand = new TransactionRequest
                {
                    CommunicationReference = communicationReference,
                    Data = new byte[0],
                    RequestType = eRequestType.CloseChannel,
                    Timeout = Timeout
                };
                
                _communicationEnv.CommunicationProvider.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                                          transactionUnasyncedCommand.Xml);
              
                // Waits at most Timeout milliseconds; a thread that has not finished by then is
                // left running, not aborted.
                _processDataThread.Join(Timeout);
            }
            finally
            {
                // State is cleared even if sending fails; that exception still reaches the caller.
                _processDataThread = null;
                _subscribeCommand = null;
                ChannelIsSubscribed = false;
            }
        }
    }
}
