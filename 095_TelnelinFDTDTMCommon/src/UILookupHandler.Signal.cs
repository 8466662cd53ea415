namespace Telnelin.FDT.DTMCommon
{
    public partial class UILookupHandler
    {
        /// <summary>
        /// Update reasons the DCR80 DTM (065) sends its view; 091's DCR80View switches on the same
        /// numbers (UpdateReason): the answer of a command, the connection state, after a save, the
        /// parameter values changed by an upload.
        /// </summary>
        public enum SIGNAL
        {
            UIRESPONSE = 3,
            CONNECTIONSTATE_CHANGED = 4,
            DATA_DOWNLOADED = 5,
            DATA_CHANGED = 6,
        }
    }
}
