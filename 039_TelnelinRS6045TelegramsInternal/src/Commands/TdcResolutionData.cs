using Telnelin.Interop;
using System;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Definition of <see cref="TdcResolutionData"/>.
    /// </summary>
    [Struct(Pack = 1)]
    public class TdcResolutionData
    {
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }   
        
        /// <summary>
        /// TDC 精度信息，单位是皮秒(ps)。
        /// </summary>
        [StructField(Order = 1)]
        public UInt32 TdcResolution { get; set; }
    }
}
