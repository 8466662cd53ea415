/*
 * Copy helpers for two native holder structs: copying a NativeCopyHolder does nothing, while
 * copying a NativeCopyAdapter delegates to Module1.CopyWideString with both pointers.
 */
using System.Runtime.CompilerServices;

namespace std
{
    internal struct NativeCopyHolder
    {
        public static unsafe void CopyNativeHolder(NativeCopyHolder* pTarget, NativeCopyHolder* pSource)
        {
        }
    }

    internal struct NativeCopyAdapter
    {
        public static unsafe void CopyNativeAdapter(NativeCopyAdapter* pTarget, NativeCopyAdapter* pSource)
        {
            Module1.CopyWideString(pTarget, pSource);
        }
    }
}
