// The part of CdmDTMCoreImpl that the other file calls and does not hold: the preparation of the
// communication (worker queue, connection to the device through the channel the frame set, with the
// bus information's LeStdComConfig once the state machine has reached CommunicationSet). Written
// from the callers in CdmDTMCoreImpl.cs and the command classes of Telnelin.FDT.DTMCommon, as the
// DCR80 DTM (065) holds it; the connect's answer is taken by OnConnectResponse.
using Telnelin.FDT.DTMCommon.Commands;
using Telnelin.Threading;
using Telnelin.TransactionService;

namespace Alrotra.FDT.DCR40DTM
{
    public partial class CdmDTMCoreImpl
    {
        /// <summary>
        /// The frame has set a channel: the commands get their worker queue, and the DTM connects to
        /// the device once the state machine has reached CommunicationSet.
        /// </summary>
        public override bool Callback_PrepareCommunication()
        {
            if (m_workerQueue == null)
            {
                m_workerQueue = new WorkQueue("DCR40DTM");
                m_workerQueue.WorkerException += m_workerQueue_WorkerException;
                GetStateMachine().GetStateTracker().AddTrigger(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState.CommunicationSet, this);
            }
            return true;
        }

        public override void OnStateTransition(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState eFrom,
            dtmMANAGERWrapper.CdmDTMStateMachine.DTMState eTo, string oCommunicationError)
        {
            if (eTo == dtmMANAGERWrapper.CdmDTMStateMachine.DTMState.CommunicationSet && !Connected)
            {
                ConnectRequest();
            }
        }

        /// <summary>
        /// Queues the connect to the device; the connection state follows its answer
        /// (OnConnectResponse).
        /// </summary>
        public void ConnectRequest()
        {
            ConnectionState = eConnectionState.Connecting;
            m_workerQueue.Add(new ConnectCommand(this, m_busInfoService.LeStdComConfig));
        }
    }
}
