using System;
using System.Threading;
using Telnelin.Services;
using dtmMANAGERWrapper;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon.Commands
{
    /// <summary>
    /// Long-running subscription: sends one request and then keeps receiving split replies under
    /// the same invoke id until FollowFlag is cleared or Terminate is called.
    /// </summary>
    public class SubscribeCommand : Command, ITransactionCommand
    {
        protected bool m_performSync;

        private TransactionRequest m_transactionRequest;
        /// <summary>
        /// AutoReset so each signal from the response buffer releases exactly one wait; Terminate
        /// also sets it to break the loop.
        /// </summary>
        private EventWaitHandle m_eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

        public TransactionCB      OnTransactionCB { get; protected set; }
        public Lookup             CBLookup { get; protected set; }
        public Lookup DataLookup { get; set; }

        public string             InvokeId { get; protected set; }
        public TransactionResponse TransactionResponse { get; protected set; }
        public byte[] RecvTele
        {
            get
            {
                if (TransactionResponse == null)
                    return null;

                return TransactionResponse.Data;
            }
        }

        public byte[] RecvData { get; set; }
        public bool FollowFlag { get; protected set; }
        public eSpecialBehavior SpecialBehavior { get; set; }

        public SubscribeCommand(ICommunicationEnvironment commEnvironment, string invokeId, TransactionRequest transactionRequest,
                               Lookup cbLookup, TransactionCB onTransactionCB)
            : base(commEnvironment)
        {
            InvokeId           = invokeId;
            m_transactionRequest = transactionRequest;
            CBLookup           = cbLookup;
            OnTransactionCB    = onTransactionCB;
        }

        /// <summary>
        /// Clearing FollowFlag first matters: the woken loop rechecks it and exits, unless a reply
        /// read in that round sets it again.
        /// </summary>
        public void Terminate()
        {
            FollowFlag = false;
            m_eventWaitHandle.Set();
        }

        public override void Perform()
        {
            CdmResponseBuffer responseBuffer = null;
            // splitted command: use next time the same invoke id
            var requestItem = new CdmRequestItem(InvokeId);
            // Split request type keeps the same invoke id usable for every follow telegram of this
            // subscription.
            requestItem.SetRequestType(CdmRequestItem.RequestType.btSplitted);

            WaitHandle[] waitHandles = new WaitHandle[] { m_eventWaitHandle };

            // try catch to set transaction response
            try
            {
                // prevent not initialized instances
                if (m_commEnvironment == null || string.IsNullOrEmpty(InvokeId) || m_transactionRequest == null)
                    throw new NullReferenceException("Invalid Argument received");
           
                // check the communication state
                var communicationReference = CheckCommunicationState(m_commEnvironment.CommunicationProvider, m_commEnvironment.Language);

                // use current communication reference of the communication provider
                m_transactionRequest.CommunicationReference = communicationReference;
                m_transactionRequest.RequestType = eRequestType.Subscribe;

                // execute the fieldbus request
                string xmlString = m_transactionRequest.Xml;

                // log request if wanted
                if (m_commEnvironment.Logger.IsDebugEnabled)
                    m_commEnvironment.Logger.Debug(xmlString);

                // wait for telegram data
                responseBuffer = m_commEnvironment.CommunicationProvider.GetResponseBuffer();
                // The buffer signals this handle when a reply with this invoke id arrives; it must
                // be registered before the request is sent so no early reply is missed.
                responseBuffer.SignalOnResponse(m_eventWaitHandle.SafeWaitHandle.DangerousGetHandle(), InvokeId);

                // execute the transaction request
                m_commEnvironment.CommunicationProvider.TransactionRequest(InvokeId, xmlString, KeepAlive);

                do
                {
                    // clear old exception (workaround due to missing API function to check Communication state)
                    Exception = null;
                    TransactionResponse = null;

                    // Blocks without a timeout; only a buffer signal or Terminate wakes the loop.
                    WaitHandle.WaitAny(waitHandles);

                    // A wake with an empty buffer, for example from Terminate, leaves FollowFlag
                    // as it was and ends the loop when Terminate cleared it.
                    if (responseBuffer.GetCount() > 0)
                    {   // some entries are there, probably even one with our invokeid

                        // Zero timeout: only a reply already present is taken, the blocking
                        // happened in WaitAny above.
                        var tempWaitResult = responseBuffer.WaitOnResponse(requestItem, 0);
                        
                        // wait on response items
                        if (requestItem.IsValid() && tempWaitResult == dtmMANAGERWrapper.CdmResponseBuffer.WaitResult.srSuccess)
                        {
                            // deserialize response
                            TransactionResponse = TransactionResponse.Deserialize(requestItem.GetResponseFieldbusFrame());

                            // log response if wanted
                            if (m_commEnvironment.Logger.IsDebugEnabled)
                                m_commEnvironment.Logger.Debug(requestItem.GetResponseFieldbusFrame());

                            // return proxy exception (from response message)
                            Exception = TransactionResponse.Exception;

                            // FollowFlag is set: splitted command
                            FollowFlag = TransactionResponse.FollowFlag;

                            // include current execution time in follow telegram
                            m_commEnvironment.OnTransactionResponse(new TransactionCommandResp(this));
                        }
                    }
                } while (FollowFlag);
            }
            catch (Exception ex)
            {
                // With a null m_commEnvironment this log call throws before the null check below
                // is reached.
                m_commEnvironment.Logger.Error("Exception in SubscribeCommand", ex);

                // remember the error
                Exception = ex;

                // call back may be pending: tell the environment about the result
                if (m_commEnvironment != null)
                    m_commEnvironment.OnTransactionResponse(this);
            }
            finally
            {
                // Signal registration is removed before the item is deleted so the buffer stops
                // using the handle for this invoke id.
                if (responseBuffer != null)
                    responseBuffer.ClearSignalOnResponse();

                // delete request item
                if (responseBuffer != null)
                    responseBuffer.DeleteItem(InvokeId);

                // do we want to close request channel ?
                if (KeepAlive && !string.IsNullOrEmpty(InvokeId) && m_commEnvironment != null && m_commEnvironment.CommunicationProvider != null)
                    m_commEnvironment.CommunicationProvider.DestroyActiveRequest(InvokeId);
            }
        }
    }
}
