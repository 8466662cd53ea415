/*
 * Sends a connect request built from a standard communication configuration, the timeout and the
 * environment's system tag, then blocks until the matching response arrives or the wait fails.
 * Perform runs the request synchronously and afterwards reports the command to the environment
 * through OnConnectResponse, while PerformSync alone only fills ConnectResponse and Exception.
 * Failures inside the request are caught rather than thrown, so callers read Exception after the
 * run.
 */
using System;
using dtmMANAGERWrapper;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.FDT.DTMCommon.Properties;

namespace Telnelin.FDT.DTMCommon.Commands
{
    public class ConnectCommand : Command
    {
        public uint Timeout { get { return m_timeout; } set { m_timeout = value; } }
        public ConnectResponse ConnectResponse { get { return m_connectResponse; } }


        /// <summary>
        /// Seconds, sent inside the connect request.
        /// </summary>
        protected uint m_timeout = 10;
        protected LeStdComConfig m_leStdComConfig;
        protected ConnectResponse m_connectResponse;

        public ConnectCommand(ICommunicationEnvironment commEnvironment, LeStdComConfig leStdComConfig)
            : base(commEnvironment)
        {
            m_leStdComConfig = leStdComConfig;
        }

        public override void Perform()
        {
            // execute the command
            PerformSync();

            // call back may be pending
            if (m_commEnvironment != null)
                // tell the environment about the result
                m_commEnvironment.OnConnectResponse(this);
        }

        public virtual void PerformSync()
        {
            // try catch to set connect response
            try
            {
                // prevent not initialized instances
                if (m_commEnvironment == null ||
                    m_commEnvironment.CommunicationProvider == null || 
                    m_leStdComConfig == null)
                    throw new NullReferenceException("Invalid Argument received");

                // set transaction request
                ConnectRequest conReq = new ConnectRequest(m_leStdComConfig, m_timeout, m_commEnvironment.SystemTag);

                // generate invoke id
                string invokeId = Guid.NewGuid().ToString("D");

                // execute the fieldbus request
                string xmlString = conReq.Xml;
                // The fresh invoke id ties the response in the provider's buffer to this request;
                // the same id is passed to the wait below.
                m_commEnvironment.CommunicationProvider.ConnectRequest(invokeId, m_commEnvironment.SupportetProtocolUuid, xmlString);

                // log request if wanted
                if (m_commEnvironment.Logger.IsInfoEnabled) 
                    m_commEnvironment.Logger.Info(xmlString);

                // wait for telegram data
                CdmRequestItem requestItem = new CdmRequestItem();
                // The wait is in milliseconds and adds two seconds to the timeout sent in the
                // request: with the default of 10 it lasts (10 + 2) * 1000 = 12000 ms.
                dtmMANAGERWrapper.CdmResponseBuffer.WaitResult waitResult= 
                        m_commEnvironment.CommunicationProvider.WaitOnResponse(invokeId, requestItem, (m_timeout + 2) * 1000); // Timeout for Connect-Command +2 seconds

                // check result
                if (!requestItem.IsValid() || waitResult != dtmMANAGERWrapper.CdmResponseBuffer.WaitResult.srSuccess)
                    throw new Exception(string.Format(Properties.Resources.ResourceManager.GetString("MsgRequestTimeout", m_commEnvironment.Language), waitResult));

                // deserialize response
                m_connectResponse = ConnectResponse.Deserialize(requestItem.GetResponseFieldbusFrame());
          
                // log response if wanted
                if (m_commEnvironment.Logger.IsInfoEnabled) 
                    m_commEnvironment.Logger.Info(requestItem.GetResponseFieldbusFrame());

                // return proxy exception
                Exception = m_connectResponse.Exception;
            }
            catch (Exception ex)
            {
                // A wrong argument, a failed wait, an invalid response item or a deserialization
                // error all end up here; ConnectResponse is not reset, so it is only meaningful
                // when Exception is null.
                Exception = ex;

                m_commEnvironment.Logger.Error("Exception in ConnectCommand", ex);
            }
        }
    }
}
