/*
 * Indexes of production data values. The first block is numbered 0 to 31 without gaps. A second
 * block starts at 50 and ends with CalcApdTablePermanent at 56. Two markers, _ResetRangeStart and
 * _ResetRangeEnd, bound that second block.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum eProdDtoIdx : uint
    {
        ProductionOpMode = 0,
        ApdNomVoltage = 1,
        ApdGradient = 2,

        ApdBreakVoltage = 3,
        ApdVoltageMax = 4,
        TransmVoltage = 5,

        TdcResolution = 6,
        TdcStop2Correction = 7,
        TdcStop3Correction = 8,

        MeasStartOffset = 9,
        ZeroImpulseDelay = 10,
        Range = 11,
        Threshold = 12,
        AmplClear = 13,
        BrightAmplitude = 14,
        DarkDistance = 15,
        BrightDistance = 16,
        DarkPulseWidth = 17,
        BrightPulseWidth = 18,
        RefDarkAmplitude = 19,
        RefDistanceOffset = 20,

        Tpd1Max = 21,
        Tpd1Min = 22,
        Tpd1Mean = 23,
        Tpd2Max = 24,
        Tpd2Min = 25,
        Tpd2Mean = 26,

        RefMeasCorrection = 27,
        ContrDarkAmplitude = 28,
        ContrDarkPosition = 29,
        RefUbrMeasPos = 30,
        RefBrightMeasPos = 31,

        /// <summary>
        /// Shares 50 with RefDarkAmplitudePermanent, so the value 50 converts to a string as either
        /// name. The marker does not reserve a slot of its own.
        /// </summary>
        _ResetRangeStart = 50,

        RefDarkAmplitudePermanent = 50,
        ThresholdPermanent = 51,
        RangePermanent = 52,
        RefDistanceOffsetPermanent = 53,
        SetTdcResolutionPermanent = 54,
        SetMeasStartOffsetPermanent = 55,
        CalcApdTablePermanent = 56,

        /// <summary>
        /// Lies past the last named entry, 56, which leaves 57 to 99 unnamed inside the bounded
        /// range.
        /// </summary>
        _ResetRangeEnd = 100,


    };
}
