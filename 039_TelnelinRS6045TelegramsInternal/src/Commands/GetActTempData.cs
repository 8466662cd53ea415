/*
 * Defines the read of ActTemp. GetActTempReq sends command 436 with no payload. GetActTempRes,
 * built for 437, deserializes the reply into ActTempData, which is a descriptor followed by one
 * uint.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    //GetActTemp
    [Struct(Pack = 1)]
    public class ActTempData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ActTemp { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetActTempReq : CommandRequest
    {
        public GetActTempReq()
            : base(436)
        {
        }
    }

    public class GetActTempRes : ErrorResponseHandler
    {
        public GetActTempRes()
            : base(437)
        {
        }

        public ActTempData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // A payload of another type leaves Data null because of the as cast.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(ActTempData)) as ActTempData;
        }
    }
}
