/*
 * Sends one transaction request over the environment's communication provider and waits for its
 * response, looping while responses carry the follow flag of a split answer. The request is built
 * either from a given TransactionRequest or from raw telegram bytes, and receives the current
 * communication reference and the timeout just before it is serialized. Perform reports each
 * response to the environment unless the command was started through PerformSync, in which case
 * results are only left in TransactionResponse, Exception and FollowFlag for the caller to read.
 */
using System;
using Telnelin.TransactionService;
using dtmMANAGERWrapper;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon.Commands
{
    public class TransactionCommand : Command, ITransactionCommand
    {
        public uint    Timeout           { get { return m_timeout; }  set { m_timeout = value; }    }
        public TransactionCB      OnTransactionCB { get; protected set; }
        public Telnelin.Services.Lookup CBLookup { get; protected set; }
        public Telnelin.Services.Lookup DataLookup { get; set; }

        public string             InvokeId          { get; protected set; }
        public TransactionResponse TransactionResponse { get; protected set; }
        /// <summary>
        /// Null until a response has been deserialized, and set back to null at the start of every
        /// pass of the wait loop.
        /// </summary>
        public byte[]             RecvTele { get
                                            {
                                                if (TransactionResponse == null)
                                                    return null;

                                                return TransactionResponse.Data;
                                            }
                                   }

        public byte[]             RecvData          { get; set; }
        public bool               FollowFlag        { get; protected set; }
        public eSpecialBehavior   SpecialBehavior   { get; set; }

        /// <summary>
        /// Counts calls to Perform, including those made by PerformSync and failing ones, since it
        /// is incremented before any check.
        /// </summary>
        public int PerformCount { get; private set; }
        /// <summary>
        /// Set by PerformSync and never reset, so once a command ran synchronously, later Perform
        /// calls also skip the environment callbacks.
        /// </summary>
        protected bool m_performSync;

        /// <summary>
        /// Seconds; Perform waits (Timeout + 1) * 1000 ms, so the default gives 11000 ms.
        /// </summary>
        public const uint DEFAULT_TIMEOUT = 10; //10s timeout for request-response

        private uint    m_timeout = DEFAULT_TIMEOUT;
        private TransactionRequest m_transactionRequest;

        public TransactionCommand(ICommunicationEnvironment commEnvironment, string invokeId, TransactionRequest transactionRequest,
                                   Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB)
            : this(commEnvironment, invokeId, cbLookup, onTransactionCB)
        {
            m_transactionRequest = transactionRequest;
        }

        public TransactionCommand(ICommunicationEnvironment commEnvironment, string invokeId, byte[] sendTele,
                                   Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB)
            : this(commEnvironment, invokeId, cbLookup, onTransactionCB)
        {
            m_transactionRequest = new TransactionRequest(sendTele);
        }

        /// <summary>
        /// Shared by both public constructors, which differ only in where the TransactionRequest
        /// comes from.
        /// </summary>
        private TransactionCommand(ICommunicationEnvironment commEnvironment, string invokeId,
                                  Telnelin.Services.Lookup cbLookup, TransactionCB onTransactionCB)
            : base(commEnvironment)
        {
            InvokeId           = invokeId;
            CBLookup           = cbLookup;
            OnTransactionCB    = onTransactionCB;
        }

        public virtual void PerformSync()
        {
            m_performSync = true;
            Perform();
        }

        public override void Perform()
        {
            // try catch to set transaction response
            try
            {
                PerformCount++;

                // prevent not initialized instances
                if (m_commEnvironment == null || string.IsNullOrEmpty(InvokeId) || m_transactionRequest == null)
                    throw new NullReferenceException("Invalid Argument received");

                // Throws on a bad provider state before anything is sent; the catch below then
                // stores and reports the failure.
                string communicationReference = CheckCommunicationState(m_commEnvironment.CommunicationProvider, m_commEnvironment.Language);

                // serialize transaction request
                m_transactionRequest.CommunicationReference = communicationReference;
                // Timeout and reference are written onto the request object itself, so a reused
                // request carries the values of its last run.
                m_transactionRequest.Timeout = Timeout;
                var transRequestXml = m_transactionRequest.Xml;

                // log request if wanted
                if (m_commEnvironment.Logger.IsDebugEnabled)
                    m_commEnvironment.Logger.Debug(transRequestXml);

                // wait for telegram data
                CdmRequestItem requestItem = new CdmRequestItem();

                // execute the fieldbus request
                m_commEnvironment.CommunicationProvider.TransactionRequest(InvokeId, transRequestXml, KeepAlive);

                // no response expact, ie CMD_MODEM_ENTER ?
                if (m_transactionRequest.RequestType != eRequestType.NoResponse)
                {
                    // default timeout is provided by the user after finishing the request
                    // set a minimal timeout value (millisec)
                    uint waitTimeout = (Timeout + 1) * 1000;

                    // subscribe command, change timeout to infinite
                    if (m_transactionRequest.RequestType == eRequestType.Subscribe)
                        waitTimeout = uint.MaxValue;

                    // Each pass waits for one response under the same invoke id and request item;
                    // the loop continues only while a response without its own exception has the
                    // follow flag set.
                    do
                    {
                        // clear old exception (workaround due to missing API function to check Communication state)
                        FollowFlag = false;
                        Exception = null;
                        TransactionResponse = null;

                        // A failed wait, an invalid item or an empty frame is turned into a
                        // TimeoutException whose message includes the wait result, which leaves
                        // the loop through the catch.
                        dtmMANAGERWrapper.CdmResponseBuffer.WaitResult waitResult =
                                m_commEnvironment.CommunicationProvider.WaitOnResponse(InvokeId, requestItem, waitTimeout);

                        // check result
                        if (!requestItem.IsValid() ||
                                waitResult != dtmMANAGERWrapper.CdmResponseBuffer.WaitResult.srSuccess ||
                                string.IsNullOrEmpty(requestItem.GetResponseFieldbusFrame()))
                            throw new TimeoutException(string.Format(Properties.Resources.ResourceManager.GetString("MsgRequestTimeout", m_commEnvironment.Language), waitResult));

                        // deserialize response
                        TransactionResponse = TransactionResponse.Deserialize(requestItem.GetResponseFieldbusFrame());

                        // log response if wanted
                        if (m_commEnvironment.Logger.IsDebugEnabled)
                            m_commEnvironment.Logger.Debug(requestItem.GetResponseFieldbusFrame());

                        // return proxy exception (from response message)
                        Exception = TransactionResponse.Exception;

                        // check if we got exception already in the transaction response 
                        if (Exception == null)
                            // FollowFlag is set: splitted command
                            FollowFlag = TransactionResponse.FollowFlag;

                        // Intermediate responses are wrapped in a TransactionCommandResp, while
                        // the final one passes the command itself; in synchronous mode neither
                        // callback is made.
                        if (!m_performSync)
                        {
                            // let UI know of the final result
                            if (!FollowFlag)
                                // no splitted command
                                m_commEnvironment.OnTransactionResponse(this);
                            else
                                // include current execution time in follow telegram
                                m_commEnvironment.OnTransactionResponse(new Telnelin.TransactionService.TransactionCommandResp(this));
                        }
                    }
                    while (FollowFlag);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the run, including the timeout above, is stored in Exception;
                // asynchronous runs then report the command to the environment, so the caller gets
                // a final callback even on failure.
                m_commEnvironment.Logger.Error("Exception in Command TransactionRequest", ex);

                Exception = ex;

                // call back may be pending: tell the environment about the result
                if (m_commEnvironment != null && !m_performSync)
                    m_commEnvironment.OnTransactionResponse(this);
            }
            finally
            {
                // do we want to close request channel ?
                if (KeepAlive && !string.IsNullOrEmpty(InvokeId) && m_commEnvironment != null && m_commEnvironment.CommunicationProvider != null)
                    m_commEnvironment.CommunicationProvider.DestroyActiveRequest(InvokeId);
            }
        }
    }
}
