// The update reasons the CR1xx DTM sends its views through UILookupHandler.UpdateUI (from
// CdmDTMCoreImpl.cs). 082's CR1xxView switches on the same
// numbers as dmComUpdateReason; the two user-level reasons are those of
// Interop.dtmMANAGERSatellite_01.eUIRequest, which DtmAuthenticationService sends.
namespace Alrotra.FDT.CR1xxDTM
{
    public static class UILookupWorkItem
    {
        public static class eUIEvents
        {
            /// <summary>A transaction answer for the view that asked (ITransactionCommand).</summary>
            public const int EvaluateTransaction = 3;
            /// <summary>The connection state changed (ConnectionStateChangedEventArgs).</summary>
            public const int ConnectionStateChanged = 4;
            /// <summary>The frame saved the data set: device and project hold the same parameters.</summary>
            public const int ActiveXSignalsOnAfterSave = 5;
            /// <summary>The parameters were uploaded: the views show them again.</summary>
            public const int RefreshUI = 7;
        }
    }
}
