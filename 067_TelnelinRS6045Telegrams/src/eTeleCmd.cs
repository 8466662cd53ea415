using Alrotra.Telegrams.RS.Common;

namespace Telnelin.RS6045.Telegrams
{
    /// <summary>
    /// Command codes of the RS6045 telegrams. Each response code is its request code plus one.
    /// The codes are those of eTeleCmdCommon (037) and of the Pluto eTeleCmd (018, same RS
    /// family). Codes that no source names are placeholders in the 0xFFxx range (see PlaceholderBase).
    /// </summary>
    public enum eTeleCmd : ushort
    {
        SerialNrReq = 0x0002,                   // 018 eTeleCmd.SerialNrReq
        SerialNrRes = 0x0003,
        IdentParamsReq = eTeleCmdCommon.IdentParamsReq,
        IdentParamsRes = eTeleCmdCommon.IdentParamsRes,
        MeaStd1Req = 0x0020,                    // 018 eTeleCmd.MeaStd1Req
        MeaStd1Res = 0x0021,
        MeaMonitoredFieldpairReq = 0x0024,      // 018 MonitoredFieldRecReq; TeleMonitoredFieldpairRes expects 37
        MeaMonitoredFieldpairRes = 0x0025,
        HourCounterReq = 0x0032,                // 018 eTeleCmd.HourCounterReq
        HourCounterRes = 0x0033,
        ErrorLogReq = eTeleCmdCommon.ErrorLogReq,
        ErrorLogRes = eTeleCmdCommon.ErrorLogRes,
        AccessLogReq = eTeleCmdCommon.AccessLogReq,
        AccessLogRes = eTeleCmdCommon.AccessLogRes,
        ChangePwdReq = eTeleCmdCommon.ChangePwdReq,
        ChangePwdRes = eTeleCmdCommon.ChangePwdRes,
        CreateSinglePwdReq = eTeleCmdCommon.CreateSinglePwdReq,
        CreateSinglePwdRes = eTeleCmdCommon.CreateSinglePwdRes,
        ChangeBySinglePwdReq = eTeleCmdCommon.ChangeBySinglePwdReq,
        ChangeBySinglePwdRes = eTeleCmdCommon.ChangeBySinglePwdRes,
        SetSafetyConfigReq = eTeleCmdCommon.SetSafetyConfigReq,
        SetSafetyConfigRes = eTeleCmdCommon.SetSafetyConfigRes,
        SetSignSafetyConfigReq = eTeleCmdCommon.SetSignSafetyConfigReq,
        SetSignSafetyConfigRes = eTeleCmdCommon.SetSignSafetyConfigRes,
        GetSafetyConfigReq = eTeleCmdCommon.GetSafetyConfigReq,
        GetSafetyConfigRes = eTeleCmdCommon.GetSafetyConfigRes,
        SetComConfigReq = eTeleCmdCommon.SetComConfigReq,
        SetComConfigRes = eTeleCmdCommon.SetComConfigRes,
        GetComConfigReq = eTeleCmdCommon.GetComConfigReq,
        GetComConfigRes = eTeleCmdCommon.GetComConfigRes,
        SetMiscConfigReq = eTeleCmdCommon.SetMiscConfigReq,
        SetMiscConfigRes = eTeleCmdCommon.SetMiscConfigRes,
        GetMiscConfigReq = eTeleCmdCommon.GetMiscConfigReq,
        GetMiscConfigRes = eTeleCmdCommon.GetMiscConfigRes,
        ResetDeviceReq = eTeleCmdCommon.ResetDeviceReq,
        ResetDeviceRes = eTeleCmdCommon.ResetDeviceRes,
        CalibOpticsCoverReq = eTeleCmdCommon.CalibOpticsCoverReq,
        CalibOpticsCoverRes = eTeleCmdCommon.CalibOpticsCoverRes,
        ActivateOpModeReq = eTeleCmdCommon.ActivateOpModeReq,
        ActivateOpModeRes = eTeleCmdCommon.ActivateOpModeRes,
        FirmwareDownloadReq = eTeleCmdCommon.FirmwareDownloadReq,
        FirmwareDownloadRes = eTeleCmdCommon.FirmwareDownloadRes,
        ReadFileReq = eTeleCmdCommon.ReadFileReq,
        ReadFileRes = eTeleCmdCommon.ReadFileRes,
        DeleteFileReq = eTeleCmdCommon.DeleteFileReq,
        DeleteFileRes = eTeleCmdCommon.DeleteFileRes,

        // No source names the codes below: placeholders, one even/odd pair each.
        PlaceholderBase = 0xFF00,
        AlignDeviceReq = PlaceholderBase + 0x00,
        AlignDeviceRes = PlaceholderBase + 0x01,
        FbIpParamReq = PlaceholderBase + 0x02,
        FbIpParamRes = PlaceholderBase + 0x03,
        GetPnComConfigReq = PlaceholderBase + 0x04,
        GetPnComConfigRes = PlaceholderBase + 0x05,
        GetPnImConfigReq = PlaceholderBase + 0x06,
        GetPnImConfigRes = PlaceholderBase + 0x07,
        IMZeroConfigWriteReq = PlaceholderBase + 0x08,
        IMZeroConfigWriteRes = PlaceholderBase + 0x09,
        PnComSetConfig = PlaceholderBase + 0x0A,
        PnImSetConfig = PlaceholderBase + 0x0C,
        ShowTextOnDisplayReq = PlaceholderBase + 0x0E,
        ShowTextOnDisplayRes = PlaceholderBase + 0x0F,
    }

    /// <summary>
    /// Request codes named by the telegram (request side).
    /// </summary>
    public enum eTeleReqCmd : ushort
    {
        SimulateSelBankFp = 0x014C,             // 018 eTeleCmd.SimulateSelectionReq
        ShowTextOnDisplay = eTeleCmd.ShowTextOnDisplayReq,
    }

    /// <summary>
    /// Response codes named by the telegram (response side).
    /// </summary>
    public enum eTeleResCmd : ushort
    {
        SerialNumber = eTeleCmd.SerialNrRes,
        SimulateSelBankFp = eTeleReqCmd.SimulateSelBankFp + 1,
        ShowTextOnDisplay = eTeleCmd.ShowTextOnDisplayRes,
        PnComSetConfig = eTeleCmd.PnComSetConfig + 1,
        PnImSetConfig = eTeleCmd.PnImSetConfig + 1,
    }

    /// <summary>
    /// Telegram codes that request and response share by name.
    /// </summary>
    public enum TelegramTypes : ushort
    {
        EventLog = 0x0038,                      // 018 eTeleCmd.EventLogReq
        FactoryReset = 0x014E,                  // 018 eTeleCmd.FactoryResetReq
        CalibratePositionSensor = 0x026E,       // 018 eTeleCmd.CalibratePositionSensorReq
        DiagDataWincheckMeas = eTeleCmdCommon.DiagDataWincheckMeasReq,
        ExtShockStatus = 676,                   // TeleExtShockStatusRes expects 677
        // No source names the codes below: placeholders (see eTeleCmd.PlaceholderBase).
        ExtShockAcknowledge = eTeleCmd.PlaceholderBase + 0x10,
        FbLedOverWriting = eTeleCmd.PlaceholderBase + 0x12,
        FbMacAdrRead = eTeleCmd.PlaceholderBase + 0x14,
        FbMacAdrReadAck = FbMacAdrRead + 1,
        FbMacAdrWrite = eTeleCmd.PlaceholderBase + 0x16,
        FbMacAdrWriteAck = FbMacAdrWrite + 1,
    }

    /// <summary>
    /// Bits of the status byte SB1 of a response.
    /// </summary>
    [System.Flags]
    public enum eProtStateBits : byte
    {
        /// <summary>negative response: the body holds a NegativeResponse XML (bit 0, as in 088's TeleResponse)</summary>
        PSB_NACK = 0x01,
    }
}
