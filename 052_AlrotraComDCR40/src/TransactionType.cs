/*
 * Lists the kinds of transaction: a command, a device switch, or a download.
 */
namespace Alrotra.Com.DCR40
{
    public enum TransactionType
    {
        Command = 0,
        SwitchDevice,
        DownloadFirmware,
        DownloadFile
    }
}
