/*
 * Requests RefValidation data. GetRefValControlReq sends command 534 with a RefValidationReqData
 * payload. GetRefValControlRes, built for 535, reads the reply into RefValidationResData.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands {
    [Struct(Pack = 1)]
    public class GetRefValControlReq : Alrotra.Telegrams.RS.Base.CommandRequest {
        [StructField(Order = 3)]
        public RefValidationReqData Data { get; private set; }

        public GetRefValControlReq(UInt16 measurementType, UInt16 startAngle)
            : base(534) {
            // The caller sets only MeasurementType and StartAngle, and MeasurementCount is always
            // 120 for this request; Size 3 matches the three values assigned.
            Data = new RefValidationReqData() {
                Descriptor = new Alrotra.Telegrams.RS.Base.DataDescription() {
                    DataType = Alrotra.Telegrams.RS.Base.DataDescription.DataTypeDef.TwoTwoByteValueToHost,
                    Size = 3
                },
                MeasurementType = measurementType,
                StartAngle = startAngle,
                MeasurementCount = 120
            };
        }
    }

    public class GetRefValControlRes : Alrotra.Telegrams.RS.Base.ErrorResponseHandler {
        public GetRefValControlRes()
            : base(535) {
        }

        public RefValidationResData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length) {
            // Data is null when the deserialized object is not a RefValidationResData.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(RefValidationResData)) as RefValidationResData;
        }
    }
}
