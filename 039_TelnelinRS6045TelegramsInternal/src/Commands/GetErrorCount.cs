/*
 * Reads a set of error counters. ErrorCountReq sends command 58 with no payload, and
 * ErrorCountRes, built for 59, deserializes the reply into ErrorCountData. Unlike the other
 * payloads here, ErrorCountData has no DataDescription and starts with _ResetStatus.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class ErrorCountData
    {
        /// <summary>
        /// This raw status word comes first, and NoResetOccured interprets it.
        /// </summary>
        [StructField(Order = 0)]
        public uint _ResetStatus { get; set; }

        /// <summary>
        /// This value is computed and carries no StructField attribute; it is true for any nonzero
        /// _ResetStatus, so 0 gives false and 1 gives true.
        /// </summary>
        public bool NoResetOccured
        {
            get
            {
                return _ResetStatus != 0;
            }
        }

        [StructField(Order = 1)]
        public uint InfoCounter { get; set; }

        [StructField(Order = 2)]
        public uint UsageCounter { get; set; }

        [StructField(Order = 3)]
        public uint ExternalCounter { get; set; }

        [StructField(Order = 4)]
        public uint InternalCounter { get; set; }

        [StructField(Order = 5)]
        public uint ParameterCounter { get; set; }
    }

    [Struct(Pack = 1)]
    public class ErrorCountReq : CommandRequest
    {
        public ErrorCountReq()
            : base(58)
        {
        }
    }

    public class ErrorCountRes : ErrorResponseHandler
    {
        public ErrorCountRes()
            : base(59)
        {
        }

        public ErrorCountData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(ErrorCountData)) as ErrorCountData;
        }
    }
}
