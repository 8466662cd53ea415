// The part of CdmDTMCoreImpl that CdmDTMCoreImpl.cs calls: the DTM information
// callback, the preparation of the communication (worker queue, connect to the reader through the
// channel the frame set, once the state machine reaches CommunicationSet), the state observer and
// the subscription of the channel, on the command classes of Telnelin.FDT.DTMCommon.
using System.Threading;
using Alrotra.StdProtocol;
using Alrotra.Serial.TransactionService;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;
using dtmMANAGERWrapper;

namespace Alrotra.FDT.CR1xxDTM
{
    public partial class CdmDTMCoreImpl
    {
        public override void Callback_GetDTMInformation(CdmDTMInformationDocument oInformationDocument)
        {
            oInformationDocument.LoadTemplateFromString(GetDTMInfomation());
        }

        /// <summary>
        /// The frame has set a channel: the commands get their worker queue, and the DTM connects to
        /// the reader with its bus information once the state machine has reached CommunicationSet.
        /// </summary>
        public override bool Callback_PrepareCommunication()
        {
            if (m_workerQueue == null)
            {
                m_workerQueue = new WorkQueue("CR1xxDTM");
                m_workerQueue.WorkerException += m_workerQueue_WorkerException;
                GetStateMachine().GetStateTracker().AddTrigger(CdmDTMStateMachine.DTMState.CommunicationSet, this);
            }
            return true;
        }

        public void OnStateTransition(CdmDTMStateMachine.DTMState eFrom, CdmDTMStateMachine.DTMState eTo, string oCommunicationError)
        {
            if (eTo == CdmDTMStateMachine.DTMState.CommunicationSet && ConnectionState == eConnectionState.Disconnected)
            {
                ConnectRequest();
            }
        }

        /// <summary>
        /// Queues the connect to the reader; the connection state follows its answer.
        /// </summary>
        public void ConnectRequest()
        {
            ConnectionState = eConnectionState.Connecting;
            m_workerQueue.Add(new CR1xxConnectCommand(this, m_busInfoService.LeStdComConfig));
        }

        private void OnConnected(ConnectCommand command)
        {
            if (command.Exception == null)
            {
                ConnectionState = eConnectionState.Connected;
            }
            else
            {
                ConnectionState = eConnectionState.Disconnected;
                ShowErrorMessage("MsgConnectErrorCaption", Properties.Resources.ResourceManager.GetString("MsgConnectError"), command.Exception);
            }
        }

        /// <summary>
        /// Subscribes the channel: the reader's unrequested data goes to the subscriber until
        /// UnsubscribeChannel, and every frame sent meanwhile to its send callback.
        /// </summary>
        private void SubscribeChannel(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, SendCallback onSendCB)
        {
            subscribedTransactionCallback = onTransactionCB;
            subscribedSendCallback = onSendCB;
            m_subscribeCommand = new SubscribeCommand(this, invokeId, new TransactionRequest(sendData), cbLookup, onTransactionCB);
            SubscribeCommand command = m_subscribeCommand;
            m_processDataThread = new Thread(() => command.Perform());
            m_processDataThread.IsBackground = true;
            m_processDataThread.Start();
            ChannelIsSubscribed = true;
        }

        /// <summary>
        /// The connect command whose answer sets the DTM's connection state.
        /// </summary>
        private sealed class CR1xxConnectCommand : ConnectCommand
        {
            private readonly CdmDTMCoreImpl m_dtm;

            public CR1xxConnectCommand(CdmDTMCoreImpl dtm, Alrotra.StdProtocol.BusInformation.LeStdComConfig config)
                : base(dtm, config)
            {
                m_dtm = dtm;
            }

            public override void Perform()
            {
                PerformSync();
                m_dtm.OnConnected(this);
            }
        }
    }
}
