// Stand-in for the native dtmMANAGER toolkit object CDTMBase: the state the toolkit keeps for one
// DTM (status and tags, state machine, language, container, communication, channels, the views
// registered per invokeId). The native block that 070 holds a pointer to carries a GCHandle to one
// of these (see Module1.DtmState).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jigfdt.Fdt100;

namespace dtmMANAGER
{
    internal sealed class DtmToolkitState
    {
        public dtmMANAGERWrapper.CdmDTMBase Wrapper;
        public object CoClass;
        public string SystemTag = string.Empty;
        public string SystemGuiLabel = string.Empty;
        public string Tag = string.Empty;
        public string LanguageId = "1033";
        public string DeviceType = string.Empty;
        public string UserInfo = string.Empty;
        public int State;
        public int DataSetState;
        public int Communicating = 1;
        public bool Busy;
        public bool PrivateDialogAllowed = true;
        public bool ModifiedInDevice;
        public bool Dirty;
        public bool DataSetLocked;
        public IFdtContainer Container;
        public IFdtCommunication Communication;
        public readonly List<KeyValuePair<string, IFdtChannel>> Channels = new List<KeyValuePair<string, IFdtChannel>>();
        public readonly Dictionary<string, KeyValuePair<string, IDtmActiveXControl>> Views = new Dictionary<string, KeyValuePair<string, IDtmActiveXControl>>();
        public readonly List<string> Errors = new List<string>();
    }
}

internal unsafe partial class Module1
{
    /// <summary>Offset of the state handle inside every native block; far above the offsets 070 uses.</summary>
    internal const int StateSlot = 192;
    internal const int NativeBlockSize = 256;

    /// <summary>Allocates a zeroed native block that carries a handle to its managed state.</summary>
    internal static unsafe void* NewNative(object state)
    {
        IntPtr block = Marshal.AllocHGlobal(NativeBlockSize);
        byte* p = (byte*)block;
        for (int i = 0; i < NativeBlockSize; i++) p[i] = 0;
        *(int*)(p + StateSlot) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(state));
        return p;
    }

    internal static unsafe object NativeState(void* block)
    {
        if (block == null) return null;
        int h = *(int*)((byte*)block + StateSlot);
        return h == 0 ? null : GCHandle.FromIntPtr(new IntPtr(h)).Target;
    }

    internal static unsafe dtmMANAGER.DtmToolkitState DtmState(CDTMBase* p)
    {
        return (dtmMANAGER.DtmToolkitState)NativeState(p);
    }
}
