/*
 * Checks that SystemImageAssembler joins a state image and its beam blocks into one SystemImage.
 * All telegrams of one scan share ID and ScanNo: the state image has block 0 and each beam packet
 * carries 2700 beams. Blocks arrive out of order, and the completion event must fire once, after
 * the last block, with the beams in block order.
 */
using System.Collections.Generic;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.UDP;
using Xunit;

namespace RS.Tests
{
    public class UdpTests
    {
        private const uint ScanNo = 77;

        /// <summary>
        /// Fills the headers every UDP telegram shares: ID and ScanNo tie the telegrams to one
        /// scan, and BlockNo orders them.
        /// </summary>
        private static T Head<T>(T telegram, ushort blockNo) where T : UdpTelegramType
        {
            telegram.Header1 = new Header1();
            telegram.Header2 = new Header2();
            telegram.ID = 1;
            telegram.BlockNo = blockNo;
            telegram.ScanNo = ScanNo;
            return telegram;
        }

        private static byte[] BeamBlock(ushort blockNo, int firstDistance)
        {
            var packet = Head(new UdpBeamPacket(), blockNo);
            // Distances rise from firstDistance, so beam i of the joined image must have distance
            // i once the blocks are in order.
            packet.Beams = new Beam[2700];
            for (int i = 0; i < packet.Beams.Length; i++)
                packet.Beams[i] = new Beam { Distance = (ushort)(firstDistance + i), Attribute = 0 };
            return BufferSerialization.Serialize(packet);
        }

        [Fact]
        public void StateImageSplitOverBlocksIsReassembledInBlockOrder()
        {
            var image = Head(new UdpExtStateImageType1(), 0);
            image.StateImage1 = new StateImageType1 { OperationMode = 1, _Bits = new byte[18] };
            // Start 0 to Stop 5399 at resolution 1 describes 5400 beams, which is two blocks of
            // 2700.
            image.BeamDescription = new BeamDescription { Start = 0, Stop = 5399, Resolution = 1 };

            var assembler = new SystemImageAssembler();
            var complete = new List<SystemImage>();
            assembler.SystemImageComplete += (s, e) => complete.Add(e.SystemImage);

            assembler.Add(BufferSerialization.Serialize(image));
            assembler.Add(BeamBlock(2, 2700));
            // Block 1 is still missing, so no image is complete yet.
            Assert.Empty(complete);
            assembler.Add(BeamBlock(1, 0));

            SystemImage done = Assert.Single(complete);
            Assert.Equal(ScanNo, done.ExtStateImage.ScanNo);
            Assert.Equal(5400, done.Beams.Length);
            // Checks every 900th beam: 0, 900 up to 4500; 2700 is the first beam of the second
            // block.
            for (int i = 0; i < done.Beams.Length; i += 900)
            {
                Assert.Equal(i, done.Beams[i].Distance);
                // Index is expected to equal the beam's position in the joined array.
                Assert.Equal(i, done.Beams[i].Index);
            }
        }
    }
}
