/*
 * Wraps a native CIdGenerator that is allocated with Module1.@new and constructed in place, and
 * returns the ids it produces.
 */
using System;
using System.Runtime.CompilerServices;

namespace dtmMANAGERWrapper
{
    public partial class CdmIdGenerator : IDisposable
    {
        private unsafe CIdGenerator* m_pIdGenerator;

        public unsafe CdmIdGenerator()
        {
            CIdGenerator* pAllocated = (CIdGenerator*)Module1.@new(4u);
            bool bConstructed = false;
            CIdGenerator* pIdGenerator;
            // If Construct throws, bConstructed stays false and the finally block frees the raw
            // allocation. A null allocation skips construction and leaves m_pIdGenerator null.
            try
            {
                if (pAllocated != null)
                {
                    pIdGenerator = pAllocated->Construct();
                    bConstructed = true;
                }
                else
                {
                    pIdGenerator = null;
                    bConstructed = true;
                }
            }
            finally
            {
                if (!(bConstructed))
                {
                    Module1.delete(pAllocated);
                }
            }
            this.m_pIdGenerator = pIdGenerator;
        }

        // Methods
        public unsafe UInt32 GetId()
        {
            // Dereferences the native pointer directly, so the constructor must have produced a
            // non-null object.
            return this.m_pIdGenerator->GetId();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

}
