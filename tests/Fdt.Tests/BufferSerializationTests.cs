/*
 * Checks the attribute-driven binary layout of BufferSerialization for each array kind, packed
 * with no padding, by comparing the serialized bytes and reading them back.
 */
using Telnelin.Interop;
using Xunit;

namespace Fdt.Tests
{
    public class BufferSerializationTests
    {
        [Struct(Pack = 1)]
        public class Entry
        {
            [StructField(Order = 0)] public byte Mode;
            [StructField(Order = 1)] public ushort Hours;
        }

        [Struct(Pack = 1)]
        public class Telegram
        {
            [StructField(Order = 0)] public ushort Command;
            [StructField(Order = 1), StructArray(ArrayType.Static, 4)] public byte[] Bits;
            [StructField(Order = 2, CharMapping = CharMapping.AsciiBuffer), StructArray(ArrayType.FixedSize, 4)] public char[] Name;
            [StructField(Order = 3), StructArray(ArrayType.WordArray, 2)] public ushort[] Words;
            [StructField(Order = 4), StructArray(ArrayType.Embedded, 1)] public Entry[] Head;
            [StructField(Order = 5), StructArray(ArrayType.Var, 16)] public byte[] Tail;
        }

        [Struct(Pack = 1)]
        public class History
        {
            [StructField(Order = 0), StructArray(ArrayType.BlockArray, 50)] public Entry[] Entries;
        }

        [Fact]
        public void EachArrayKindIsWrittenAtItsOffsetAndReadBack()
        {
            var t = new Telegram
            {
                Command = 0x0102, Bits = new byte[] { 7 }, Name = "AB".ToCharArray(),
                Words = new ushort[] { 0x0A0B }, Head = new[] { new Entry { Mode = 5, Hours = 0x0304 } },
                Tail = new byte[] { 0xEE, 0xFF, 0x01 }
            };

            byte[] data = BufferSerialization.Serialize(t);

            // Worked layout, 20 bytes: Command in little-endian order is 02 01, and Bits is padded
            // to 4. Name is ASCII padded to 4, and Words is 2 little-endian words, 0B 0A then
            // zeros. Head is one packed 3-byte Entry, Mode 05 then Hours 04 03. Tail holds only
            // its 3 bytes, under the 16 allowed.
            Assert.Equal(new byte[] { 0x02, 0x01, 7, 0, 0, 0, (byte)'A', (byte)'B', 0, 0, 0x0B, 0x0A, 0, 0, 5, 0x04, 0x03, 0xEE, 0xFF, 0x01 }, data);
            var back = (Telegram)BufferSerialization.Deserialize(data, 0, data.Length, typeof(Telegram));
            // The variable tail reads back only the 3 bytes left at the end of the buffer.
            Assert.Equal(new byte[] { 0xEE, 0xFF, 0x01 }, back.Tail);
            Assert.Equal(0x0304, back.Head[0].Hours);
            Assert.Equal('B', back.Name[1]);

            // Six bytes hold two packed 3-byte entries, so the block array reads as 2 entries of
            // the 50 allowed. The second entry starts at offset 3, with Mode 3.
            var history = (History)BufferSerialization.Deserialize(new byte[] { 1, 2, 0, 3, 4, 0 }, 0, 6, typeof(History));
            Assert.Equal(2, history.Entries.Length);
            Assert.Equal(3, history.Entries[1].Mode);
        }
    }
}
