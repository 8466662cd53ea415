using System;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams
{
    /// <summary>
    /// Common head of every UDP telegram the device sends (state images, beam packets, window
    /// monitor): Header1 (8 bytes), Header2 (4 bytes), telegram ID, block number within the scan,
    /// scan number. The derived telegrams add their fields from Order 5 on.
    /// </summary>
    [Struct(Pack = 1)]
    public class UdpTelegramType
    {
        [StructField(Order = 0)]
        public Header1 Header1;
        [StructField(Order = 1)]
        public Header2 Header2;
        [StructField(Order = 2)]
        public ushort ID;
        [StructField(Order = 3)]
        public ushort BlockNo;
        [StructField(Order = 4)]
        public uint ScanNo;

        /// <summary>
        /// Bytes of the head: 8 + 4 + 2 + 2 + 4.
        /// </summary>
        public static int SizeOf
        {
            get { return Header1.SizeOf + Header2.SizeOf + 2 + 2 + 4; }
        }
    }
}
