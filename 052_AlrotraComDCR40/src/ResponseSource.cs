namespace Alrotra.Com.DCR40
{
    /// <summary>
    /// The source of a reply; stored as an int in ResponseData, so values must not be renumbered.
    /// </summary>
    public enum ResponseSource
    {
        ReceiveData = 0,
        /// <summary>097's name for the answers the device sends (ReceiveData).</summary>
        Device = ReceiveData,
        ImageUpload,
        DownloadProgress,
        DeviceNotification
    }
}
