/*
 * Builds the request that asks the controller for one diagnostic-measurement data set, chosen by
 * index, using the same descriptor-plus-values pattern as the other requests.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class GetDiagMeasControllerReq : CommandRequest
    {
        [StructField(Order = 3)]
        public DiagMeasControllerReqData Data { get; private set; }

        public GetDiagMeasControllerReq(UInt32 index)
            : base((UInt16)RS6045Command.GET_CONTROLER_IRQ_RELAY)
        {
            // Size 2 counts the two 32-bit values after the descriptor, Quant and Index. Quant is
            // fixed at 9, and only Index comes from the caller.
            Data = new DiagMeasControllerReqData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.D_U32,
                    Size = 2
                },
                Quant = 9,
                Index = index,
            };
        }
    }
}
