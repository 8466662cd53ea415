/*
 * Defines the read of the ApdTable. GetApdTableReq sends command 494 with no payload fields.
 * GetApdTableRes, built for 495, turns the reply bytes into an ApdTableData through
 * BufferSerialization.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class ApdTableData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        [StructArray(ArrayType.FixedSize, 337 * (16 / 8))]
        public ushort[] ApdTable { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetApdTableReq : CommandRequest
    {
        public GetApdTableReq()
            : base((eTeleCmd)494)
        {
        }
    }

    public class GetApdTableRes : ErrorResponseHandler
    {
        public GetApdTableRes()
            : base(495)
        {
        }

        public ApdTableData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // The as cast leaves Data null if Deserialize returns anything other than an
            // ApdTableData.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(ApdTableData)) as ApdTableData;
        }
    }
}
