/*
 * Stores a GCHandle as a 4-byte integer. Copying allocates a new normal handle to the same target
 * object, so each cell owns its own handle; freeing releases that handle and zeroes the cell.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcHandleCell
{
    public static unsafe void CopyHandleCell(GcHandleCell* pTarget, GcHandleCell* pSource)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)pSource);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        IntPtr copyPtr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)pTarget = copyPtr.ToInt32();
    }

    public static unsafe void FreeHandleCell(GcHandleCell* pHandle)
    {
        IntPtr handlePtr = new IntPtr(*(int*)pHandle);
        GCHandle gcHandle = (GCHandle)handlePtr;
        gcHandle.Free();
        *(int*)pHandle = 0;
    }
}
