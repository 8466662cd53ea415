// Stand-in for the native dtmMANAGER toolkit entry points that 070's Cdm* wrappers call
// (Module1.<Class><Member> and helpers) and for the CDTMBase/CIdGenerator member functions.
// Each native object is a zeroed block from Module1.NewNative carrying a GCHandle to its managed
// state (below); where the toolkit calls back into the DTM, the wrapper's own thunks are used
// (InitializeDtm, VerifyDeviceType, SetDtmLanguage, the state observer thunk ...).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using Jigfdt.Fdt100;
using dtmMANAGER;

namespace dtmMANAGER
{
    internal sealed class StateMachineState
    {
        public DtmToolkitState Dtm;
        public int State;
        public readonly List<Trigger> Triggers = new List<Trigger>();
        public uint NextCookie = 1;
        internal struct Trigger { public uint Cookie; public int From; public int To; public IntPtr Observer; }
    }

    internal sealed class PersistenceState
    {
        public readonly List<IntPtr> Items = new List<IntPtr>();   // CWrappedIdmPersistence*
        public bool Lock;
        public bool ExternalLock;
        public bool Transient;
        public uint CacheSize;
        public string Cache;
    }

    internal sealed class UiState
    {
        public DtmToolkitState Dtm;
        public bool Suspended;
    }

    internal sealed class DeviceTypeState
    {
        public string DeviceTypeId = string.Empty;
        public string Version;
        public uint ManufacturerId;
        public readonly List<string[]> BusCategories = new List<string[]>();
        public readonly List<string[]> DataSetFormats = new List<string[]>();
        /// <summary>The DtmDeviceType element of the DTM's information that was selected, or null.</summary>
        public string Xml;

        /// <summary>
        /// Selects the device type named by deviceType (its deviceTypeInformation or its VersionInformation
        /// name) from the DTM information document and takes its bus categories.
        /// </summary>
        public void SelectFrom(string dtmInformation, string deviceType)
        {
            Xml = null;
            BusCategories.Clear();
            if (string.IsNullOrEmpty(dtmInformation) || string.IsNullOrEmpty(deviceType)) return;
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(dtmInformation);
            const string fdt = "x-schema:FDTDataTypesSchema.xml";
            foreach (System.Xml.XmlElement type in doc.GetElementsByTagName("DtmDeviceType", fdt))
            {
                var version = type["VersionInformation", fdt];
                if (type.GetAttribute("deviceTypeInformation") != deviceType && (version == null || version.GetAttribute("name") != deviceType)) continue;
                Xml = type.OuterXml;
                if (version != null) Version = version.GetAttribute("version");
                uint manufacturerId; ManufacturerId = uint.TryParse(type.GetAttribute("manufacturerId"), out manufacturerId) ? manufacturerId : 0;
                foreach (System.Xml.XmlElement c in type.GetElementsByTagName("BusCategory", fdt))
                    BusCategories.Add(new[] { c.GetAttribute("busCategory"), c.GetAttribute("busCategoryName"), "1" });
                return;
            }
        }
    }

    /// <summary>The DTM's parameter document: its tag and the bus information it carries.</summary>
    internal sealed class ParameterDocumentState
    {
        public string Tag = string.Empty;
        public string BusInformationXml;
        /// <summary>The whole document the frame sets, while the DTM reads it (SetParameters).</summary>
        public string Document;
    }

    internal sealed class RequestItemState
    {
        public string InvokeId;
        public int Type = 3;
        public bool Valid;
        public bool Terminated;
        public bool KeepAlive;
        public string Request;
        public string Response;
    }

    internal sealed class ResponseBufferState
    {
        public readonly List<RequestItemState> Items = new List<RequestItemState>();
        public bool Enabled = true;
        public bool Dispatch = true;
        /// <summary>The events of the subscriptions (SignalOnResponse): set when a response for the invokeId is queued.</summary>
        public readonly Dictionary<string, EventWaitHandle> Signals = new Dictionary<string, EventWaitHandle>();
        public bool Closed;
    }

    /// <summary>
    /// The toolkit's communication provider: requests go to the IFdtCommunication that the frame
    /// handed the owning DTM (SetCommunication); the responses come back through this object as
    /// IFdtCommunicationEvents and are kept per invokeId until WaitOnResponse collects them.
    /// </summary>
    internal sealed class ProviderState : IFdtCommunicationEvents
    {
        public DtmToolkitState Dtm;
        public dtmMANAGERWrapper.CdmCommunicationProvider Wrapper;
        public bool Connected;
        public string CommunicationReference = string.Empty;
        public readonly Dictionary<string, RequestItemState> Requests = new Dictionary<string, RequestItemState>();
        public readonly ResponseBufferState Buffer = new ResponseBufferState();
        /// <summary>The response buffers handed out by GetResponseBuffer; each response of a subscribed invokeId is queued into them.</summary>
        public readonly List<ResponseBufferState> Subscribers = new List<ResponseBufferState>();

        public IFdtCommunication Communication { get { return Dtm == null ? null : Dtm.Communication; } }

        public RequestItemState Track(string invokeId, int type, string frame, bool keepAlive)
        {
            var item = new RequestItemState { InvokeId = invokeId, Type = type, Request = frame, KeepAlive = keepAlive, Valid = false };
            lock (Requests) Requests[invokeId] = item;
            return item;
        }

        private void Complete(string invokeId, string response)
        {
            bool queued = false;
            lock (Subscribers)
            {
                foreach (var buffer in Subscribers)
                {
                    EventWaitHandle signal;
                    lock (buffer.Items)
                    {
                        if (!buffer.Signals.TryGetValue(invokeId, out signal)) continue;
                        buffer.Items.Add(new RequestItemState { InvokeId = invokeId, Response = response, Valid = true });
                    }
                    signal.Set();
                    queued = true;
                }
            }
            if (queued) return;
            lock (Requests)
            {
                RequestItemState item;
                if (!Requests.TryGetValue(invokeId, out item)) return;
                item.Response = response;
                item.Valid = true;
                Monitor.PulseAll(Requests);
            }
        }

        public void OnAbort(string communicationReference)
        {
            Connected = false;
            lock (Requests) { foreach (var r in Requests.Values) r.Terminated = true; Monitor.PulseAll(Requests); }
            if (Wrapper != null) Wrapper.OnAbort(communicationReference);
        }

        public void OnConnectResponse(string invokeId, string response)
        {
            CommunicationReference = ReadAttribute(response, "communicationReference") ?? CommunicationReference;
            Connected = !string.IsNullOrEmpty(CommunicationReference) || response != null;
            Complete(invokeId, response);
        }

        public void OnDisconnectResponse(string invokeId, string response)
        {
            Connected = false;
            CommunicationReference = string.Empty;
            Complete(invokeId, response);
        }

        public void OnTransactionResponse(string invokeId, string response) { Complete(invokeId, response); }

        private static string ReadAttribute(string xml, string name)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);
                foreach (XmlNode n in doc.SelectNodes("//*"))
                {
                    foreach (XmlAttribute a in n.Attributes)
                        if (string.Equals(a.LocalName, name, StringComparison.OrdinalIgnoreCase)) return a.Value;
                }
            }
            catch (XmlException) { }
            return null;
        }

        /// <summary>Waits for the response of invokeId, pumping window messages while it waits.</summary>
        public int Wait(string invokeId, RequestItemState into, uint timeoutMs)
        {
            DateTime end = timeoutMs == uint.MaxValue ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (true)
            {
                lock (Requests)
                {
                    RequestItemState item;
                    if (!Requests.TryGetValue(invokeId, out item)) { into.Valid = false; return 1; }
                    if (item.Valid || item.Terminated)
                    {
                        into.InvokeId = item.InvokeId; into.Type = item.Type; into.Request = item.Request;
                        into.Response = item.Response; into.Valid = item.Valid; into.Terminated = item.Terminated; into.KeepAlive = item.KeepAlive;
                        if (item.KeepAlive && item.Valid) { item.Valid = false; item.Response = null; }
                        else Requests.Remove(invokeId);
                        return item.Valid || into.Valid ? 3 : 1;
                    }
                    if (DateTime.UtcNow >= end) return 0;
                    Monitor.Wait(Requests, 20);
                }
                if (Buffer.Dispatch && Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
                    System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}

public unsafe partial struct CDTMBase
{
    private dtmMANAGER.DtmToolkitState State { get { fixed (CDTMBase* p = &this) return Module1.DtmState(p); } }
    public CUIManager* GetUIManager() { var st = State; return (CUIManager*)st.Block("ui", () => new dtmMANAGER.UiState { Dtm = st }); }
    public CFunctionManager* GetFunctionManager() { var st = State; return (CFunctionManager*)st.Block("functions", () => st.Functions); }
    public CDTMParameterDocument* GetParameterDocument() { return (CDTMParameterDocument*)State.Block("parameters", () => new ParameterDocumentState()); }
    public CPersistenceManager* GetPersistenceManager() { var st = State; return (CPersistenceManager*)st.Block("persistence", () => st.Persistence); }
    public CDTMStateMachine* GetStateMachine() { var st = State; return (CDTMStateMachine*)st.Block("statemachine", () => st.StateMachine); }
    public CDeviceType* GetDeviceType() { var st = State; return (CDeviceType*)st.Block("devicetype", () => st.DeviceTypeInfo); }
    public CUserInfo* GetUserInfo() { var st = State; return (CUserInfo*)st.Block("userinfo", () => st); }
    public void RegisterLibraryNotification(LibraryNotificationCode code, bool set)
    {
        if (set) State.Notifications.Add((int)code); else State.Notifications.Remove((int)code);
    }
    public int InitNew()
    {
        fixed (CDTMBase* p = &this) Module1.StateMachineSetState(p, 1, string.Empty);
        State.Loaded = null;
        return 0;
    }
    public void LockPublishUnlockSequence()
    {
        fixed (CDTMBase* p = &this) Module1.Publish(p, true);
    }
    public int Load(IStream* stream)
    {
        string xml = Module1.ReadStream(stream);
        if (xml == null) return unchecked((int)0x80004005);
        fixed (CDTMBase* p = &this)
        {
            Module1.ApplyLoadedData(p, xml);
            Module1.StateMachineSetState(p, 3, string.Empty);
        }
        return 0;
    }
    public int Save(IStream* stream, int clearDirty)
    {
        fixed (CDTMBase* p = &this)
        {
            string xml = Module1.BuildDataSet(p, clearDirty != 0);
            return Module1.WriteStream(stream, xml) ? 0 : unchecked((int)0x80004005);
        }
    }
    public int IsDirty()
    {
        fixed (CDTMBase* p = &this) return Module1.AnyItemDirty(p) ? 0 : 1;
    }
}

public unsafe partial struct CIdGenerator
{
    public CIdGenerator* Construct() { fixed (CIdGenerator* p = &this) { *(int*)p = 0; return p; } }
    public uint GetId() { fixed (CIdGenerator* p = &this) return (uint)Interlocked.Increment(ref *(int*)p); }
}

internal unsafe partial class Module1
{
    // ---- CDTMBase: state machine, persistence --------------------------------------------------
    internal static void StateMachineSetState(CDTMBase* dtm, int newState, string communicationError)
    {
        var s = DtmState(dtm).StateMachine;
        int from = s.State;
        if (from == newState) return;
        s.State = newState;
        DtmState(dtm).State = newState;
        dtmMANAGERWrapper.CdmGlobal.Log(dtmMANAGERWrapper.dmLibConst.LogLevel.LOG_LEVEL_INFO, "StateMachine", "state " + from + " -> " + newState);
        _bstr_t* error = NewBstr(communicationError ?? string.Empty);
        try
        {
            foreach (var t in s.Triggers.ToArray())
            {
                if (t.To == newState && (t.From < 0 || t.From == from))
                    InvokeStateTransition((_StateObserver*)t.Observer, (CDTMStateMachine.DTMState)from, (CDTMStateMachine.DTMState)newState, error);
            }
        }
        finally { FreeBstr(error); }
        var wrapper = DtmState(dtm).Wrapper;
        if (wrapper != null && DtmState(dtm).Notifications.Contains(1)) wrapper.Callback_LibraryNotification(dtmMANAGERWrapper.CdmLibraryNotificationCode.LibraryNotificationCode.OnStateChanged);
    }

    /// <summary>Runs the DTM's Callback_VerifyDeviceType and Callback_Initialize through the wrapper's thunks.</summary>
    internal static bool InitializeDtmWithDeviceType(CDTMBase* dtm, string deviceType)
    {
        var st = DtmState(dtm);
        // The frame hands either the device type's name or its DtmDeviceType XML (name and bus categories).
        if (deviceType != null && deviceType.TrimStart().StartsWith("<"))
        {
            var x = new XmlDocument(); x.LoadXml(deviceType);
            deviceType = x.DocumentElement.GetAttribute("deviceTypeInformation");
            var v = x.GetElementsByTagName("VersionInformation", x.DocumentElement.NamespaceURI);
            if (v.Count > 0) st.DeviceTypeInfo.Version = ((XmlElement)v[0]).GetAttribute("version");
            foreach (XmlElement c in x.GetElementsByTagName("BusCategory", x.DocumentElement.NamespaceURI))
                st.DeviceTypeInfo.BusCategories.Add(new[] { c.GetAttribute("busCategory"), c.GetAttribute("busCategoryName"), "1" });
        }
        st.DeviceTypeInfo.DeviceTypeId = deviceType ?? string.Empty;
        st.DeviceType = deviceType ?? string.Empty;
        CDeviceType* type = (CDeviceType*)st.Block("devicetype", () => st.DeviceTypeInfo);
        if (!string.IsNullOrEmpty(deviceType) && !VerifyDeviceType((dtmMANAGERWrapper._CDTMBase*)dtm, type)) return false;
        InitializeLoggingOnce(dtm);
        InitializeDtm((dtmMANAGERWrapper._CDTMBase*)dtm, type);
        st.Initialized = true;
        if (st.Loaded != null) ReadItems(dtm, st.Loaded);
        else Publish(dtm, false); // a new instance's data set, made from its items' defaults
        return true;
    }

    /// <summary>
    /// The toolkit initializes the DTM's logging once, when the DTM object is set up (CdmDTMBase.Initialize),
    /// before the frame's first call: the device DTMs' persistence InitNew relies on what their
    /// Callback_InitializeLogging builds (GetLookup and the bus information service).
    /// </summary>
    internal static void InitializeLoggingOnce(CDTMBase* dtm)
    {
        var st = DtmState(dtm);
        if (st.LoggingInitialized) return;
        st.LoggingInitialized = true;
        InitializeLogging((dtmMANAGERWrapper._CDTMBase*)dtm);
    }

    internal static void SetLanguageOf(CDTMBase* dtm, string languageId)
    {
        DtmState(dtm).LanguageId = languageId;
        _bstr_t* b = NewBstr(languageId);
        try { SetDtmLanguage((dtmMANAGERWrapper._CDTMBase*)dtm, b); } finally { FreeBstr(b); }
    }

    internal static bool AnyItemDirty(CDTMBase* dtm)
    {
        foreach (var item in DtmState(dtm).Persistence.Items)
            if (GetIsDirty((dtmMANAGERWrapper.CWrappedIdmPersistence*)item)) return true;
        return DtmState(dtm).Dirty;
    }

    internal static void Publish(CDTMBase* dtm, bool sendSaveRequest)
    {
        var st = DtmState(dtm);
        st.Persistence.Cache = BuildDataSet(dtm, false);
        st.Dirty = false;
        if (sendSaveRequest && st.Container != null) st.Container.OnFunctionChanged(st.SystemTag);
    }

    /// <summary>The data set: the device type and each registered item's XML, in registration order.</summary>
    internal static string BuildDataSet(CDTMBase* dtm, bool clearDirty)
    {
        var st = DtmState(dtm);
        var sb = new StringBuilder();
        using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
        {
            w.WriteStartElement("DtmDataSet");
            w.WriteAttributeString("deviceType", st.DeviceType ?? string.Empty);
            int index = 0;
            foreach (var item in st.Persistence.Items)
            {
                var wrapped = (dtmMANAGERWrapper.CWrappedIdmPersistence*)item;
                var managed = (dtmMANAGERWrapper.IdmPersistence)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)wrapped + 4))).Target;
                w.WriteStartElement("Item");
                w.WriteAttributeString("index", (index++).ToString());
                w.WriteString(managed.WriteToXML() ?? string.Empty);
                w.WriteEndElement();
                if (clearDirty) ClearDirtyFlag(wrapped);
            }
            w.WriteEndElement();
        }
        if (clearDirty) st.Dirty = false;
        return sb.ToString();
    }

    internal static void ApplyLoadedData(CDTMBase* dtm, string xml)
    {
        var st = DtmState(dtm);
        st.Loaded = xml;
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        st.DeviceType = doc.DocumentElement.GetAttribute("deviceType");
        if (st.Initialized) ReadItems(dtm, xml);
    }

    private static void ReadItems(CDTMBase* dtm, string xml)
    {
        var st = DtmState(dtm);
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        var nodes = doc.DocumentElement.SelectNodes("Item");
        for (int i = 0; i < nodes.Count && i < st.Persistence.Items.Count; i++)
        {
            _bstr_t* b = NewBstr(nodes[i].InnerText);
            try { ReadFromXml((dtmMANAGERWrapper.CWrappedIdmPersistence*)st.Persistence.Items[i], b); } finally { FreeBstr(b); }
        }
        st.Loaded = null;
    }

    internal static string ReadStream(IStream* stream)
    {
        var s = Marshal.GetObjectForIUnknown((IntPtr)stream) as System.Runtime.InteropServices.UCOMIStream;
        if (s == null) return null;
        var bytes = new List<byte>();
        var buffer = new byte[4096];
        IntPtr read = Marshal.AllocHGlobal(4);
        try
        {
            while (true)
            {
                Marshal.WriteInt32(read, 0);
                s.Read(buffer, buffer.Length, read);
                int n = Marshal.ReadInt32(read);
                if (n <= 0) break;
                for (int i = 0; i < n; i++) bytes.Add(buffer[i]);
                if (n < buffer.Length) break;
            }
        }
        finally { Marshal.FreeHGlobal(read); }
        return Encoding.UTF8.GetString(bytes.ToArray());
    }

    internal static bool WriteStream(IStream* stream, string xml)
    {
        var s = Marshal.GetObjectForIUnknown((IntPtr)stream) as System.Runtime.InteropServices.UCOMIStream;
        if (s == null) return false;
        byte[] bytes = Encoding.UTF8.GetBytes(xml);
        s.Write(bytes, bytes.Length, IntPtr.Zero);
        return true;
    }

    // ---- state machine and state tracker --------------------------------------------------------
    private static StateMachineState Machine(CDTMStateMachine* p) { return (StateMachineState)NativeState(p); }
    internal static CStateTracker* StateMachineGetStateTracker(CDTMStateMachine* p) { return (CStateTracker*)p; }
    internal static bool StateMachineVerifyCondition(CDTMStateMachine* p, CDTMStateMachine.DTMCondition condition)
    {
        int state = Machine(p).State;
        // Destroyed (9) and Zombie (11) accept nothing; SetCommunication needs a configured DTM.
        if (state == 9 || state == 11) return false;
        if ((int)condition == 6) return state == 5 || StateMachineIsCommunicationSetOrHigher((CDTMStateMachine.DTMState)state);
        return true;
    }
    internal static CDTMStateMachine.DTMState StateMachineGetState(CDTMStateMachine* p) { return (CDTMStateMachine.DTMState)Machine(p).State; }
    internal static bool StateMachineIsCommunicationSetOrHigher(CDTMStateMachine.DTMState s)
    {
        int v = (int)s;
        return v == 10 || v == 8 || v == 7 || v == 6;
    }
    internal static bool StateMachineIsCommunicationSetOrHigher(CDTMStateMachine* p) { return StateMachineIsCommunicationSetOrHigher(StateMachineGetState(p)); }

    internal static uint StateTrackerAddTrigger(CStateTracker* tracker, CDTMStateMachine.DTMState to, IStateObserver* observer) { return AddTrigger(tracker, -1, (int)to, observer); }
    internal static uint StateTrackerAddTrigger(CStateTracker* tracker, CDTMStateMachine.DTMState from, CDTMStateMachine.DTMState to, IStateObserver* observer) { return AddTrigger(tracker, (int)from, (int)to, observer); }
    private static uint AddTrigger(CStateTracker* tracker, int from, int to, IStateObserver* observer)
    {
        var m = Machine((CDTMStateMachine*)tracker);
        uint cookie = m.NextCookie++;
        m.Triggers.Add(new StateMachineState.Trigger { Cookie = cookie, From = from, To = to, Observer = (IntPtr)observer });
        return cookie;
    }
    internal static void StateTrackerRemoveTrigger(CStateTracker* tracker, uint cookie) { Machine((CDTMStateMachine*)tracker).Triggers.RemoveAll(t => t.Cookie == cookie); }
    internal static void StateTrackerClear(CStateTracker* tracker) { Machine((CDTMStateMachine*)tracker).Triggers.Clear(); }

    // ---- functions --------------------------------------------------------------------------
    private static ToolkitFunction Function(CFunctionBase* p) { return (ToolkitFunction)NativeState(p); }
    internal static void FunctionSetEnabled(CFunctionBase* p, bool enabled) { Function(p).Enabled = enabled; }
    internal static void FunctionSetChecked(CFunctionBase* p, bool isChecked) { Function(p).Checked = isChecked; }
    internal static void FunctionSetVisible(CFunctionBase* p, bool visible) { Function(p).Visible = visible; }

    // ---- persistence manager ---------------------------------------------------------------------
    private static PersistenceState Persistence(CPersistenceManager* p) { return (PersistenceState)NativeState(p); }
    internal static dtmMANAGERWrapper.CWrappedIdmPersistence* WrappedIdmPersistenceConstruct(dtmMANAGERWrapper.CWrappedIdmPersistence* p, dtmMANAGERWrapper.IdmPersistence item)
    {
        *(long*)((byte*)p + 4) = GCHandle.ToIntPtr(GCHandle.Alloc(item)).ToInt64();
        return p;
    }
    internal static void PersistenceManagerRegisterPersistentItem(CPersistenceManager* p, IPersistence* item) { if (item != null) Persistence(p).Items.Add((IntPtr)item); }
    internal static bool PersistenceManagerHasLock(CPersistenceManager* p) { return Persistence(p).Lock || Persistence(p).ExternalLock; }
    internal static int PersistenceManagerGetStorageState(CPersistenceManager* p) { return Persistence(p).Transient ? 1 : (PersistenceManagerHasLock(p) ? 2 : 0); }
    internal static bool PersistenceManagerLockDataSet(CPersistenceManager* p) { Persistence(p).Lock = true; return true; }
    internal static void PersistenceManagerUnlockDataSet(CPersistenceManager* p) { Persistence(p).Lock = false; }
    internal static void PersistenceManagerSetExternalLock(CPersistenceManager* p, bool locked) { Persistence(p).ExternalLock = locked; }
    internal static uint PersistenceManagerGetPersistSizeInBytes(CPersistenceManager* p) { return (uint)Encoding.UTF8.GetByteCount(Persistence(p).Cache ?? string.Empty); }
    internal static void PersistenceManagerForceTransient(CPersistenceManager* p) { Persistence(p).Transient = true; }
    internal static void PersistenceManagerPublish(CPersistenceManager* p, bool sendSaveRequest, bool force)
    {
        var owner = PersistenceOwner(p);
        if (owner != null) Publish(owner, sendSaveRequest);
    }
    internal static void PersistenceManagerCopyDataSetToCache(CPersistenceManager* p)
    {
        var owner = PersistenceOwner(p);
        if (owner != null) Persistence(p).Cache = BuildDataSet(owner, false);
    }
    internal static void PersistenceManagerSetCacheSize(CPersistenceManager* p, uint size) { Persistence(p).CacheSize = size; }
    private static CDTMBase* PersistenceOwner(CPersistenceManager* p)
    {
        var st = Persistence(p);
        foreach (var dtm in DtmToolkitState.All) if (dtm.Persistence == st) return (CDTMBase*)dtm.NativeBlock;
        return null;
    }

    // ---- request items, response buffers, communication provider ---------------------------------
    private static RequestItemState Item(RequestItem* p) { return (RequestItemState)NativeState(p); }
    internal static RequestItem* RequestItemConstruct(RequestItem* p) { SetState(p, new RequestItemState()); return p; }
    internal static bool RequestItemIsKeepAlive(RequestItem* p) { return Item(p).KeepAlive; }
    internal static void RequestItemClear(RequestItem* p) { var i = Item(p); i.Response = null; i.Request = null; i.InvokeId = null; i.Valid = false; }
    internal static void RequestItemResetFlags(RequestItem* p) { var i = Item(p); i.KeepAlive = false; i.Terminated = false; }
    internal static int RequestItemGetRequestType(RequestItem* p) { return Item(p).Type; }
    internal static bool RequestItemIsTerminated(RequestItem* p) { return Item(p).Terminated; }
    internal static bool RequestItemIsValid(RequestItem* p) { return Item(p).Valid; }
    internal static void RequestItemTerminate(RequestItem* p) { Item(p).Terminated = true; }
    internal static void RequestItemSetRequestType(RequestItem* p, RequestItem.RequestType type) { Item(p).Type = (int)type; }
    internal static bool RequestItemIsMatch(RequestItem* p, RequestItem* criteria)
    {
        var a = Item(p); var b = Item(criteria);
        return (b.InvokeId == null || b.InvokeId == a.InvokeId) && (b.Type == 3 || b.Type == a.Type);
    }
    internal static RequestItemState RequestState(RequestItem* p) { return Item(p); }

    private static ResponseBufferState RespBuffer(CResponseBuffer* p) { return (ResponseBufferState)NativeState(p); }
    internal static CResponseBuffer* ResponseBufferConstruct(CResponseBuffer* p) { SetState(p, new ResponseBufferState()); return p; }
    internal static bool ResponseBufferAddItem(CResponseBuffer* p, RequestItem* item) { if (!RespBuffer(p).Enabled) return false; RespBuffer(p).Items.Add(Item(item)); return true; }
    internal static uint ResponseBufferGetCount(CResponseBuffer* p) { return (uint)RespBuffer(p).Items.Count; }
    internal static void ResponseBufferFlush(CResponseBuffer* p) { RespBuffer(p).Items.Clear(); }
    internal static void ResponseBufferEnable(CResponseBuffer* p, bool enable) { RespBuffer(p).Enabled = enable; }
    internal static void ResponseBufferDispatchMessagesOnWait(CResponseBuffer* p, bool dispatch) { RespBuffer(p).Dispatch = dispatch; }
    internal static int ResponseBufferWaitOnResponse(CResponseBuffer* p, RequestItem* item, uint timeout)
    {
        var buffer = RespBuffer(p);
        var into = Item(item);
        DateTime end = timeout == uint.MaxValue ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(timeout);
        while (true)
        {
            lock (buffer.Items)
            {
                var found = buffer.Items.Find(r => r.Valid && (into.InvokeId == null || r.InvokeId == into.InvokeId));
                if (found != null)
                {
                    buffer.Items.Remove(found);
                    into.InvokeId = found.InvokeId; into.Response = found.Response; into.Valid = true; into.Type = found.Type;
                    // The event stays signalled while a further response of the invokeId is in the buffer.
                    EventWaitHandle signal;
                    if (buffer.Items.Exists(r => r.InvokeId == found.InvokeId) && buffer.Signals.TryGetValue(found.InvokeId, out signal)) signal.Set();
                    return 3;
                }
            }
            if (DateTime.UtcNow >= end) return 0;
            if (buffer.Dispatch && Thread.CurrentThread.GetApartmentState() == ApartmentState.STA) System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(10);
        }
    }
    internal static void ResponseBufferClearSignalOnResponse(CResponseBuffer* p) { var b = RespBuffer(p); lock (b.Items) { b.Signals.Clear(); b.Closed = true; } }
    internal static void SignalOnResponse(CResponseBuffer* p, string invokeId, EventWaitHandle signal) { var b = RespBuffer(p); lock (b.Items) { b.Signals[invokeId] = signal; b.Closed = false; } }
    /// <summary>A response buffer of the provider: the responses of the invokeIds it is signalled for are queued into it.</summary>
    internal static CResponseBuffer* ProviderResponseBuffer(CCommunicationProvider* p)
    {
        var s = Provider(p);
        var buffer = new ResponseBufferState();
        lock (s.Subscribers) { s.Subscribers.RemoveAll(b => b.Closed); s.Subscribers.Add(buffer); }
        return (CResponseBuffer*)NewNative(buffer);
    }

    internal static ProviderState Provider(CCommunicationProvider* p) { return (ProviderState)NativeState(p); }
    internal static bool CommunicationProviderIsInitialized(CCommunicationProvider* p) { var s = Provider(p); return s.Dtm != null && s.Communication != null; }
    internal static void* CommunicationProviderGetOwnershipHandle(CCommunicationProvider* p) { return p; }
    internal static void CommunicationProviderForceAbort(CCommunicationProvider* p) { Provider(p).OnAbort(Provider(p).CommunicationReference); }
    internal static void CommunicationProviderInformJobHandlerOnAbort(CCommunicationProvider* p, IJobHandlerBase* jobHandler) { }
    internal static uint CommunicationProviderGetActiveRequestCount(CCommunicationProvider* p) { lock (Provider(p).Requests) return (uint)Provider(p).Requests.Count; }
    internal static void CommunicationProviderTerminate(CCommunicationProvider* p) { var s = Provider(p); s.Connected = false; lock (s.Requests) { foreach (var r in s.Requests.Values) r.Terminated = true; } }
    internal static void brp(CCommunicationProvider* p) { }

    // ---- UI manager -----------------------------------------------------------------------------
    private static UiState Ui(CUIManager* p) { return (UiState)NativeState(p); }
    internal static void UIManagerInitialize(CUIManager* p, IContainerServices* services, IDTMNotification* notification) { }
    internal static void UIManagerTerminate(CUIManager* p) { UIManagerCloseAll(p); }
    internal static bool UIManagerOpenActiveX(CUIManager* p, IFunction* function)
    {
        var dtm = Ui(p).Dtm;
        var f = Function((CFunctionBase*)function);
        string call = dtmMANAGERWrapper.CdmFunctionManager.FunctionCallXml(f);
        return dtm.Container != null && dtm.Container.OpenActiveXRequest(dtm.SystemTag, call);
    }
    internal static void UIManagerCloseAll(CUIManager* p)
    {
        var dtm = Ui(p).Dtm;
        foreach (var invokeId in new List<string>(dtm.Views.Keys))
            if (dtm.Container != null) dtm.Container.CloseActiveXRequest(dtm.SystemTag, invokeId);
    }
    internal static bool UIManagerHasOpenViews(CUIManager* p) { return Ui(p).Dtm.Views.Count > 0; }
    internal static void UIManagerSuspend(CUIManager* p, bool waitAndDispatch) { Ui(p).Suspended = true; }
    internal static void UIManagerResume(CUIManager* p) { Ui(p).Suspended = false; }
    internal static UiState UiOf(CUIManager* p) { return Ui(p); }

    // ---- user info, device type ---------------------------------------------------------------------
    private static DtmToolkitState UserDtm(CUserInfo* p) { return (DtmToolkitState)NativeState(p); }
    internal static UserLevel UserInfoGetUserLevel(CUserInfo* p)
    {
        string level = UserDtm(p).UserLevel ?? string.Empty;
        if (level.IndexOf("Administrator", StringComparison.OrdinalIgnoreCase) >= 0) return UserLevel.Administrator;
        if (level.IndexOf("Maintenance", StringComparison.OrdinalIgnoreCase) >= 0 || level.IndexOf("Planning", StringComparison.OrdinalIgnoreCase) >= 0) return UserLevel.Maintenance;
        if (level.IndexOf("Operator", StringComparison.OrdinalIgnoreCase) >= 0) return UserLevel.Operator;
        return UserLevel.Maintenance;
    }
    internal static bool UserInfoIsAdministrator(CUserInfo* p) { return UserInfoGetUserLevel(p) == UserLevel.Administrator; }
    internal static bool UserInfoIsOemService(CUserInfo* p) { return UserDtm(p).OemService; }

    internal static DeviceTypeState DeviceTypeOf(CDeviceType* p) { return (DeviceTypeState)NativeState(p); }
    internal static CDeviceType* DeviceTypeConstruct(CDeviceType* p) { SetState(p, new DeviceTypeState()); return p; }
    internal static void DeviceTypeClear(CDeviceType* p) { var d = DeviceTypeOf(p); d.Xml = null; d.BusCategories.Clear(); d.DataSetFormats.Clear(); d.DeviceTypeId = string.Empty; }

    // ---- proxies, bus addresses, device lists (a device list comes from the frame's SetChildrenAddresses:
    //      each device block's state is its system tag, its addresses are kept beside it) ---------
    internal static readonly Dictionary<IntPtr, List<string>> DeviceAddresses = new Dictionary<IntPtr, List<string>>();
    internal static void DtmProxyGetBusInformation(CDTMProxy* p, CBusInformation* info) { }
    internal static void DtmProxySetBusInformation(CDTMProxy* p, CBusInformation* info) { }
    internal static void DtmProxyGetParameterDocument(CDTMProxy* p, CDTMParameterDocument* doc) { }
    internal static void DtmProxySetParameterDocument(CDTMProxy* p, CDTMParameterDocument* doc) { }
    internal static void DtmProxyReleaseDtm(CDTMProxy* p) { }
    internal static CBusAddressList* BusAddressListConstruct(CBusAddressList* p) { SetState(p, new List<string>()); return p; }
    internal static uint BusAddressListGetCount(CBusAddressList* p) { var l = NativeState(p) as List<string>; return l == null ? 0u : (uint)l.Count; }
    internal static void DtmDeviceGetBusAddressList(CDtmDevice* p, CBusAddressList* list) { List<string> a; if (DeviceAddresses.TryGetValue((IntPtr)p, out a)) ((List<string>)NativeState(list)).AddRange(a); }
    internal static int DtmDeviceListGetCount(CDtmDeviceList* p) { var l = NativeState(p) as List<IntPtr>; return l == null ? 0 : l.Count; }
    internal static CDtmDevice* DtmDeviceListGetDeviceByIndex(CDtmDeviceList* p, uint index) { var l = NativeState(p) as List<IntPtr>; return l == null || index >= l.Count ? null : (CDtmDevice*)l[(int)index]; }

    internal static void CopyWideString(std.NativeCopyAdapter* target, std.NativeCopyAdapter* source) { *(int*)target = *(int*)source; }
}

internal unsafe partial class Module1
{
    internal static void RemoveBufferedItems(CResponseBuffer* p, string invokeId)
    {
        var buffer = (dtmMANAGER.ResponseBufferState)NativeState(p);
        lock (buffer.Items) buffer.Items.RemoveAll(r => r.InvokeId == invokeId);
    }
}
