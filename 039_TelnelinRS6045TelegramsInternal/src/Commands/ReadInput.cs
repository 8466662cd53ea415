using System;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Command: Read DI inputs.
    /// </summary>
    [Struct(Pack = 1)]
    public class InputData
    {
        /// <summary>
        /// Inputs value.
        /// </summary>
        private enum Value
        {
            /// <summary>
            /// This enum is private and unused by the members shown; it only lists the values an
            /// input slot may hold.
            /// </summary>
            Low = 0,
            High = 1,
        }

        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// Inputs and the arrays remaining 0 no data is received from.
        /// </summary>
        [StructField(Order = 1), StructArray(ArrayType.Embedded, 46)]
        public uint[] Inputs;
    }

    /// <summary>
    /// Request for reading DI inputs (Command code: 0x027E).
    /// </summary>
    [Struct(Pack = 1)]
    public class ReadInputReq : CommandRequest
    {
        /// <summary>
        /// The request has no data block; the reply fills all 46 slots of Inputs.
        /// </summary>
        public ReadInputReq()
            : base ((ushort)Commands.CMD_GET_INPUT_0x027E)
        {
        }
    }

    /// <summary>
    /// Response for reading DI inputs (Response code: 0x027F).
    /// </summary>
    public class ReadInputRes : ErrorResponseHandler
    {
        #region Properties
        /// <summary>
        /// Data.
        /// </summary>
        public InputData Data { get; private set; }
        #endregion

        public ReadInputRes()
            : base((UInt16)Commands.RSP_GET_INPUT_0x027F)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Inputs is an embedded array of 46 uints, so the reply must contain the descriptor
            // plus 46 values for deserialization to fill it; Data is null if the cast fails.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof (InputData)) as InputData;
        }
    }
}
