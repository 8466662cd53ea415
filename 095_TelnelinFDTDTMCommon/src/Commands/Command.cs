/*
 * Base for work items that run fieldbus requests through a communication environment: it holds the
 * environment, a keep-alive flag and the exception a run ended with, and offers a shared state
 * check that transaction commands call before sending.
 */
using System;
using Telnelin.Threading;
using dtmMANAGERWrapper;

using Alrotra.StdProtocol;
using System.Globalization;

namespace Telnelin.FDT.DTMCommon.Commands
{
    public abstract class Command : WorkItem
    {
        public const bool DEFAULT_KEEPALIVE = true;

        private bool m_keepAlive = DEFAULT_KEEPALIVE;
        protected ICommunicationEnvironment m_commEnvironment;

        public bool KeepAlive
        {
            get { return m_keepAlive; }
            set { m_keepAlive = value; }
        }

        public Exception Exception { get; protected set; }

        public Command(ICommunicationEnvironment commEnvironment)
        {
            m_commEnvironment = commEnvironment;
        }

        /// <summary>
        /// Throws NullReferenceException for a null provider and a localized exception when the
        /// provider is not initialized, not connected or has a null or empty communication
        /// reference; otherwise it returns that reference, which callers write into their requests.
        /// </summary>
        public static string CheckCommunicationState(CdmCommunicationProvider communicationProvider, CultureInfo language)
        {
            if (communicationProvider == null)
                throw new NullReferenceException("Invalid Argument received");

            string communicationReference = communicationProvider.GetCommunicationReference();

            if (!communicationProvider.Initialized() ||
                !communicationProvider.IsConnected() ||
                string.IsNullOrEmpty(communicationReference))
                throw new Exception(Properties.Resources.ResourceManager.GetString("MsgWrongDtmState", language));

            return communicationReference;
        }
    }
}
