using Telnelin.FDT.DTMCommon;

namespace Alrotra.FDT.BCL148UI
{
    /// <summary>
    /// The update reasons BCL148View switches on: the numbers the BCL148 DTM (100, its eCommand)
    /// sends through 095's UILookupHandler.UpdateUI.
    /// </summary>
    public static class UpdateReason
    {
        public const int CommandTransaction = (int)UILookupHandler.SIGNAL.UIRESPONSE;
        public const int ConnectionStateChanged = (int)UILookupHandler.SIGNAL.CONNECTIONSTATE_CHANGED;
        public const int AfterSave = (int)UILookupHandler.SIGNAL.DATA_DOWNLOADED;
        public const int UploadFinished = (int)UILookupHandler.SIGNAL.DATA_CHANGED;
    }
}
