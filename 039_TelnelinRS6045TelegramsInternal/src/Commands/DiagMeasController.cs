/*
 * Declares the packed layouts for DiagMeasController data: one request payload with Quant and
 * Index, and five response payloads. All five response classes inherit the Descriptor and Index
 * header from DiagMeasControllerResDataBase. Each adds eight 4-byte fields at orders 2 to 9, so
 * every variant has the same length and differs only in how the slots are named and whether they
 * are signed. Nothing in these classes selects a variant; the caller picks the type to deserialize
 * into.
 */
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;


namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    /// <summary>
    /// The request payload is a descriptor followed by two uints, Quant and then Index, in that
    /// order.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerReqData {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint Quant { get; set; }

        [StructField(Order = 2)]
        public uint Index { get; set; }
    }

    /// <summary>
    /// This is the shared header for every response variant, and derived classes number their own
    /// fields from order 2 so that they follow Index.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataBase {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint Index { get; set; }
    }

    /// <summary>
    /// The first variant holds three signed temperatures followed by five unsigned values, which
    /// adds 8 × 4 = 32 bytes after Index.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataStruct1 : DiagMeasControllerResDataBase {
        [StructField(Order = 2)]
        public int ReceiverTemperature { get; set; }

        [StructField(Order = 3)]
        public int SystemTemperature { get; set; }

        [StructField(Order = 4)]
        public int WindowTemperature { get; set; }

        [StructField(Order = 5)]
        public uint SetApdVoltage { get; set; }

        [StructField(Order = 6)]
        public uint SetSenderVoltage { get; set; }

        [StructField(Order = 7)]
        public uint SetTriggerThreshold { get; set; }

        [StructField(Order = 8)]
        public uint ActualApdVoltage { get; set; }

        [StructField(Order = 9)]
        public uint ActualSenderVoltage { get; set; }
    }

    /// <summary>
    /// The second variant is all unsigned: ActualTriggerThreshold, three voltages, TdcResolution,
    /// and three Ref fields.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataStruct2 : DiagMeasControllerResDataBase {
        [StructField(Order = 2)]
        public uint ActualTriggerThreshold { get; set; }

        [StructField(Order = 3)]
        public uint ActualVoltageVddc { get; set; }

        [StructField(Order = 4)]
        public uint ActualVoltageVddo { get; set; }

        [StructField(Order = 5)]
        public uint ActualVoltageVddcHo { get; set; }

        [StructField(Order = 6)]
        public uint TdcResolution { get; set; }

        [StructField(Order = 7)]
        public uint RefBlindingResult { get; set; }

        [StructField(Order = 8)]
        public uint RefDarkBlindingResult { get; set; }

        [StructField(Order = 9)]
        public uint RefFilterState { get; set; }
    }

    /// <summary>
    /// In the third variant RefIsReady is unsigned, while the seven Ref dark, bright and drift
    /// values are signed ints and so can hold negative values.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataStruct3 : DiagMeasControllerResDataBase {
        [StructField(Order = 2)]
        public uint RefIsReady { get; set; }

        [StructField(Order = 3)]
        public int RefDarkAmplitude { get; set; }

        [StructField(Order = 4)]
        public int RefDarkOffset { get; set; }

        [StructField(Order = 5)]
        public int RefDarkBrightRefDiffDistance { get; set; }

        [StructField(Order = 6)]
        public int RefDarkPulseWidth { get; set; }

        [StructField(Order = 7)]
        public int RefBrightPulseWidth { get; set; }

        [StructField(Order = 8)]
        public int RefDriftOffset { get; set; }

        [StructField(Order = 9)]
        public int RefDarkPeakMean { get; set; }
    }

    /// <summary>
    /// In the fourth variant RefDarkPeakRaw is the only signed field, and ApdIsReady, BiasState,
    /// CalculatedVoltage and the Ubr fields are unsigned.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataStruct4 : DiagMeasControllerResDataBase {
        [StructField(Order = 2)]
        public int RefDarkPeakRaw { get; set; }

        [StructField(Order = 3)]
        public uint ApdIsReady { get; set; }

        [StructField(Order = 4)]
        public uint BiasState { get; set; }

        [StructField(Order = 5)]
        public uint CalculatedVoltage { get; set; }

        [StructField(Order = 6)]
        public uint UbrIsReady { get; set; }

        [StructField(Order = 7)]
        public uint DoUbrResult { get; set; }

        [StructField(Order = 8)]
        public uint CalcUbrResult { get; set; }

        [StructField(Order = 9)]
        public uint UbrVoltage { get; set; }
    }

    /// <summary>
    /// The fifth variant holds six voltage and sigma values followed by Dummy1 and Dummy2, which
    /// keep the eight-field length shared with the other variants.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataStruct5 : DiagMeasControllerResDataBase {
        [StructField(Order = 2)]
        public uint NomVoltage { get; set; }

        [StructField(Order = 3)]
        public uint DistanceSigma { get; set; }

        [StructField(Order = 4)]
        public uint SigmaLimit { get; set; }

        [StructField(Order = 5)]
        public uint BaseVoltage { get; set; }

        [StructField(Order = 6)]
        public uint RaisedVoltage { get; set; }

        [StructField(Order = 7)]
        public uint ActualRaisedVoltage { get; set; }

        [StructField(Order = 8)]
        public uint Dummy1 { get; set; }

        [StructField(Order = 9)]
        public uint Dummy2 { get; set; }
    }
}
