using Telnelin.Interop;
using System;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Definition of <see cref="WalkErrorTableData"/>.
    /// </summary>
    [Struct(Pack = 1)]
    public class WalkErrorTableData
    {
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// 行走误差表(1024bytes)。
        /// </summary>
        [StructField(Order = 1), StructArray(ArrayType.Embedded, 1024)]
        public byte[] WalkErrorTable { get; set; }
    }

    /// <summary>
    /// 下载DIAS 板卡校查表(Command code: 0x01F6)。
    /// </summary>
    [Struct(Pack = 1)]
    public class GetWalkErrorTableReq : CommandRequest
    {
        /// <summary>
        /// The request carries only the command code; the table arrives in the response.
        /// </summary>
        public GetWalkErrorTableReq()
            : base((UInt16)Commands.CMD_GET_WALK_ERROR_TABLE_0x01F6)
        {
        }
    }

    /// <summary>
    /// Response for downing the DIAS card calibration table(Response code: 0x01F7).
    /// </summary>
    public class GetWalkErrorTableRes : ErrorResponseHandler
    {
        /// <summary>
        /// Data.
        /// </summary>
        public WalkErrorTableData Data { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GetWalkErrorTableRes()
            : base((UInt16)Commands.RSP_GET_WALK_ERROR_TABLE_0x01F7)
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
            // The table is embedded as exactly 1024 bytes after the descriptor, so the reply data
            // must be at least that long; Data is null if the cast fails.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof (WalkErrorTableData)) as WalkErrorTableData;
        }
    }
}
