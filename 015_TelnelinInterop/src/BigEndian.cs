/*
 * Swaps the byte order of 16- and 32-bit unsigned values, and reads or writes them most
 * significant byte first in a byte array, checking the bounds of each buffer access with one
 * shared helper.
 */
using System;

namespace Telnelin.Interop
{
	public static class BigEndian
	{
		//*****************************************************
		//			-- Public Methods --
		//*****************************************************
		public static ushort Convert(ushort v)
		{
			// Swaps the two bytes, so 0x1234 becomes 0x3412; applying it twice gives back the
			// input.
			return (ushort)(((0x00ff & v) << 8) |
							((0xff00 & v) >> 8));
		}

		public static uint Convert(uint v)
		{
			return (0x000000ff & v) << 24 |
				   (0x0000ff00 & v) << 8 |
				   (0x00ff0000 & v) >> 8 |
				   (0xff000000 & v) >> 24;
		}

		public static uint ToUInt(byte[] data, int offset)
		{
			CheckOffset(data, offset, 4);
			// The byte at offset is the most significant, so bytes 12 34 56 78 read as 0x12345678.
			return (uint)data[offset + 0] << 24 |
				   (uint)data[offset + 1] << 16 |
				   (uint)data[offset + 2] << 8 |
				   data[offset + 3];
		}

		public static ushort ToUShort(byte[] data, int offset)
		{
			CheckOffset(data, offset, 2);
			return (ushort)(data[offset] << 8 |
							data[offset + 1]);
		}

		public static void ToBuffer(ushort v, byte[] data, int offset)
		{
			CheckOffset(data, offset, 2);
			data[offset + 1] = (byte)(0x00ff & v);
			data[offset + 0] = (byte)((0xff00 & v) >> 8);
		}

		public static void ToBuffer(uint v, byte[] data, int offset)
		{
			CheckOffset(data, offset, 4);
			data[offset + 3] = (byte)(0x000000ff & v);
			data[offset + 2] = (byte)((0x0000ff00 & v) >> 8);
			data[offset + 1] = (byte)((0x00ff0000 & v) >> 16);
			data[offset + 0] = (byte)((0xff000000 & v) >> 24);
		}

		private static void CheckOffset(byte[] data, int offset, int length)
		{
			// Throws when offset is negative or offset plus length runs past the end; for example,
			// offset 2 with length 4 on a 5-byte array fails.
			if (offset < 0 || offset + length > data.Length)
				throw new ArgumentOutOfRangeException("offset");
		}
	}
}
