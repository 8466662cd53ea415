using System;
using System.Runtime.InteropServices;

namespace Telnelin.Interop
{
	/// <summary>
	/// Helper class for conversions of structures 
	/// from and to a byte array
	/// </summary>
	public static class StructHelper
	{
		/// <summary>
		/// Gets a byte array from a structure
		/// </summary>
		/// <param name="structure">The structure.</param>
		public static byte[] GetBytes(object structure)
		{
			// Marshal.SizeOf gives the unmanaged size, which can differ from the managed size when
			// fields are marshalled.
			int size = Marshal.SizeOf(structure);
			byte[] buf = new byte[size];
			IntPtr ptr = Marshal.AllocHGlobal(size);
			// false means the fresh buffer holds no old structure to free first.
			Marshal.StructureToPtr(structure, ptr, false);
			Marshal.Copy(ptr, buf, 0, size);
			Marshal.FreeHGlobal(ptr);
			return buf;
		}

		/// <summary>
		/// Gets a structure from a byte array.
		/// </summary>
		/// <typeparam name="T">The target type</typeparam>
		/// <param name="arr">The arr.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="len">The length of the array.</param>
		/// <returns>object</returns>
		public static T FromBytes<T>(byte[] arr, int offset, int len)
		{
			var structure = default(T);
			// Boxing default(T) lets SizeOf work on value types; a reference type T gives null
			// here and SizeOf throws.
			int structsize = Marshal.SizeOf((object)structure);
			// Copying at most len bytes lets a short buffer fill only the leading fields, leaving
			// the rest of the unmanaged block uninitialised.
			int size = Math.Min(structsize, len);
			IntPtr ptr = Marshal.AllocHGlobal(structsize);
			Marshal.Copy(arr, offset, ptr, size);
			structure = (T)Marshal.PtrToStructure(ptr,
					structure.GetType());
			Marshal.FreeHGlobal(ptr);
			return structure;
		}

		/// <summary>
		/// Calculate the length of a varying array in a structure mapped to a byte array
		/// </summary>
		/// <typeparam name="T">The type of the array member</typeparam>
		/// <param name="structure">The structure.</param>
		/// <param name="array">The array.</param>
		/// <param name="bufferSize">Size of the buffer.</param>
		public static int CalculateVarArrayLength<T>(
				Type structure, T[] array, int bufferSize)
		{
			int length = array.Length;
			int length2 = Marshal.SizeOf(typeof(T));

			// Size of the fixed part: the struct size minus the declared array elements, e.g. 12 -
			// 2*4 = 4.
			int partSize = Marshal.SizeOf(structure) - (length2 * length);

			// Elements that fit in the buffer after the fixed part, e.g. (20 - 4) / 4 = 4; a
			// remainder is dropped.
			return (bufferSize - partSize) / length2;
		}
	}
}
