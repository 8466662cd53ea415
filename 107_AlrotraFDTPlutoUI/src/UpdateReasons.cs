namespace Alrotra.FDT.PlutoUI
{
    // The update reasons PlutoView's SynchronizedUpdateUi switches on, with the numbers the Pluto
    // DTM sends (UILookupHandler.InvokeId, -21 from its download, 22/23 from the authentication
    // service) and that the RS6045 view switches on for the same meanings.
    public enum eUpdateReason
    {
        LevelChange = -21,
        ModelLoadingFinished = 1,
        TransactionFinished = 20,
        UserLevelConfirmResult = 23,
        UpdateSubNavProcess = 24,
        ParamValueChanged = 25,
        ContentChanged = 26,
        ConfigChecksumChanged = 27,
        AfterSave = 28,
        BusInformationChanged = 29,
        DeviceIdentDataSetChanged = 50,
    }

    public enum eTransactionService
    {
        ConnectionStateChanged = 21,
    }

    public enum eAuthenticationService
    {
        UserLevelChanged = 22,
    }
}
