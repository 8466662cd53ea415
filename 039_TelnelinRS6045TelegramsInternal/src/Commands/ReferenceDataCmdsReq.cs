/*
 * Request layouts for reading stored reference values and reference-validation measurements, with
 * the matching validation reply layout. Each request sets a D_U16 descriptor whose Size equals the
 * number of 16-bit fields that follow it. Each also carries a fixed count that must line up with
 * the response layouts: 4 words per reference value and 120 words per validation reply.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Holds the descriptor, then the quantity and the index as 16-bit words.
    /// </summary>
    [Struct(Pack = 1)]
    public class RefValReqData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt16 RefValQuant { get; set; }

        [StructField(Order = 2)]
        public UInt16 RefValIndex { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetRefValReq : CommandRequest
    {
        [StructField(Order = 3)]
        public RefValReqData Data { get; private set; }

        public GetRefValReq(UInt16 index)
            : base((UInt16)RS6045Command.GET_REFERENCE_TD_RELAY)
        {
            // Size 2 covers RefValQuant and RefValIndex. The quantity 4 equals the four 16-bit
            // fields of Measurement that GetRefValRes decodes.
            Data = new RefValReqData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U16,
                    Size = 2
                },
                RefValQuant = 4, //Size of reference value
                RefValIndex = index,
            };
        }
    }

    [Struct(Pack = 1)]
    public class ApdMaxVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 ApdMaxVolt { get; set; }
    }

    [Struct(Pack = 1)]
    public class RefValidationReqData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt16 MeasurementCount { get; set; }
        [StructField(Order = 2)]
        public UInt16 MeasurementType { get; set; }
        [StructField(Order = 3)]
        public UInt16 StartAngle { get; set; }

    }

    /// <summary>
    /// Holds exactly 120 words, the same count that GetRefValidationReq puts in MeasurementCount.
    /// Changing one without the other makes the request and the reply disagree.
    /// </summary>
    [Struct(Pack = 1)]
    public class RefValidationResData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        [StructArray(ArrayType.WordArray, 120)]
        public UInt16[] Measurement { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetRefValidationReq : CommandRequest
    {
        [StructField(Order = 3)]
        public RefValidationReqData Data { get; private set; }

        public GetRefValidationReq(UInt16 measurementType, UInt16 startAngle)
            : base((UInt16)RS6045Command.GET_REFERENCE_TD_RELAY_VALIDATION)
        {
            // Size 3 counts MeasurementCount, MeasurementType and StartAngle. They are serialized
            // in StructField order, whatever order this initializer lists them in.
            Data = new RefValidationReqData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U16,
                    Size = 3
                },
                MeasurementType = measurementType,
                StartAngle = startAngle,
                MeasurementCount = 120, //Size of reference validation value
            };
        }
    }
}
