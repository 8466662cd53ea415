using System;

namespace dtmMANAGERWrapper
{
    /// <summary>
    /// Use the CdmDTMStateMachine::StateObserver to observe the state machine. As soon as it moves the Listener will be notified.
    /// </summary>
    public interface IdmStateObserver
    {
        /// <summary>
        /// The app must implement this routine to observe all transitions
        /// </summary>
        void OnStateTransition(
            CdmDTMStateMachine.DTMState eFrom,
            CdmDTMStateMachine.DTMState eTo,
            String oCommunicationError);
    }
}
