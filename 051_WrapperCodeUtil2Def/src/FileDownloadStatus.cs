/*
 * Stages of a file transfer with a device; DeviceInvalidHandle and FileDownloadError share -1, so
 * they compare equal.
 */
namespace Wrapper.CodeUtil2.Def
{
    public enum FileDownloadStatus
    {
        DeviceInvalidHandle = -1,
        FileDownloading = 0,
        FileInstalling = 1,
        DeviceRebooting = 2,
        DeviceDisconnected = 3,
        DeviceConnected = 4,
        FileComplete = 5,
        FileUploading = 6,
        FileDownloadError = -1,
    }
}
