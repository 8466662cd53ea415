/*
 * Decodes the replies to the two reference requests. GetRefValRes yields one Measurement record
 * after a descriptor, and GetRefValidationRes yields the 120-word validation array. Both override
 * DeserialzeData and leave Data null when the deserialized object is not of the expected type.
 */
using System;
using Telnelin.Interop;
using Alrotra.Telegrams.RS;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class RefValResData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// One record of status, distance, amplitude and pulse width, matching the four words that
        /// GetRefValReq asks for.
        /// </summary>
        [StructField(Order = 1)]
        public Measurement RefValMeasurement { get; set; }
    }

    public class GetRefValRes : ErrorResponseHandler
    {
        public RefValResData Data { get; private set; }

        public GetRefValRes()
            : base((UInt16)RS6045Command.GET_REFERENCE_TD_RELAY_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(RefValResData)) as RefValResData;
        }
    }

    public class GetRefValidationRes : ErrorResponseHandler
    {
        public RefValidationResData Data { get; private set; }

        public GetRefValidationRes()
            : base((UInt16)RS6045Command.GET_REFERENCE_TD_RELAY_VALIDATION_RES)
        {
        }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = Telnelin.Interop.BufferSerialization.Deserialize(data, offset, length,
                           typeof(RefValidationResData)) as RefValidationResData;
        }
    }
}
