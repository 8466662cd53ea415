/*
 * Defines the telegrams that set and read an operation mode: two set requests share command code
 * 0x0190, and the read request uses 0x0192, with replies on 0x0191 and 0x0193. Each set request
 * builds its payload in the constructor, with a byte-typed descriptor whose Size matches how many
 * values it carries. The read response turns the returned bytes into OperationModeData through
 * BufferSerialization, so Data is only filled after DeserialzeData runs.
 */
using Telnelin.Interop;
using System;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Definition of <see cref="OperationModeData"/>.
    /// </summary>
    [Struct(Pack = 1)]
    public class OperationModeData
    {
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// 操作模式(InhibitMode、StandardEDM、WireCutMethod、HPProcess)
        /// </summary>
        [StructField(Order = 1)]
        public UInt32 OperationMode { get; set; }
    }

    /// <summary>
    /// Definition of <see cref="OperationModeData2"/>.
    /// </summary>
    [Struct(Pack = 1)]
    public class OperationModeData2 : OperationModeData
    {
        /// <summary>
        /// 操作模式的值（应注意的是这个值一般为-1，除非操作模式为InhibitMode）
        /// </summary>
        [StructField(Order = 3)]
        public int Data { get; set; }
    }

    /// <summary>
    /// 设置操作模式(Command code: 0x0190) InhibitMode、StandardEDM、WireCutMethod、HPProcess。
    /// </summary>
    [Struct(Pack = 1)]
    public class SetOperationModeReq : CommandRequest
    {
        [StructField(Order = 3)]
        public OperationModeData Data;

        public SetOperationModeReq()
            : base((UInt16)Commands.CMD_SET_OPERATION_MODE_0x0190)
        {
            // The descriptor declares one byte-typed item, and OperationMode stays 0 until the
            // caller assigns it before sending.
            Data = new OperationModeData
            {
                Descriptor = new DataDescription
                {
                    DataType = DataDescription.DataTypeDef.Byte,
                    Size = 1
                }
            };
        }
    }

    /// <summary>
    /// 设置操作模式(Command code: 0x0190) InhibitMode、StandardEDM、WireCutMethod、HPProcess。
    /// </summary>
    [Struct(Pack = 1)]
    public class SetOperationMode2Req : CommandRequest
    {
        /// <summary>
        /// This uses OperationModeData2, which adds Data at Order 3 after the inherited Descriptor
        /// (0) and OperationMode (1), so both mode values travel in one payload.
        /// </summary>
        [StructField(Order = 3)]
        public OperationModeData2 Data;

        public SetOperationMode2Req()
            : base((UInt16)Commands.CMD_SET_OPERATION_MODE_0x0190)
        {
            // Size is 2 here, not 1, because the payload carries OperationMode plus Data, and both
            // default to 0 until set by the caller.
            Data = new OperationModeData2
            {
                Descriptor = new DataDescription
                {
                    DataType = DataDescription.DataTypeDef.Byte,
                    Size = 2
                }
            };
        }
    }

    /// <summary>
    /// Response of setting operation mode(Response code: 0x0191).
    /// </summary>
    public class SetOperationModeRes : ErrorResponseHandler
    {
        /// <summary>
        /// No payload is declared here, and only the response code 0x0191 is fixed.
        /// </summary>
        public SetOperationModeRes()
            : base((UInt16)Commands.RSP_SET_OPERATION_MODE_0x0191)
        {
        }
    }

    /// <summary>
    /// 读取当前操作模式(Command code: 0x0192)InhibitMode、StandardEDM、WireCutMethod、HPProcess。
    /// </summary>
    [Struct(Pack = 1)]
    public class GetOperationModeReq : CommandRequest
    {
        /// <summary>
        /// Only the command code is supplied, since the read request carries no data fields.
        /// </summary>
        public GetOperationModeReq()
            : base((UInt16)Commands.CMD_GET_OPERATION_MODE_0x0192)
        {
        }
    }

    /// <summary>
    /// Response of reading the current operation mode(Command code: 0x0193)InhibitMode、StandardEDM、WireCutMethod、HPProcess.
    /// </summary>
    public class GetOperationModeRes : ErrorResponseHandler
    {
        /// <summary>
        /// Data.
        /// </summary>
        public OperationModeData Data { get; private set; }

        public GetOperationModeRes()
            : base((UInt16)Commands.RSP_GET_OPERATION_MODE_0x0193)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Only the length bytes starting at offset are parsed, and the as cast leaves Data
            // null if the result is not an OperationModeData.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof (OperationModeData)) as OperationModeData;
        }
    }
}
