namespace Alrotra.DCR40.TransactionService
{
    /// <summary>
    /// The update reasons the DCR40 DTM (097) sends its views through the UI lookup handler, and
    /// that the DCR40 view (017) switches on under its own names (XXfdtDTMBaseWrapper.updateReason_*).
    /// The numbers stay clear of the reasons 1, 22 and 23 that the model data service sends.
    /// </summary>
    public static class UILookupActions
    {
        /// <summary>A transaction a view started has finished; the details are its ITransactionCommand.</summary>
        public const int CommunicationCB = 100;

        /// <summary>The connection state changed; the details are ConnectionStateChangedEventArgs.</summary>
        public const int ConnectionStateChanged = 101;

        /// <summary>The project was saved.</summary>
        public const int UpdateContainerCaption = 102;

        /// <summary>The parameters were replaced (upload from the device).</summary>
        public const int UpdateView = 103;

        /// <summary>The bus information (and with it the window caption) changed.</summary>
        public const int UpdateWindowCaption = 104;
    }
}
