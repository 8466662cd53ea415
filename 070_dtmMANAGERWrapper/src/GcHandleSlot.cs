/*
 * Keeps a GCHandle as a 32-bit int in a 4-byte slot; CopyHandle allocates an independent second
 * handle to the same object, and FreeHandle frees a slot's handle and zeroes the slot.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcHandleSlot
{
	public static unsafe void CopyHandle(GcHandleSlot* target, GcHandleSlot* source)
	{
		GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)source));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
		*(int*)target = copy.ToInt32();
	}

	public static unsafe void FreeHandle(GcHandleSlot* slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
		handle.Free();
		*(int*)slot = 0;
	}
}
