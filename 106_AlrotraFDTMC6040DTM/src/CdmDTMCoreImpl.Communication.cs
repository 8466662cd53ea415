// The part of CdmDTMCoreImpl that CdmDTMCoreImpl.cs calls: the DTM information
// callback, the preparation of the communication (worker queue, connection to the device through
// the channel the frame set), the state observer and the subscription of the cyclic channel
// (SubscribeChannel), on the command classes of Telnelin.FDT.DTMCommon.
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;

namespace Alrotra.FDT.MC6040DTM
{
    public partial class CdmDTMCoreImpl
    {
        public override void Callback_GetDTMInformation(dtmMANAGERWrapper.CdmDTMInformationDocument oInformationDocument)
        {
            oInformationDocument.LoadTemplateFromString(GetDTMInfomation());
        }

        /// <summary>
        /// The frame has set a channel: the commands get their worker queue, and the DTM connects
        /// to the device with its bus information once the state machine has reached
        /// CommunicationSet.
        /// </summary>
        public override bool Callback_PrepareCommunication()
        {
            if (m_workerQueue == null)
            {
                m_workerQueue = new WorkQueue("MC6040DTM");
                m_workerQueue.WorkerException += m_workerQueue_WorkerException;
                GetStateMachine().GetStateTracker().AddTrigger(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState.CommunicationSet, this);
            }
            return true;
        }

        public void OnStateTransition(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState eFrom,
            dtmMANAGERWrapper.CdmDTMStateMachine.DTMState eTo, string oCommunicationError)
        {
            if (eTo == dtmMANAGERWrapper.CdmDTMStateMachine.DTMState.CommunicationSet && !Connected)
            {
                ConnectRequest();
            }
        }

        /// <summary>
        /// Queues the connect to the device; the connection state follows its answer.
        /// </summary>
        public void ConnectRequest()
        {
            ConnectionState = eConnectionState.Connecting;
            m_workerQueue.Add(new MC6040ConnectCommand(this, m_busInfoService.LeStdComConfig));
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
                ShowErrorMessage("MsgTransactionErrorCaption", command.Exception.Message);
            }
        }

        /// <summary>
        /// Starts the cyclic channel: the subscribe command runs on the process data thread and
        /// hands every telegram to onTransactionCB; onSendCB sees the data of each normal request.
        /// </summary>
        private void SubscribeChannel(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, SendCallback onSendCB)
        {
            subscribedSendCallback = onSendCB;
            subscribedTransactionCallback = onTransactionCB;
            m_subscribeCommand = new SubscribeCommand(this, invokeId, new TransactionRequest(sendData), cbLookup, onTransactionCB);
            SubscribeCommand command = m_subscribeCommand;
            m_processDataThread = new System.Threading.Thread(() => command.Perform());
            m_processDataThread.IsBackground = true;
            m_processDataThread.Start();
            ChannelIsSubscribed = true;
        }

        /// <summary>
        /// The connect command whose answer sets the DTM's connection state.
        /// </summary>
        private sealed class MC6040ConnectCommand : ConnectCommand
        {
            private readonly CdmDTMCoreImpl m_dtm;

            public MC6040ConnectCommand(CdmDTMCoreImpl dtm, Alrotra.StdProtocol.BusInformation.LeStdComConfig config)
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
