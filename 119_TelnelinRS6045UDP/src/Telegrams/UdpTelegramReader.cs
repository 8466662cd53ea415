using System;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.UDP.Global;

namespace Telnelin.RS6045.UDP.Telegrams
{
    /// <summary>
    /// Reads one received UDP telegram: the head first, then, by its block number, the extended
    /// state image (block 0) or a beam packet (later blocks).
    /// </summary>
    public static class UdpTelegramReader
    {
        public static UdpTelegramType ReadHead(byte[] datagram)
        {
            return Read<UdpTelegramType>(datagram);
        }

        public static T Read<T>(byte[] datagram) where T : UdpTelegramType
        {
            if (datagram == null)
                throw new ArgumentNullException("datagram");
            if (datagram.Length < UdpTelegramType.SizeOf)
                throw new ArgumentOutOfRangeException("datagram");

            return BufferSerialization.Deserialize(datagram, 0, datagram.Length, typeof(T)) as T;
        }

        public static UdpTelegramType Read(byte[] datagram)
        {
            if (ReadHead(datagram).BlockNo == UdpBlocks.StateImageBlockNo)
            {
                return Read<UdpExtStateImageType1>(datagram);
            }
            return Read<UdpBeamPacket>(datagram);
        }
    }
}
