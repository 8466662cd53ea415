namespace Alrotra.Com.DCR40
{
    /// <summary>
    /// The source of a reply; stored as an int in ResponseData, so values must not be renumbered.
    /// </summary>
    public enum ResponseSource
    {
        ReceiveData = 0,
        ImageUpload,
        DownloadProgress,
        DeviceNotification
    }
}
