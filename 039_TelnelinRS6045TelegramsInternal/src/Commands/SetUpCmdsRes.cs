/*
 * Retrieves measurement values and reads the receiver limits and calibration data. GetMeasValReq
 * turns a block count into a word count through MeasurementReqData.Blocks, and GetMeasValRes
 * decodes the reply into an array declared with 50 Measurement records. The three receiver pairs
 * each send only their command code and decode a descriptor plus a fixed word array: 27 words for
 * the absolute and relative limits, and 9 for the calibration data.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class GetMeasValReq : CommandRequest
    {
        [StructField(Order = 3)]
        public MeasurementReqData Data { get; private set; }

        /// <summary>
        /// blocks is the number of Measurement records wanted; the Blocks setter turns it into the
        /// word count that is actually sent.
        /// </summary>
        public GetMeasValReq(ushort blocks)
            : base((UInt16)RS6045Command.GET_MEAS_VALUE_TD_RELAY_FLOAT)
        {
            // Size 1 means one 16-bit value, _Values, follows the descriptor.
            Data = new MeasurementReqData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U16,
                    Size = 1
                },
                Blocks = blocks
            };
        }
    }

    /// <summary>
    /// Has four 16-bit fields, so one record is 4 words. This is the factor used in
    /// MeasurementReqData.Blocks and the quantity that GetRefValReq sends.
    /// </summary>
    [Struct(Pack = 1)]
    public class Measurement
    {
        [StructField(Order = 0)]
        public UInt16 Status { get; set; }
        [StructField(Order = 1)]
        public UInt16 Distance { get; set; }
        [StructField(Order = 2)]
        public UInt16 Amplitude { get; set; }
        [StructField(Order = 3)]
        public UInt16 PulseWidth { get; set; }
    }

    /// <summary>
    /// Sends the count as words in _Values, while callers work in records through Blocks.
    /// </summary>
    [Struct(Pack = 1)]
    public class MeasurementReqData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// This is the serialized field. Blocks has no StructField attribute, so only this word
        /// count goes into the telegram.
        /// </summary>
        [StructField(Order = 1)]
        public UInt16 _Values;

        public UInt16 Blocks
        {
            get
            {
                // Integer division drops any remainder, so 13 words read back as 3 blocks.
                return (UInt16)(_Values / 4);
            }
            set
            {
                // The product is computed as int and then cut to 16 bits. So 3 blocks give 12, but
                // 16384 blocks give 65536, which is stored as 0; any count above 16383 wraps.
                _Values = (UInt16)(value * 4);
            }
        }
    }

    [Struct(Pack = 1)]
    public class MeasurementResData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// A BlockArray of 50 Measurement records, each using the 4-word layout above.
        /// </summary>
        [StructField(Order = 1)]
        [StructArray(ArrayType.BlockArray, 50)]
        public Measurement[] Measurements { get; set; }
    }

    public class GetMeasValRes : ErrorResponseHandler
    {
        public MeasurementResData Data { get; private set; }

        public GetMeasValRes()
            : base((UInt16)RS6045Command.GET_MEAS_VALUE_TD_RELAY_FLOAT_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Data becomes null through the as cast if the result is not MeasurementResData.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(MeasurementResData)) as MeasurementResData;
        }
    }

    [Struct(Pack = 1)]
    public class ReceiverAbsLimitsData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// 27 words, the same count as ReceiverRelLimits.
        /// </summary>
        [StructField(Order = 1)]
        [StructArray(ArrayType.WordArray, 27)]
        public UInt16[] ReceiverAbsLimits { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetReceiverAbsLimitsReq : CommandRequest
    {
        public GetReceiverAbsLimitsReq()
            : base((UInt16)RS6045Command.GET_RECEIVER_ABS_LIMITS)
        {
        }
    }

    public class GetReceiverAbsLimitsRes : ErrorResponseHandler
    {
        public ReceiverAbsLimitsData Data { get; private set; }

        public GetReceiverAbsLimitsRes()
            : base((UInt16)RS6045Command.GET_RECEIVER_ABS_LIMITS_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(ReceiverAbsLimitsData)) as ReceiverAbsLimitsData;
        }
    }

    [Struct(Pack = 1)]
    public class ReceiverCalibDataData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// Nine words of calibration data, fewer than the 27 in each limits array.
        /// </summary>
        [StructField(Order = 1)]
        [StructArray(ArrayType.WordArray, 9)]
        public UInt16[] ReceiverCalibData { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetReceiverCalibDataReq : CommandRequest
    {
        public GetReceiverCalibDataReq()
            : base((UInt16)RS6045Command.GET_RECEIVER_CALIB_DATA)
        {
        }
    }

    public class GetReceiverCalibDataRes : ErrorResponseHandler
    {
        public ReceiverCalibDataData Data { get; private set; }

        public GetReceiverCalibDataRes()
            : base((UInt16)RS6045Command.GET_RECEIVER_CALIB_DATA_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(ReceiverCalibDataData)) as ReceiverCalibDataData;
        }
    }

    [Struct(Pack = 1)]
    public class ReceiverRelLimitsData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        [StructArray(ArrayType.WordArray, 27)]
        public UInt16[] ReceiverRelLimits { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetReceiverRelLimitsReq : CommandRequest
    {
        public GetReceiverRelLimitsReq()
            : base((UInt16)RS6045Command.GET_RECEIVER_REL_LIMITS)
        {
        }
    }

    public class GetReceiverRelLimitsRes : ErrorResponseHandler
    {
        public ReceiverRelLimitsData Data { get; private set; }

        public GetReceiverRelLimitsRes()
            : base((UInt16)RS6045Command.GET_RECEIVER_REL_LIMITS_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(ReceiverRelLimitsData)) as ReceiverRelLimitsData;
        }
    }
}
