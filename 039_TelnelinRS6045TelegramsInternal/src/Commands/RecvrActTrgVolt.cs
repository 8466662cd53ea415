using Telnelin.Interop;
using System;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Definition of <see cref="GetRecvrActTrgVoltRes"/> data.
    /// </summary>
    [Struct(Pack = 1)]
    public class RecvrActTrgVoltData
    {
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// DDC 接收器触发电压的实际设置。
        /// </summary>
        [StructField(Order = 1)]
        public UInt32 RecvrActTrgVolt { get; set; }
    }


    /// <summary>
    /// 读取 DDC 接收器触发电压的实际设置(Command code: 0x01BA)。
    /// </summary>
    [Struct(Pack = 1)]
    public class GetRecvrActTrgVoltReq : CommandRequest
    {
        /// <summary>
        /// The request carries only the command code from the base; no data block follows it, so
        /// the controller answers with the current setting.
        /// </summary>
        public GetRecvrActTrgVoltReq()
            : base((UInt16)Commands.CMD_GET_RECVR_ACT_TRG_VOLT_0x01BA)
        {
        }
    }


    /// <summary>
    /// Response for getting actual DDC receiver trigger voltage setting(Response code: 0x01BB).
    /// </summary>
    public class GetRecvrActTrgVoltRes : ErrorResponseHandler
    {
        /// <summary>
        /// Data.
        /// </summary>
        public RecvrActTrgVoltData Data { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GetRecvrActTrgVoltRes()
            : base((UInt16)Commands.RSP_GET_RECVR_ACT_TRG_VOLT_0x01BB)
        {
        }

        /// <summary>
        /// Overrides to deserialize command data.
        /// </summary>
        /// <param name="data">Data buffer.</param>
        /// <param name="offset">Offset with respect to Data buffer.</param>
        /// <param name="length">Length of command data.</param>
        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // The result is null when the deserializer returns something other than
            // RecvrActTrgVoltData, so callers must check Data before reading the voltage.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof (RecvrActTrgVoltData)) as RecvrActTrgVoltData;
        }
    }
}
