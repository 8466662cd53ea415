/*
 * Reads DiagSafetyController data by index. GetSafetyControllerReq sends command 508 with an
 * Index, a Value and four reserved uints. GetSafetyControllerRes, built for 509, parses the reply
 * into DiagSafetyControllerResData, which holds an Index and three reserved uints.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;


namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    [Struct(Pack = 1)]
    public class DiagSafetyControllerReqData {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint Index { get; set; }

        [StructField(Order = 2)]
        public uint Value { get; set; }

        [StructField(Order = 3)]
        public uint Reserved1 { get; set; }

        [StructField(Order = 4)]
        public uint Reserved2 { get; set; }

        [StructField(Order = 5)]
        public uint Reserved3 { get; set; }

        [StructField(Order = 6)]
        public uint Reserved4 { get; set; }
    }

    [Struct(Pack = 1)]
    public class DiagSafetyControllerResData {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// No member in this class uses order 2, and Reserved1 is numbered 3.
        /// </summary>
        [StructField(Order = 1)]
        public uint Index { get; set; }

        //Skip Safety State
        [StructField(Order = 3)]
        public uint Reserved1 { get; set; }

        [StructField(Order = 4)]
        public uint Reserved2 { get; set; }

        [StructField(Order = 5)]
        public uint Reserved3 { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetSafetyControllerReq : Alrotra.Telegrams.RS.Base.CommandRequest {
        /// <summary>
        /// Data has a private setter, so the payload object is fixed at construction and only its
        /// own properties can still be edited.
        /// </summary>
        [StructField(Order = 3)]
        public DiagSafetyControllerReqData Data { get; private set; }

        public GetSafetyControllerReq(uint index, uint value)
            : base(508) {
            // Size 6 counts Index, Value and the four reserved uints, which keep their default of
            // 0.
            Data = new DiagSafetyControllerReqData() {
                Descriptor = new Alrotra.Telegrams.RS.Base.DataDescription() {
                    DataType = Alrotra.Telegrams.RS.Base.DataDescription.DataTypeDef.OneFourByteValueToHost,
                    Size = 6
                },
                Index = index,
                Value = value
            };
        }
    }

    public class GetSafetyControllerRes : Alrotra.Telegrams.RS.Base.ErrorResponseHandler {
        public GetSafetyControllerRes()
            : base(509) {
        }

        public DiagSafetyControllerResData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length) {
            // Data becomes null if the deserialized object is not a DiagSafetyControllerResData.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(DiagSafetyControllerResData)) as DiagSafetyControllerResData;
        }
    }
}
