namespace Telnelin.FDT.RS6045UI.FdtActiveX
{
    /// <summary>
    /// Holds a reason code and its details; both are fixed at construction.
    /// </summary>
    class UpdateUiArgs
    {
        public UpdateUiArgs(int reason, object details)
        {
            Reason = reason;
            Details = details;
        }

        public object Details { get; private set; }

        public int Reason { get; private set; }
    }
}
