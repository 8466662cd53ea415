namespace Telnelin.FDT.DTMCommon
{
    public partial class UILookupHandler
    {
        /// <summary>
        /// The update reasons a DTM passes to UpdateUI by name (the Pluto DTM, 085); the numbers are
        /// the ones the RS-family views switch on (RS6045View, PlutoView): 20 transaction finished,
        /// 21 connection state, 24 device type initialized (model synchronized), 25 parameter value
        /// changed, 28 saved, 29 bus information changed.
        /// </summary>
        public static class InvokeId
        {
            public const int TransactionComplete = 20;
            public const int ConnectionStateChanged = 21;
            public const int DeviceTypeInitialized = 24;
            public const int IsDirty = 25;
            public const int Saved = 28;
            public const int MissingDevice = 29;
        }
    }
}
