namespace Telnelin.FDT.RS6045UI.File
{
    /// <summary>
    /// The configuration parts a file export/import carries; each name is the name of its entry
    /// in the compressed file (the same names the device's configuration files have, see 102's
    /// factory reset). Used by the Export*Config2File classes.
    /// </summary>
    public enum ExportImportFileType
    {
        SafetyConfig,
        ComConfig,
        MiscConfig,
        PnComConfig,
        PnImConfig,
    }
}
