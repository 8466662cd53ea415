// Stand-in for the persistence interop types of Jigfdt.COMInterop (COM IPersist and
// IPersistStreamInit as the DTM coclasses implement them). The stream is the framework's
// System.Runtime.InteropServices.UCOMIStream.
using System;
using System.Runtime.InteropServices;

namespace Jigfdt.COMInterop
{
    public interface UCOMIPersist
    {
        void GetClassID(out Guid pClassID);
    }

    public interface UCOMIPersistStreamInit
    {
        int IsDirty();
        void Load(UCOMIStream stream);
        void Save(UCOMIStream stream, bool fClearDirty);
        void GetSizeMax(out long pcbSize);
        void InitNew();
    }
}
