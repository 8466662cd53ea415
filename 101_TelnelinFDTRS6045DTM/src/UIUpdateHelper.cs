namespace Telnelin.FDT.RS6045DTM
{
    /// <summary>
    /// The update reasons the RS6045 DTM hands its view through UILookupHandler.UpdateUI; the numbers
    /// are the ones RS6045View's SynchronizedUpdateUi switches on.
    /// </summary>
    public static class UIUpdateHelper
    {
        public enum eUIUpdateOption
        {
            UL_BEFORE_CHANGE = -21,
            TRANSACTION_COMPLETE = 20,
            CONNECTION_STATE_CHANGED = 21,
            UL_CHANGED = 22,
            UL_CHANGE_FINISHED = 23,
            MODEL_SYNCHRONIZED = 24,
            MODEL_SAVED = 28,
            BUS_INFORMATION_CHANGED = 29,
        }
    }
}
