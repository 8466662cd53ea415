// Stand-in for the native dtmMANAGER toolkit object CDTMBase: the state the toolkit keeps for one
// DTM (status and tags, state machine, language, container, communication, channels, the views
// registered per invokeId, its managers). The native block that 070 holds a pointer to carries a
// GCHandle to one of these (see Module1.DtmState), and at offset 36 the GCHandle of the managed
// CdmDTMBase that the wrapper's thunks (InitializeDtm, SetDtmLanguage, ...) read.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jigfdt.Fdt100;

namespace dtmMANAGER
{
    internal sealed unsafe class DtmToolkitState
    {
        public static readonly List<DtmToolkitState> All = new List<DtmToolkitState>();
        [ThreadStatic] public static DtmToolkitState Current;

        public dtmMANAGERWrapper.CdmDTMBase Wrapper;
        public void* NativeBlock;
        public object CoClass;
        public string SystemTag = string.Empty;
        public string SystemGuiLabel = string.Empty;
        public string Tag = string.Empty;
        public string LanguageId = "1033";
        public string DeviceType = string.Empty;
        public bool LoggingInitialized;
        public string UserLevel = string.Empty;
        public bool OemService;
        public string FrameInfo = string.Empty;
        public int State;
        public int DataSetState;
        public int Communicating = 1;
        public bool Busy;
        public bool PrivateDialogAllowed = true;
        public bool ModifiedInDevice;
        public bool Dirty;
        public bool DataSetLocked;
        public bool Initialized;
        public string Loaded;
        public IFdtContainer Container;
        public IFdtCommunication Communication;
        /// <summary>False from an asynchronous PrepareToReleaseCommunication until the DTM signals it is prepared.</summary>
        public volatile bool PreparedToReleaseCommunication = true;
        public readonly List<KeyValuePair<string, IFdtChannel>> Channels = new List<KeyValuePair<string, IFdtChannel>>();
        /// <summary>The system tags of the children the frame added below each channel (IFdtChannelSubTopology.OnAddChild).</summary>
        public readonly Dictionary<string, List<string>> Children = new Dictionary<string, List<string>>();
        public readonly Dictionary<string, KeyValuePair<string, IDtmActiveXControl>> Views = new Dictionary<string, KeyValuePair<string, IDtmActiveXControl>>();
        public readonly List<string> Errors = new List<string>();
        public readonly HashSet<int> Notifications = new HashSet<int>();
        public readonly ToolkitFunctionList Functions = new ToolkitFunctionList();
        public readonly PersistenceState Persistence = new PersistenceState();
        public readonly StateMachineState StateMachine = new StateMachineState();
        public readonly DeviceTypeState DeviceTypeInfo = new DeviceTypeState();
        private readonly Dictionary<string, IntPtr> m_blocks = new Dictionary<string, IntPtr>();

        public DtmToolkitState() { StateMachine.Dtm = this; }

        /// <summary>The native block of one of this DTM's managers, created on first use.</summary>
        public void* Block(string name, Func<object> state)
        {
            IntPtr p;
            if (!m_blocks.TryGetValue(name, out p))
            {
                p = (IntPtr)Module1.NewNative(state());
                m_blocks[name] = p;
            }
            return (void*)p;
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>Offset of the state handle inside every native block; far above the offsets 070 uses.</summary>
    internal const int StateSlot = 192;
    internal const int NativeBlockSize = 320;

    /// <summary>Allocates a zeroed native block that carries a handle to its managed state.</summary>
    internal static void* NewNative(object state)
    {
        void* p = @new(NativeBlockSize);
        SetState(p, state);
        return p;
    }

    internal static void SetState(void* block, object state)
    {
        *(int*)((byte*)block + StateSlot) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(state));
    }

    internal static object NativeState(void* block)
    {
        if (block == null) return null;
        int h = *(int*)((byte*)block + StateSlot);
        return h == 0 ? null : GCHandle.FromIntPtr(new IntPtr(h)).Target;
    }

    internal static dtmMANAGER.DtmToolkitState DtmState(CDTMBase* p)
    {
        return (dtmMANAGER.DtmToolkitState)NativeState(p);
    }
}
