/*
 * Requests that write one production value, unsigned or signed, addressed by index, plus the
 * shared acknowledgement response. Each request builds its descriptor in the constructor but
 * leaves the index and value at zero, so the caller must fill Data before the request is sent.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;
using Telnelin.RS6045.Telegrams.autogen;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Holds the descriptor, then the index and the value as two 32-bit words, in StructField
    /// order.
    /// </summary>
    [Struct(Pack = 1)]
    public class ProdDtoSetUnsignedData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 ProdDtoIndex { get; set; }

        [StructField(Order = 2)]
        public UInt32 ProdDtoValue { get; set; }
    }

    [Struct(Pack = 1)]
    public class SetProdDtoUnsignedReq : CommandRequest
    {
        /// <summary>
        /// Data is a public field rather than a property with a private setter, so the caller can
        /// set ProdDtoIndex and ProdDtoValue after construction.
        /// </summary>
        [StructField(Order = 3)]
        public ProdDtoSetUnsignedData Data;

        public SetProdDtoUnsignedReq()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_PRODUCTION_DTO)
        {
            // Size 2 matches the two values after the descriptor, ProdDtoIndex and ProdDtoValue.
            Data = new ProdDtoSetUnsignedData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U32,
                    Size = 2
                },
            };
        }
    }

    [Struct(Pack = 1)]
    public class ProdDtoSetSignedData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public UInt32 ProdDtoIndex { get; set; }

        /// <summary>
        /// Signed counterpart of ProdDtoSetUnsignedData; only the type of the value differs.
        /// </summary>
        [StructField(Order = 2)]
        public Int32 ProdDtoValue { get; set; }
    }

    [Struct(Pack = 1)]
    public class SetProdDtoSignedReq : CommandRequest
    {
        [StructField(Order = 3)]
        public ProdDtoSetSignedData Data;

        public SetProdDtoSignedReq()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_PRODUCTION_DTO)
        {
            Data = new ProdDtoSetSignedData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U32,
                    Size = 2
                },
            };
        }
    }

    /// <summary>
    /// Both set requests expect this reply. It declares no payload, so only the base error handling
    /// applies.
    /// </summary>
    public class SetProdDtoRes : ErrorResponseHandler
    {
        public SetProdDtoRes()
            : base((UInt16)RS6045Command.LCOM_CMD_SET_PRODUCTION_DTO_RES)
        {
        }
    }
}
