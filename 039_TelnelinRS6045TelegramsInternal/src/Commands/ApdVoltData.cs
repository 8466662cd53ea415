/*
 * Holds the payload layouts for ApdNomVoltWp and ApdRealVolt, each a descriptor followed by one
 * uint, and the write exchange for ApdRealVolt. SetApdRealVoltReq carries an ApdRealVoltData under
 * command 466. SetApdRealVoltRes, built for 467, adds no data to the inherited error handling.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    //GetApdNomVoltWp

    [Struct(Pack = 1)]
    public class ApdNomVoltWpData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdNomVoltWp { get; set; }
    }

    //GetApdRealVoltReq
    [Struct(Pack = 1)]
    public class ApdRealVoltData
    {
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint ApdRealVolt { get; set; }
    }

    [Struct(Pack = 1)]
    public class SetApdRealVoltReq : CommandRequest
    {
        [StructField(Order = 3)]
        public ApdRealVoltData Data;

        public SetApdRealVoltReq()
            : base(466)
        {
            // The descriptor declares one four-byte value (Size 1), matching the single uint
            // ApdRealVolt, which stays 0 until it is assigned on Data.
            Data = new ApdRealVoltData()
            {
                Descriptor = new DataDescription()
                {
                    DataType = DataDescription.DataTypeDef.OneFourByteValueToHost,
                    Size = 1
                }
            };
        }
    }

    public class SetApdRealVoltRes : ErrorResponseHandler
    {
        public SetApdRealVoltRes()
            : base(467)
        {
        }
    }
}
