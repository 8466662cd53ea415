namespace Telnelin.Common.Oem
{
    /// <summary>
    /// OEM identities by manufacturer number (the device type's manufacturer id); the name is the
    /// OemId the device pool's aliases are keyed by.
    /// </summary>
    public enum eOemId : uint
    {
        Alrotra = 0,
        LE = 1,
    }
}
