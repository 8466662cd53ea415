/*
 * Lays out the window monitoring UDP telegrams. UdpWinMon carries a WinMon block of 207 ushorts.
 * UdpWinMonEx carries a WinMonEx block that appends four Int16 fields to those same 207 values.
 * Both place the block at order 5 and hide the base SizeOf with their own.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams.Internal.Udp
{
    [Struct(Pack = 1)]
    public class WinMon
    {
        [StructField(Order = 0)]
        [StructArray(ArrayType.FixedSize, 207)]
        public ushort[] Data { get; set; }
    }

    [Struct(Pack = 1)]
    public class WinMonEx : WinMon
    {
        [StructField(Order = 1)]
        public Int16 Reserved1 { get; set; }

        [StructField(Order = 2)]
        public Int16 Reference { get; set; }

        [StructField(Order = 3)]
        public Int16 Reserved2 { get; set; }

        [StructField(Order = 4)]
        public Int16 Offset { get; set; }
    }

    //Window Monitoring
    [Struct(Pack = 1)]
    public class UdpWinMon : UdpTelegramType
    {
        public static new int SizeOf {
            get {
                // The size is the header size plus 207 × 2 = 414 bytes for the ushort array.
                return UdpTelegramType.SizeOf + (207 * (16 / 8));
            }
        }

        [StructField(Order = 5)]
        public WinMon WindowMonitoring { get; set; }
    }

    [Struct(Pack = 1)]
    public class UdpWinMonEx : UdpTelegramType
    {
        public static new int SizeOf {
            get {
                // The count 211 is the 207 array elements plus the 4 Int16 fields, each 2 bytes,
                // so the block adds 422 bytes.
                return UdpTelegramType.SizeOf + (211 * (16 / 8));
            }
        }

        [StructField(Order = 5)]
        public WinMonEx WindowMonitoring { get; set; }
    }
}
