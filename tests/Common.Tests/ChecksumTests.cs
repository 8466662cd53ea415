/*
 * Checks the checksum helpers against fixed inputs: CRCs over the nine-digit check string, one of
 * them fed in parts, and a range text whose bound lies above int.MaxValue.
 */
using System;
using System.Text;
using Telnelin.Common.Checksum;
using Telnelin.Common.Tci;
using Xunit;

namespace Common.Tests
{
    public class ChecksumTests
    {
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void Crc8_Polynom9B_GivesKnownCheckValue()
        {
            // The StdCom telegram parser computes its header CRC this way.
            var crc = new Crc8(Crc8.Polynom_9B, 0x00);
            Assert.Equal(0xEA, crc.ComputeHash(Check, 0, Check.Length)[0]);
        }

        [Fact]
        public void Crc32_Cumulative_GivesKnownCheckValueOverParts()
        {
            // RS5Checksum feeds its parts one after the other into one cumulative CRC.
            var crc = Crc32.CreateCumulativ();
            crc.ComputeHash(Check, 0, 4);
            crc.ComputeHash(Check, 4, 5);
            // The parts 4 + 5 cover all nine bytes, so the cumulative result must equal the
            // one-pass CRC-32 check value, read in the machine's byte order.
            Assert.Equal(0xCBF43926u, BitConverter.ToUInt32(crc.Hash, 0));
        }

        [Fact]
        public void RangeDescription_UInt32BoundAboveInt32Max_ShowsTheBound()
        {
            var range = new Range<uint>(5, "r");
            // Read as a signed int, 3000000000 would be -1294967296, so the text must show the
            // unsigned value.
            range.Max.UInt32Value = 3000000000;
            Assert.Equal("Range [Min: 0, Max: 3000000000]", range.Description);
        }
    }
}
