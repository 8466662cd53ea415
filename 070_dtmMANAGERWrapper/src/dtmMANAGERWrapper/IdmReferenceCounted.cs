/*
 * Reference-counting contract whose AddRef and Release each return a UInt32.
 */
using System;

namespace dtmMANAGERWrapper
{
    public interface IdmReferenceCounted
    {
        UInt32  AddRef();
        UInt32  Release();
    }
}
