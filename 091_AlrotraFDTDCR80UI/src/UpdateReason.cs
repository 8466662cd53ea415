using Telnelin.FDT.DTMCommon;

namespace Alrotra.FDT.DCR80UI
{
    /// <summary>
    /// The update reasons DCR80View switches on: the numbers the DCR80 DTM (065) sends through
    /// 095's UILookupHandler.SIGNAL. Backup and Restore are sent by nothing.
    /// </summary>
    public static class UpdateReason
    {
        public const int Backup = 1;
        public const int Restore = 2;
        public const int CommandTransaction = (int)UILookupHandler.SIGNAL.UIRESPONSE;
        public const int ConnectionStateChanged = (int)UILookupHandler.SIGNAL.CONNECTIONSTATE_CHANGED;
        public const int AfterSave = (int)UILookupHandler.SIGNAL.DATA_DOWNLOADED;
        public const int ParameterValueChanged = (int)UILookupHandler.SIGNAL.DATA_CHANGED;
    }
}
