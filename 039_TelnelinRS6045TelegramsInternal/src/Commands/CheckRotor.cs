/*
 * Defines the CheckRotor exchange. CheckRotorReq packs a test type and a subtest type into
 * CheckRotorData and sends command 456. CheckRotorRes, built for 457, reads the reply into a
 * CheckRotorResult that holds one signed 16-bit Result.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;


namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    [Struct(Pack = 1)]
    public class CheckRotorResult {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public short Result { get; set; }
    }

    [Struct(Pack = 1)]
    public class CheckRotorData {
        public CheckRotorData() {
            // Every instance starts with Reserved set to 1, so requests send 1 in that slot unless
            // it is changed.
            Reserved = 1;
        }

        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public short Reserved { get; set; }

        [StructField(Order = 2)]
        public short TestType { get; set; }

        [StructField(Order = 3)]
        public short SubTestType { get; set; }
    }

    [Struct(Pack = 1)]
    public class CheckRotorReq : Alrotra.Telegrams.RS.Base.CommandRequest {
        [StructField(Order = 3)]
        public CheckRotorData Data;

        public CheckRotorReq(short testType, short subTestType)
            : base(456) {
            // Size 3 counts the three shorts that follow the descriptor: Reserved, TestType and
            // SubTestType.
            Data = new CheckRotorData() {
                Descriptor = new Alrotra.Telegrams.RS.Base.DataDescription() {
                    DataType = Alrotra.Telegrams.RS.Base.DataDescription.DataTypeDef.TwoTwoByteValueToHost,
                    Size = 3
                },
                TestType = testType,
                SubTestType = subTestType
            };
        }
    }

    public class CheckRotorRes : Alrotra.Telegrams.RS.Base.ErrorResponseHandler {
        public CheckRotorRes()
            : base(457) {
        }

        public CheckRotorResult Result { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length) {
            // Result stays null when the deserialized object is not a CheckRotorResult.
            Result = BufferSerialization.Deserialize(data, offset, length, typeof(CheckRotorResult)) as CheckRotorResult;
        }
    }
}
