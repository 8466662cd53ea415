// The update reasons the BCL148 DTM sends its view through UILookupHandler.UpdateUI. The first
// commit holds no declaration; the numbers are 095's UILookupHandler.SIGNAL, which the DCR80 DTM
// (065) and its view (091) use for the same four events.
using Telnelin.FDT.DTMCommon;

namespace Alrotra.FDT.BCL148DTM
{
    public enum eCommand
    {
        OnTransactionResponse = UILookupHandler.SIGNAL.UIRESPONSE,
        ConnectionStateChanged = UILookupHandler.SIGNAL.CONNECTIONSTATE_CHANGED,
        OnAfterSave = UILookupHandler.SIGNAL.DATA_DOWNLOADED,
        OnUploadFinished = UILookupHandler.SIGNAL.DATA_CHANGED,
    }
}
