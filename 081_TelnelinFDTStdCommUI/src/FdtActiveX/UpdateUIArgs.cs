// The FDT control base of this UI, as each DTM UI carries it in its own namespace (same as 040's FdtActiveX).
namespace Telnelin.FDT.StdCommUI.FdtActiveX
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
