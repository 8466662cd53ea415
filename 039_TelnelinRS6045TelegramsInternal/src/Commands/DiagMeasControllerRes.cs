/*
 * Turns the reply to the controller diagnostic-measurement request into one of several typed
 * payloads. Each response class passes the same command code to ErrorResponseHandler and overrides
 * DeserialzeData. That override hands the received byte range to BufferSerialization.Deserialize
 * with the class's own layout type and keeps the result in Data. Because all six classes use the
 * same code value, the code cannot tell them apart, so the caller constructs the class whose
 * layout matches the data it asked for. Data can be read only after DeserialzeData has run.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Decodes the payload with the DiagMeasControllerResDataStruct1 layout; the Struct2 to Struct5
    /// classes below differ only in that layout type.
    /// </summary>
    public class GetDiagMeasControllerStruct1Res : ErrorResponseHandler
    {
        /// <summary>
        /// Stays null until DeserialzeData runs, and has a private setter so callers only read the
        /// decoded result.
        /// </summary>
        public DiagMeasControllerResDataStruct1 Data { get; private set; }

        public GetDiagMeasControllerStruct1Res()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // If the returned object is null or of another type, the as cast leaves Data null
            // instead of throwing, so callers should check it before use.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataStruct1)) as DiagMeasControllerResDataStruct1;
        }
    }

    public class GetDiagMeasControllerStruct2Res : ErrorResponseHandler
    {
        public DiagMeasControllerResDataStruct2 Data { get; private set; }

        public GetDiagMeasControllerStruct2Res()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataStruct2)) as DiagMeasControllerResDataStruct2;
        }
    }

    public class GetDiagMeasControllerStruct3Res : ErrorResponseHandler
    {
        public DiagMeasControllerResDataStruct3 Data { get; private set; }

        public GetDiagMeasControllerStruct3Res()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataStruct3)) as DiagMeasControllerResDataStruct3;
        }
    }

    public class GetDiagMeasControllerStruct4Res : ErrorResponseHandler
    {
        public DiagMeasControllerResDataStruct4 Data { get; private set; }

        public GetDiagMeasControllerStruct4Res()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataStruct4)) as DiagMeasControllerResDataStruct4;
        }
    }

    public class GetDiagMeasControllerStruct5Res : ErrorResponseHandler
    {
        public DiagMeasControllerResDataStruct5 Data { get; private set; }

        public GetDiagMeasControllerStruct5Res()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataStruct5)) as DiagMeasControllerResDataStruct5;
        }
    }

    /// <summary>
    /// Reference-measurement layout with two groups, A and B, each holding a distance, peak, pulse
    /// width and hit count as 32-bit unsigned values.
    /// </summary>
    [Struct(Pack = 1)]
    public class DiagMeasControllerResDataRefMeas : DiagMeasControllerResDataBase
    {
        /// <summary>
        /// Orders begin at 2 here because orders 0 and 1 are not declared in this class.
        /// </summary>
        [StructField(Order = 2)]
        public UInt32 DistanceA { get; set; }
        [StructField(Order = 3)]
        public UInt32 PeakA { get; set; }
        [StructField(Order = 4)]
        public UInt32 PulseWidthA { get; set; }
        [StructField(Order = 5)]
        public UInt32 HitCount1_A { get; set; }
        /// <summary>
        /// The B group repeats the four A fields in the same sequence, at Orders 6 to 9 against 2
        /// to 5.
        /// </summary>
        [StructField(Order = 6)]
        public UInt32 DistanceB { get; set; }
        [StructField(Order = 7)]
        public UInt32 PeakB { get; set; }
        [StructField(Order = 8)]
        public UInt32 PulseWidthB { get; set; }
        [StructField(Order = 9)]
        public UInt32 HitCount1_B { get; set; }
    }

    /// <summary>
    /// Uses the same command code as the Struct classes above but decodes with the
    /// reference-measurement layout instead.
    /// </summary>
    public class GetDiagMeasControllerRefMeasRes : ErrorResponseHandler
    {
        public DiagMeasControllerResDataRefMeas Data { get; private set; }

        public GetDiagMeasControllerRefMeasRes()
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // As above, a result of another type leaves Data null.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(DiagMeasControllerResDataRefMeas)) as DiagMeasControllerResDataRefMeas;
        }
    }
}
