/*
 * Reads the production values back. GetProdDtoReq sends only its command code, and GetProdDtoRes
 * decodes the reply into a descriptor followed by a ProdDtoData block.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Base;
using Telnelin.RS6045.Telegrams.autogen;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class ProdDtoGetData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public ProdDtoData ProdDtoGet { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetProdDtoReq : CommandRequest
    {
        /// <summary>
        /// Declares no payload field; the constructor sets only the command code.
        /// </summary>
        public GetProdDtoReq()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_PRODUCTION_DTO)
        {
        }
    }

    public class GetProdDtoRes : ErrorResponseHandler
    {
        public ProdDtoGetData Data { get; private set; }

        public GetProdDtoRes()
            : base((UInt16)RS6045Command.LCOM_CMD_GET_PRODUCTION_DTO_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // A null or differently typed result leaves Data null through the as cast, so callers
            // should check it.
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(ProdDtoGetData)) as ProdDtoGetData;
        }
    }
}
