namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Request ids of the diagnosis data blocks the service file collects (the response id is
    /// the request id + 1). No source names their device values: they are PLACEHOLDER values
    /// (0xFD00 and up, even), to be replaced by the device's real ids.
    /// </summary>
    public enum TelegramDataName : ushort
    {
        PlaceholderBase = 0xFD00,
        StatusDiagnosis = PlaceholderBase + 0x00,
        MifareKeyDiagnosis = PlaceholderBase + 0x02,
        MifareDiagnosis = PlaceholderBase + 0x04,
        LocalizationDiagnosis = PlaceholderBase + 0x06,
        LoadDataDiagnosis = PlaceholderBase + 0x08,
        InterComDiagnosis = PlaceholderBase + 0x0A,
        InternalDataDiagnosis = PlaceholderBase + 0x0C,
        SafetyDiagnosis = PlaceholderBase + 0x0E,
        NavAltDiagnosis = PlaceholderBase + 0x10,
        SefAltDiagnosis = PlaceholderBase + 0x12,
        CodeContourDiagnosis = PlaceholderBase + 0x14,
        SefDiagnosis = PlaceholderBase + 0x16,
        SopasDiagnosis = PlaceholderBase + 0x18,
    }
}
