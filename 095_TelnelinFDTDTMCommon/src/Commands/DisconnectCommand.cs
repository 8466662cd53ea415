/*
 * Closes the connection of the environment's communication provider: it checks that the provider
 * is initialized, connected and has a communication reference, sends a disconnect request for that
 * reference under a fresh invoke id and waits for the response. Perform wraps the synchronous run
 * and then reports to the environment via OnDisconnectResponse. Errors are caught and stored in
 * Exception, and DisconnectResponse is only set when a valid response arrived.
 */
using System;
using dtmMANAGERWrapper;
using Telnelin.TransactionService;
using Alrotra.StdProtocol;

namespace Telnelin.FDT.DTMCommon.Commands
{
    public class DisconnectCommand : Command, IDisconnectCommand
    {
        /// <summary>
        /// Seconds to wait for the disconnect response.
        /// </summary>
        public const uint    DEFAULT_TIMEOUT = 25; // 25s timeout for disconnect 

        public uint Timeout { get { return m_timeout; } set { m_timeout = value; } }
        /// <summary>
        /// Stored only by the second constructor; nothing in this class invokes it, so a handler of
        /// OnDisconnectResponse has to read it from here.
        /// </summary>
        public DisconnectCB OnDisconnectCB { get { return m_onDisconnectCB; } }
        public DisconnectResponse DisconnectResponse { get { return m_disconnectResponse; } }

        private uint             m_timeout        = DEFAULT_TIMEOUT;
        protected DisconnectCB   m_onDisconnectCB = null;
        protected DisconnectResponse m_disconnectResponse = null;

        public DisconnectCommand(ICommunicationEnvironment commEnvironment)
            : base(commEnvironment)
        {
        }

        public DisconnectCommand(ICommunicationEnvironment commEnvironment, DisconnectCB onDisconnectCB)
            : base(commEnvironment)
        {
            m_onDisconnectCB = onDisconnectCB;
        }

        public override void Perform()
        {
            // execute the command
            PerformSync();

            // call back may be pending
            if (m_commEnvironment != null)
                // tell the environment about the result
                m_commEnvironment.OnDisconnectResponse(this);
        }

        /// <summary>
        /// Performs the same state check as Command.CheckCommunicationState inline; the reference
        /// must be read before the request is built, because the disconnect request is addressed to
        /// it.
        /// </summary>
        public virtual void PerformSync()
        {
            // try catch to set transaction response
            try
            {
                // prevent not initialized instances
                if (m_commEnvironment == null || m_commEnvironment.CommunicationProvider == null)
                    throw new NullReferenceException("Invalid Argument received");

                // get dtm comm reference
                var communicationReference = m_commEnvironment.CommunicationProvider.GetCommunicationReference();

                // check the current state
                if (!m_commEnvironment.CommunicationProvider.Initialized() ||
                    !m_commEnvironment.CommunicationProvider.IsConnected() ||
                    string.IsNullOrEmpty(communicationReference))
                    throw new Exception(Properties.Resources.ResourceManager.GetString("MsgWrongDtmState", m_commEnvironment.Language));

                // set transaction request
                var disconReq = new DisconnectRequest(communicationReference);

                // execute the fieldbus request
                string xmlString = disconReq.Xml;

                // log request if wanted
                if (m_commEnvironment.Logger.IsInfoEnabled)
                    m_commEnvironment.Logger.Info(xmlString);

                // generate invoke id
                string invokeId = Guid.NewGuid().ToString("D");

                // disconnect the communication provider
                m_commEnvironment.CommunicationProvider.DisconnectRequest(invokeId, xmlString);

                // wait for telegram data
                CdmRequestItem requestItem = new CdmRequestItem();
                // Unlike the connect command, the wait adds no margin to the timeout: the default
                // of 25 s becomes 25 * 1000 = 25000 ms.
                dtmMANAGERWrapper.CdmResponseBuffer.WaitResult waitResult =
                        m_commEnvironment.CommunicationProvider.WaitOnResponse(invokeId, requestItem, m_timeout * 1000);

                // check result
                if (!requestItem.IsValid() || waitResult != dtmMANAGERWrapper.CdmResponseBuffer.WaitResult.srSuccess)
                    throw new Exception(string.Format(Properties.Resources.ResourceManager.GetString("MsgRequestTimeout", m_commEnvironment.Language), waitResult));

                // The frame is handed to the constructor instead of a Deserialize call; the
                // resulting Exception property carries any error reported in the frame.
                m_disconnectResponse = new DisconnectResponse(requestItem.GetResponseFieldbusFrame());

                // log response if wanted
                if (m_commEnvironment.Logger.IsInfoEnabled)
                    m_commEnvironment.Logger.Info(requestItem.GetResponseFieldbusFrame());

                // return proxy exception (from response message)
                Exception = m_disconnectResponse.Exception;
            }
            catch (Exception ex)
            {
                // A wrong state, a timeout or an invalid item all land here, so Perform still
                // reports the command to the environment after a failure.
                Exception = ex;

                m_commEnvironment.Logger.Error("Exception in DisconnectCommand", ex);
            }
        }
    }
}
