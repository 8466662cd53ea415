/*
 * Reads and writes single bits inside a byte array, where a bit is addressed by a byte index plus
 * a bit position within that byte, with bit 0 as the least significant bit.
 */
using System;

namespace Telnelin.Interop
{
    public static class BitFieldExtension
    {
        /// <summary>
        /// Returns the bit's value before the write. For example, setting bit 2 of 0x01 stores 0x05
        /// and returns false.
        /// </summary>
        public static bool SetBit(this byte[] array, int byteIndex, byte bitIndex, bool value)
        {
            CheckArrayAccess(array, byteIndex);

            var oldValue = GetBitNoCheck(array, byteIndex, bitIndex);
            if (value)
            {
                array[byteIndex] = (byte) (array[byteIndex] | (1 << bitIndex));
            }
            else
            {
                array[byteIndex] = (byte) (array[byteIndex] & ~(1 << bitIndex));
            }
            return oldValue;
        }

        public static bool GetBit(this byte[] array, int byteIndex, int bitIndex)
        {
            CheckArrayAccess(array, byteIndex);
            return GetBitNoCheck(array, byteIndex, bitIndex);
        }

        private static bool GetBitNoCheck(byte[] array, int byteIndex, int bitIndex)
        {
            // The mask isolates the one bit, so any nonzero result means it is set.
            return (byte) (array[byteIndex] & (1 << bitIndex)) != 0;
        }

        private static void CheckArrayAccess(byte[] array, int byteIndex)
        {
            // Rejects a byteIndex at or past the end with IndexOutOfRangeException before any bit
            // arithmetic runs.
            if (byteIndex >= array.Length)
            {
                throw new IndexOutOfRangeException("byteIndex must be less than array elements.");
            }
        }
    }
}
