/*
 * Packed layout that places a DataDescription first and one uint AngleAdj after it.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    [Struct(Pack = 1)]
    public class AngleAdjData
    {
         [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        [StructField(Order = 1)]
        public uint AngleAdj { get; set; }
    }
}
