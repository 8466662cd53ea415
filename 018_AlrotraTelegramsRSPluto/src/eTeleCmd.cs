namespace Alrotra.Telegrams.RS.Pluto
{
  /// <summary>
  /// Codes travel as ushort; each request is even and its response is the next odd number, for
  /// example SerialNrReq 2 and SerialNrRes 3.
  /// </summary>
  public enum eTeleCmd : ushort
  {
    /// <summary>
    /// Decimal values are the real codes; the hex comments only mirror them and must be kept
    /// matching when a value changes.
    /// </summary>
    SerialNrReq                     = 2,				// 0x0002,
    SerialNrRes                     = 3,				// 0x0003,
    MeaStd1Req                      = 32,				// 0x0020,
    MeaStd1Res                      = 33,				// 0x0021,
    MeaOnlyReq                      = 34,				// 0x0022,
    MeaOnlyRes                      = 35,				// 0x0023,
    MonitoredFieldRecReq            = 36,				// 0x0024,
    MonitoredFieldRecRes            = 37,				// 0x0025,
    /// <summary>
    /// TeleOperatingParameterRes is built from OperatingParamsRes, 49, which is 0x0031.
    /// </summary>
    OperatingParamsReq              = 48,				// 0x0030,
    OperatingParamsRes              = 49,				// 0x0031,
    HourCounterReq                  = 50,				// 0x0032,
    HourCounterRes                  = 51,				// 0x0033,
    EventLogReq                     = 56,				// 0x0038,
    EventLogRes                     = 57,				// 0x0039,
    ErrorCountReq                   = 58,				// 0x003A,
    ErrorCountRes                   = 59,				// 0x003B,
    AdditionalDevInfoReq            = 60,				// 0x003C,
    AdditionalDevInfoRes            = 61,				// 0x003D,
    IoUseReq                        = 62,				// 0x003E,
    IoUseRes                        = 63,				// 0x003F,
    OpticsCoverDataReq              = 64,				// 0x0040,
    OpticsCoverDataRes              = 65,				// 0x0041,
    WmsDataReq                      = 66,				// 0x0042,
    WmsDataRes                      = 67,				// 0x0043,
    /// <summary>
    /// Reset and configuration commands start at 0x0110 and leave gaps between pairs; gaps must not
    /// be filled by guessing.
    /// </summary>
    ResetSafetyConfigReq            = 272,			// 0x0110,
    ResetSafetyConfigRes            = 273,			// 0x0111,
    ResetConfigFileReq              = 278,			// 0x0116,
    ResetConfigFileRes              = 279,			// 0x0117,
    ResetMiscConfigReq              = 284,			// 0x011C,
    ResetMiscConfigRes              = 285,			// 0x011D,
    /// <summary>
    /// Used by TeleVisuallyIdentifyDeviceReq and TeleVisuallyIdentifyDeviceRes, 322 and 323.
    /// </summary>
    VisuallyIdentifyDeviceReq       = 322,			// 0x0142,
    VisuallyIdentifyDeviceRes       = 323,			// 0x0143,
    /// <summary>
    /// Used by TeleSimulateSelBankFpReq and its response, 332 and 333, which are 0x014C and 0x014D.
    /// </summary>
    SimulateSelectionReq            = 332,			// 0x014C,
    SimulateSelectionRes            = 333,			// 0x014D,
    FactoryResetReq                 = 334,			// 0x014E,
    FactoryResetRes                 = 335,			// 0x014F,
    /// <summary>
    /// The customer variant, 338, is separate from FactoryResetReq, 334;
    /// TeleCustomerFactoryResetReq uses this code.
    /// </summary>
    CustomerFactoryResetReq         = 338,			// 0x0152,   FactoryReset with only user logged in
    CustomerFactoryResetRes         = 339,			// 0x0153,   FactoryReset with only user logged in
    /// <summary>
    /// Codes from here on are mostly diagnostics, calibration and production trims, listed in
    /// increasing order.
    /// </summary>
    IGetActTempReq                  = 436,			// 0x01B4,
    IGetActTempRes                  = 437,			// 0x01B5,
    CalibratePositionSensorReq      = 622,			// 0x026E,
    CalibratePositionSensorRes      = 623,			// 0x026F,
    GetStatorTimingReq              = 624,			// 0x0270,
    GetStatorTimingRes              = 625,			// 0x0271,
    FailureInsertionReq             = 634,			// 0x027a,
    FailureInsertionRes             = 635,			// 0x027B,
    ISetOutputsReq                  = 636,			// 0x027C,
    ISetOutputsRes                  = 637,			// 0x027D,
    IReadInputsReq                  = 638,			// 0x027E,
    IReadInputsRes                  = 639,			// 0x027F,
    CalibrateVoltTempSensorReq      = 676,			// 0x02A4,   Not used in production
    CalibrateVoltTempSensorRes      = 677,			// 0x02A5,   Not used in production
    DiagDataVoltagesReq             = 678,			// 0x02A6,
    DiagDataVoltagesRes             = 679,			// 0x02A7,
    DiagDataMhSelfTestLimitsReq     = 680,			// 0x02A8,
    DiagDataMhSelfTestLimitsRes     = 681,			// 0x02A9,
    DiagDataMhSelfTestResultsReq    = 682,			// 0x02AA,
    DiagDataMhSelfTestResultsRes    = 683,			// 0x02AB,
    TestConfigReq                   = 684,			// 0x02AC,   Test and set some configuration parameters. (Only in download mode)
    TestConfigRes                   = 685,			// 0x02AD,   Test and set some configuration parameters. (Only in download mode)
    /// <summary>
    /// The value exchanged under this code is a ProductionTestFlag.
    /// </summary>
    ProductionTestFlagReq           = 686,			// 0x02AE,   Read and write the production test flag.
    ProductionTestFlagRes           = 687,			// 0x02AF,   Read and write the production test flag.
    AngleAdjReq                     = 688,			// 0x02B0,   Trim the angle offset for M and P angle (only production)
    AngleAdjRes                     = 689,			// 0x02B1,   Trim the angle offset for M and P angle (only production)
    SpeedAdjReq                     = 690,			// 0x02B2,   Trim the speed related parameters (only production)
    SpeedAdjRes                     = 691,			// 0x02B3,   Trim the speed related parameters (only production)
    SpeedReq                        = 692,			// 0x02B4,   speed derived from the two electrical angles.
    SpeedRes                        = 693,			// 0x02B5,   speed derived from the two electrical angles.
    CrossTalkDataReq                = 694,			// 0x02B6,   For production test of Pluto sec.
    CrossTalkDataRes                = 695,			// 0x02B7,   For production test of Pluto sec.
  };
}
