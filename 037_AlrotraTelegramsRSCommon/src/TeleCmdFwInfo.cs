namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// Base of the firmware-info command codes; the log telegrams add their eTeleCmdFwInfo offset.
    /// The offsets are the full codes of eTeleCmdCommon, so the base is zero.
    /// </summary>
    public static class TeleCmdFwInfo
    {
        public const ushort FwInfoBase = 0;
    }

    /// <summary>
    /// Firmware-info commands, offsets to TeleCmdFwInfo.FwInfoBase.
    /// </summary>
    public enum eTeleCmdFwInfo : ushort
    {
        ErrorLogReq = eTeleCmdCommon.ErrorLogReq,
        ErrorLogRes = eTeleCmdCommon.ErrorLogRes,
        AccessLogReq = eTeleCmdCommon.AccessLogReq,
        AccessLogRes = eTeleCmdCommon.AccessLogRes,
    }
}
