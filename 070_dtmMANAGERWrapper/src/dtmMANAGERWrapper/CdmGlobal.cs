/*
 * Disposable class whose constructor and Dispose(bool) are empty, so disposing it only suppresses
 * finalization.
 */
using System;
using System.Runtime.CompilerServices;
using Jigfdt.Fdt100;

namespace dtmMANAGERWrapper
{
    public partial class CdmGlobal : IDisposable
    {
        public CdmGlobal()
        {
        }

        protected virtual void Dispose(bool b)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
