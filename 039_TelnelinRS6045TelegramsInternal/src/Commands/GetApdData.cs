/*
 * Collects payload layouts for several Apd values, each a descriptor plus one uint, and two read
 * exchanges that use them. GetApdActVoltReq (422) and GetApdActTempReq (424) carry no payload.
 * Their response handlers, built for 423 and 425, deserialize the reply into ApdActVoltData and
 * ApdActTempData. ApdNomVoltData and ApdNomVoltTCofData follow the same two-field shape.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    //GetApdNomVolt
    [Struct(Pack = 1)]
    public class ApdNomVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdNomVolt { get; set; }
    }

    //GetApdNomVoltTCof
    [Struct(Pack = 1)]
    public class ApdNomVoltTCofData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdNomVoltTCof { get; set; }
    }

    //GetApdActVolt
    [Struct(Pack = 1)]
    public class ApdActVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdActVolt { get; set; }
    }

    /// <summary>
    /// No payload fields are declared here, only the command 422.
    /// </summary>
    [Struct(Pack = 1)]
    public class GetApdActVoltReq : CommandRequest
    {
        public GetApdActVoltReq()
            : base(422)
        {
        }
    }

    public class GetApdActVoltRes : ErrorResponseHandler
    {
        public GetApdActVoltRes()
            : base(423)
        {
        }

        public ApdActVoltData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Deserialize reads the reply slice given by offset and length, and Data is null if
            // the result is not an ApdActVoltData.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(ApdActVoltData)) as ApdActVoltData;
        }
    }

    //GetApdActTemp
    [Struct(Pack = 1)]
    public class ApdActTempData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdActTemp { get; set; }
    }

    [Struct(Pack = 1)]
    public class GetApdActTempReq : CommandRequest
    {
        public GetApdActTempReq()
            : base(424)
        {
        }
    }

    public class GetApdActTempRes : ErrorResponseHandler
    {
        public GetApdActTempRes()
            : base(425)
        {
        }

        public ApdActTempData Data { get; private set; }

        public override void DeserialzeData(byte[] data, int offset, int length)
        {
            // Follows the same pattern as GetApdActVoltRes, with ApdActTempData as the target
            // type.
            Data = BufferSerialization.Deserialize(data, offset, length, typeof(ApdActTempData)) as ApdActTempData;
        }
    }
}
