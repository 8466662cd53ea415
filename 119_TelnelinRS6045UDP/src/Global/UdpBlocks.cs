namespace Telnelin.RS6045.UDP.Global
{
    /// <summary>
    /// How a scan is split over UDP telegrams: every telegram starts with the UdpTelegramType head
    /// (Header1 8 bytes, Header2 4 bytes, ID, BlockNo, ScanNo). Block 0 of a scan carries the
    /// extended state image (state image and beam description); the blocks after it carry the beams.
    /// </summary>
    public static class UdpBlocks
    {
        public const ushort StateImageBlockNo = 0;
    }
}
