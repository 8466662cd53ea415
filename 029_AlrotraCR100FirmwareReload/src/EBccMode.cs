namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>Defines the BCC mode.</summary>
    public enum EBccMode : byte
    {
        NO_BCC              = 0,
        BCC_MODE_1          = 1,
        BCC_MODE_2          = 2,
        BCC_MODE_3          = 3,
        NONE                = NO_BCC, // the name CR100ReloadProcessor uses
    }
}
