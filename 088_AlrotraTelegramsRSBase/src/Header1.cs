using System;
using Telnelin.Interop;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Header1 of request telegram
    /// Default class with default values
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class Header1
    {
        /// <summary>
        /// Pack = 1 with these fields gives 4 + 1 + 1 + 2 = 8 bytes, which is what SizeOf returns.
        /// </summary>
        [StructField(Order = 0)] public UInt32 TotalSize = 0x00;
        [StructField(Order = 1)] public byte Size = 0x00;
        [StructField(Order = 2)] public byte FollowFlag = 0x00;
        [StructField(Order = 3)] public UInt16 ReqID = 0x00;

        public static int SizeOf { get { return 8; } }
    }
}
