/*
 * Shared numeric codes for the telegram layer: operating modes stored as bytes, eProtFunc
 * selectors, and the 16-bit command codes that request and response classes pass to their base
 * constructors. Several members are second names for existing values, so code using either
 * spelling compiles against the same numbers.
 */
namespace Alrotra.Telegrams.RS.Common
{
    /// <summary>
    /// Stored as one byte. SIM_OPMODE_ACTIVE equals SimulateFP (2) and SIM_OPMODE_READY equals
    /// Safety (1). A switch that uses both names of one value fails to compile as a duplicate case
    /// label, and Enum.ToString on 1 or 2 may return either name.
    /// </summary>
    public enum eOpMode : byte
    {
        Measure = 0,
        Safety = 1,
        SimulateFP = 2,

        // Names other callers use for the values above: simulation on, and back to safe operation.
        SIM_OPMODE_ACTIVE = SimulateFP, SIM_OPMODE_READY = Safety,
    }

    /// <summary>
    /// Values are not in declaration order: Device is 0, while the three named selectors are 65 to
    /// 67.
    /// </summary>
    public enum eProtFunc : ushort
    {
        ProtFuncA = 65,
        ProtFuncB = 66,
        ProtFuncAB = 67,
        Device = 0,
    }

    /// <summary>
    /// Each pair is a request with an even code and its response one higher, for example
    /// GetSafetyConfigReq 0x010E and GetSafetyConfigRes 0x010F. The trailing aliases reuse the
    /// FirmwareDownload, ResetDevice and SetComConfig codes, so a received code cast to this enum
    /// formats with whichever name Enum.ToString picks.
    /// </summary>
    public enum eTeleCmdCommon : ushort
    {
        //#################################
        //##         Device Access       ##
        //#################################
        IdentParamsReq = 0x0006,
        IdentParamsRes = 0x0007,

        ErrorLogReq = 0x0034,
        ErrorLogRes = 0x0035,

        AccessLogReq = 0x0036,
        AccessLogRes = 0x0037,

        ChangePwdReq = 0x0104,
        ChangePwdRes = 0x0105,

        CreateSinglePwdReq = 0x0106,
        CreateSinglePwdRes = 0x0107,

        ChangeBySinglePwdReq = 0x0108,
        ChangeBySinglePwdRes = 0x0109,

        SetSafetyConfigReq = 0x010A,
        SetSafetyConfigRes = 0x010B,

        SetSignSafetyConfigReq = 0x010C,
        SetSignSafetyConfigRes = 0x010D,

        GetSafetyConfigReq = 0x010E,
        GetSafetyConfigRes = 0x010F,

        SetComConfigReq = 0x0112,
        SetComConfigRes = 0x0113,

        GetComConfigReq = 0x0114,
        GetComConfigRes = 0x0115,

        SetMiscConfigReq = 0x0118,
        SetMiscConfigRes = 0x0119,

        GetMiscConfigReq = 0x011A,
        GetMiscConfigRes = 0x011B,

        ResetDeviceReq = 0x0146,
        ResetDeviceRes = 0x0147,

        CalibOpticsCoverReq = 0x0148,
        CalibOpticsCoverRes = 0x0149,

        ActivateOpModeReq = 0x014A,
        ActivateOpModeRes = 0x014B,

        FirmwareDownloadReq = 0x0150,
        FirmwareDownloadRes = 0x0151,

        WriteFileReq = 0x020A,
        WriteFileRes = 0x020B,

        ReadFileReq = 0x020C,
        ReadFileRes = 0x020D,

        DeleteFileReq = 0x020E,
        DeleteFileRes = 0x020F,

        //#################################
        //##           Diag Data         ##
        //#################################
        DiagDataHwDescriptionReq = 0x0258,
        DiagDataHwDescriptionRes = 0x0259,

        DiagDataParameterDescriptionReq = 0x025A,
        DiagDataParameterDescriptionRes = 0x025B,

        DiagDataWalkErrorTableReq = 0x025C,
        DiagDataWalkErrorTableRes = 0x025D,

        DiagDataRotorFactoryReq = 0x025E,
        DiagDataRotorFactoryRes = 0x025F,

        DiagDataRelReceiverLimitsReq = 0x0260,
        DiagDataRelReceiverLimitsRes = 0x0261,

        DiagDataReceiverCalibReq = 0x0262,
        DiagDataReceiverCalibRes = 0x0263,

        DiagDataApdTableReq = 0x0264,
        DiagDataApdTableRes = 0x0265,

        DiagDataAbsWincheckLimitsReq = 0x0266,
        DiagDataAbsWincheckLimitsRes = 0x0267,

        DiagDataExtTgmDefsReq = 0x0268,
        DiagDataExtTgmDefsRes = 0x0269,

        DiagDataWincheckCalibReq = 0x026A,
        DiagDataWincheckCalibRes = 0x026B,

        DiagDataSensorsReq = 0x026C,
        DiagDataSensorsRes = 0x026D,

        /// <summary>
        /// Codes 0x026E to 0x0273 have no member here. Casting such a value gives an unnamed enum
        /// value, not an error.
        /// </summary>
        DiagDataWincheckMeasReq = 0x0274,
        DiagDataWincheckMeasRes = 0x0275,

        DiagDataAbsReceiverLimitsReq = 0x0276,
        DiagDataAbsReceiverLimitsRes = 0x0277,

        DiagDataRelWincheckLimitsReq = 0x0278,
        DiagDataRelWincheckLimitsRes = 0x0279,

        //#################################
        //##             Files           ##
        //#################################
        ReadDirReq = 0x0280,
        ReadDirRes = 0x0281,

        // Names other callers use for the values above.
        FwDownloadReq = FirmwareDownloadReq, FwDownloadRes = FirmwareDownloadRes,
        RESETDEVICE_RES = ResetDeviceRes, SET_COM_CONFIG_RES = SetComConfigRes,
    }
}
