using System;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams.autogen;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// The production values block of GetProdDtoRes: one 32-bit word per working value of
    /// eProdDtoIdx (ProductionOpMode .. RefBrightMeasPos), in index order. The set telegrams write
    /// the same values one at a time by index.
    /// </summary>
    [Struct(Pack = 1)]
    public class ProdDtoData
    {
        public const int Count = (int)eProdDtoIdx.RefBrightMeasPos + 1;

        [StructField(Order = 0)]
        [StructArray(ArrayType.FixedSize, Count)]
        public UInt32[] Values;

        public UInt32 this[eProdDtoIdx index]
        {
            get { return Values[(int)index]; }
        }
    }
}
