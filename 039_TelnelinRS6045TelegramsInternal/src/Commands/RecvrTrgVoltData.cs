using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;
using System;

namespace Telnelin.RS6045.Telegrams.Internal.Commands
{
    /// <summary>
    /// Definition of <see cref="RecvrTrgVoltData"/> data.
    /// </summary>
    [Struct(Pack = 1)]
    public class RecvrTrgVoltData
    {
        /// <summary>
        ///  输出数据描述。
        /// </summary>
        [StructField(Order = 0)]
        public DataDescription Descriptor { get; set; }

        /// <summary>
        /// DDC 接收器触发电压设置。
        /// </summary>
        [StructField(Order = 1)]
        public UInt32 RecvrTrgVolt { get; set; }
    }
}
