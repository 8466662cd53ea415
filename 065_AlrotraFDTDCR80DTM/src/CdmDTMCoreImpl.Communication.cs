// The part of CdmDTMCoreImpl that the other file calls and does not hold: the DTM information
// callback, the preparation of the communication (worker queue, connection to the device through
// the channel the frame set) and the subscription of the channel. Its callers are CdmDTMCoreImpl.cs
// and the command classes of Telnelin.FDT.DTMCommon; the CR50 DTM holds the same part.
using System;
using System.Threading;
using Alrotra.Serial.TransactionService;
using Alrotra.StdProtocol;
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Services;
using Telnelin.Threading;
using Telnelin.TransactionService;

namespace Alrotra.FDT.DCR80DTM
{
    public partial class CdmDTMCoreImpl
    {
        public override void Callback_GetDTMInformation(dtmMANAGERWrapper.CdmDTMInformationDocument oInformationDocument)
        {
            oInformationDocument.LoadTemplateFromString(GetDTMInfomation());
        }

        /// <summary>
        /// The frame has set a channel: the commands get their worker queue, and the DTM connects to
        /// the device with its bus information once the state machine has reached CommunicationSet.
        /// </summary>
        public override bool Callback_PrepareCommunication()
        {
            if (m_workerQueue == null)
            {
                m_workerQueue = new WorkQueue("DCR80DTM");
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
            m_workerQueue.Add(new DCR80ConnectCommand(this, m_busInfoService.LeStdComConfig));
        }

        private void OnConnected(ConnectCommand command)
        {
            if (command.Exception == null)
            {
                ConnectionState = eConnectionState.Online;
            }
            else
            {
                ConnectionState = eConnectionState.Disconnected;
                ShowErrorMessage("MsgTransactionErrorCaption", command.Exception.Message);
            }
        }

        /// <summary>
        /// Hands the channel to one subscriber: its telegrams run on their own thread until
        /// UnsubscribeChannel, and what the DTM sends meanwhile goes to onSendCB.
        /// </summary>
        private void SubscribeChannel(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB onTransactionCB, SendCallback onSendCB)
        {
            subscribedTransactionCallback = onTransactionCB;
            subscribedSendCallback = onSendCB;

            TransactionRequest transactionRequest = new TransactionRequest(sendData);
            transactionRequest.RequestType = eRequestType.Subscribe;
            m_subscribeCommand = new SubscribeCommand(this, invokeId, transactionRequest, cbLookup, onTransactionCB);
            SubscribeCommand command = m_subscribeCommand;
            m_processDataThread = new Thread(() => command.Perform());
            m_processDataThread.IsBackground = true;
            m_processDataThread.Start();
            ChannelIsSubscribed = true;
        }

        /// <summary>
        /// The connect command whose answer sets the DTM's connection state.
        /// </summary>
        private sealed class DCR80ConnectCommand : ConnectCommand
        {
            private readonly CdmDTMCoreImpl m_dtm;

            public DCR80ConnectCommand(CdmDTMCoreImpl dtm, Alrotra.StdProtocol.BusInformation.LeStdComConfig config)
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
