namespace Telnelin.FDT.RS6045UI.FdtActiveX
{
    /// <summary>
    /// Holds a reason code and its details; both are fixed at construction.
    /// </summary>
    public class UpdateUiArgs
    {
        public UpdateUiArgs(int reason, object details)
        {
            Reason = reason;
            Details = details;
        }

        public object Details { get; private set; }

        public int Reason { get; private set; }

        // Reasons 089 switches on; 106 sends the enqueued transaction command as 20 and the
        // connection state change as 21.
        public const int COMMAND_ENQUEUED = 20;
        public const int CONNECTION_STATE = 21;
    }
}
