/*
 * Uses the same handle scheme under other names: CopyHandle gives the target its own new handle to
 * the source's object, and FreeHandle frees the stored handle and writes zero.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcHandleWrapper
{
    public static unsafe void CopyHandle(GcHandleWrapper* pTarget, GcHandleWrapper* pSource)
    {
        IntPtr sourcePtr = new IntPtr(*(int*)pSource);
        GCHandle sourceHandle = (GCHandle)sourcePtr;
        IntPtr copyPtr = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(int*)pTarget = copyPtr.ToInt32();
    }

    public static unsafe void FreeHandle(GcHandleWrapper* pHandle)
    {
        IntPtr handlePtr = new IntPtr(*(int*)pHandle);
        // Converting a zero value back to a GCHandle throws InvalidOperationException, so each
        // stored handle can be freed only once.
        GCHandle gcHandle = (GCHandle)handlePtr;
        gcHandle.Free();
        *(int*)pHandle = 0;
    }
}
