/*
 * Reads FactoryData2. GetFactoryData2Req sends command 492 with no payload. GetFactoryData2Res,
 * built for 493, deserializes the reply into FactoryData2Data.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;


namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    [Struct(Pack = 1)]
    public class FactoryData2Data : FactoryDataData {
        /// <summary>
        /// WinMonDac is added at order 23 on top of the layout inherited from FactoryDataData.
        /// </summary>
        [StructField(Order = 23)]
        public uint WinMonDac { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetFactoryData2Req : Alrotra.Telegrams.RS.Base.CommandRequest {
        public GetFactoryData2Req()
            : base(492) {
        }
    }

    public class GetFactoryData2Res : Alrotra.Telegrams.RS.Base.ErrorResponseHandler {
        public GetFactoryData2Res()
            : base(493) {
        }

        public FactoryData2Data Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length) {
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(FactoryData2Data)) as FactoryData2Data;
        }
    }
}
