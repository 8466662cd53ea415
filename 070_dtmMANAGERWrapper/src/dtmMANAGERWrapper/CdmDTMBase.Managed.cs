/*
 * Connects a native toolkit block to its managed DTM object and exposes the DTM's status,
 * notification, container, channel and frame-facing entry points. The constructor allocates the
 * native block together with a per-instance DtmToolkitState, writes a GCHandle to this object into
 * the block and registers the state in a global list. Initialize must then bind the frame's
 * coclass before the entry points run. Most mutable DTM state (tag, container, state flags, views,
 * channels) lives in that shared DtmToolkitState, which the Toolkit property fetches through the
 * native block. Most `_Xxx` entry points first make this DTM's state current, check the state
 * machine where needed, and then delegate to the DTM's Callback_ hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jigfdt.Fdt100;

namespace dtmMANAGERWrapper
{
    /// <summary>
    /// The managed half of CdmDTMBase: creation of the native toolkit object, the status, container,
    /// channel and notification services the DTMs call, and the `_Xxx` entry points that each
    /// CdmDTMCore coclass forwards the frame's calls to.
    /// </summary>
    public abstract partial class CdmDTMBase
    {
        /// <summary>
        /// The order of steps matters here. The handle must exist before its value can be written
        /// into the native block. The state's NativeBlock is only known once NewNative has
        /// returned, so it is filled in afterwards.
        /// </summary>
        protected unsafe CdmDTMBase()
        {
            // A Normal handle keeps this object alive and reachable from native code until
            // DisposeManaged frees it.
            m_gcHandle = GCHandle.Alloc(this, GCHandleType.Normal);
            var state = new dtmMANAGER.DtmToolkitState { Wrapper = this };
            m_pDTMBase = (CDTMBase*)Module1.NewNative(state);
            state.NativeBlock = m_pDTMBase;
            // The wrapper's thunks (InitializeDtm, SetDtmLanguage, ...) find this object here.
            *(int*)((byte*)m_pDTMBase + 36) = (int)GCHandle.ToIntPtr(m_gcHandle);
            // The global list is locked because other instances may be constructed on other
            // threads. Current then refers to this newest instance until another construction,
            // Initialize or Enter changes it.
            lock (dtmMANAGER.DtmToolkitState.All) dtmMANAGER.DtmToolkitState.All.Add(state);
            dtmMANAGER.DtmToolkitState.Current = state;
        }

        /// <summary>
        /// This is the DTM assembly's module, set by Initialize. While it is null, GetDTMInfomation
        /// and RegisteredInformationFile fall back to the coclass's own assembly.
        /// </summary>
        private System.Reflection.Module m_module;

        /// <summary>
        /// The state is looked up through the native block on every access rather than cached in a
        /// field.
        /// </summary>
        private unsafe dtmMANAGER.DtmToolkitState Toolkit
        {
            get { return Module1.DtmState(m_pDTMBase); }
        }

        /// <summary>Binds the DTM to the coclass that the frame holds; views receive the coclass as IDtm.</summary>
        public void Initialize(System.Reflection.Module module, object coClass)
        {
            m_module = module;
            Toolkit.CoClass = coClass;
            // Makes this DTM current, so calls that follow resolve DtmToolkitState.Current to this
            // instance.
            dtmMANAGER.DtmToolkitState.Current = Toolkit;
            unsafe { Module1.InitializeLoggingOnce(m_pDTMBase); }
        }

        protected virtual void DisposeManaged()
        {
            // The IsAllocated guard lets DisposeManaged run more than once, since freeing an
            // already freed GCHandle throws.
            if (m_gcHandle.IsAllocated) m_gcHandle.Free();
        }

        protected virtual void ReleaseUnmanaged()
        {
        }

        // IdmDTMStatus
        public virtual unsafe void SetState(CdmDTMStateMachine.DTMState eNewState, bool bForce, string oCommunicationError)
        {
            // Only the new state, as its integer value, and the error text reach the native state
            // machine; bForce is not used here.
            Module1.StateMachineSetState(m_pDTMBase, (int)eNewState, oCommunicationError);
        }
        public void SetDataSetState(dmLibConst.DataSetState eNewState) { Toolkit.DataSetState = (int)eNewState; }
        public void SetIsCommunicating(dmLibConst.CommunicatingStatus eCommunicatingStatus) { Toolkit.Communicating = (int)eCommunicatingStatus; }
        public void SetIsCommunicating(bool bIsCommunicating)
        {
            // True maps to CommunicatingActive and false to NotCommunicating. Any other
            // CommunicatingStatus value can only be set through the enum overload.
            SetIsCommunicating(bIsCommunicating ? dmLibConst.CommunicatingStatus.CommunicatingActive : dmLibConst.CommunicatingStatus.NotCommunicating);
        }
        public CdmDTMStateMachine.DTMState GetState() { return (CdmDTMStateMachine.DTMState)Toolkit.State; }
        public dmLibConst.DataSetState GetDataSetState() { return (dmLibConst.DataSetState)Toolkit.DataSetState; }
        public void VerifyCondition(CFdtVersionExtenderBase.DTMOutgoingCondition eCondition) { }
        public void VerifyCondition(CdmDTMStateMachine.DTMCondition eCondition)
        {
            // When the state machine rejects the condition, the call fails with a COMException
            // carrying the HRESULT below, so the frame sees a failed call rather than a false
            // result. The message names the current state, e.g. "Call not allowed in state
            // Running".
            if (!GetStateMachine().VerifyCondition(eCondition))
            {
                throw new COMException("Call not allowed in state " + GetState(), unchecked((int)0x8000FFFF));
            }
        }
        public bool IsBusy() { return Toolkit.Busy; }
        public void SetBusy(bool bBusy) { Toolkit.Busy = bBusy; }
        public string GetTag() { return Toolkit.Tag; }
        public string GetSystemTag() { return Toolkit.SystemTag; }
        public string GetVersionInfo() { return Callback_GetVersionInfo(); }
        public bool CanOpenPrivateDialog() { return Toolkit.PrivateDialogAllowed; }
        public void CanOpenPrivateDialog(bool bAllowed) { Toolkit.PrivateDialogAllowed = bAllowed; }
        /// <summary>
        /// The reported FDT version is fixed and does not depend on the frame.
        /// </summary>
        public dmLibConst.FdtVersion GetFdtVersion() { return dmLibConst.FdtVersion.FDT_1_2_1; }
        public virtual string GetSystemGuiLabel() { return Toolkit.SystemGuiLabel; }
        public virtual void SetSystemGuiLabel(string oSystemGuiLabel) { Toolkit.SystemGuiLabel = oSystemGuiLabel; }
        public void SetIsModifiedInDevice(bool bIsModifiedInDevice) { Toolkit.ModifiedInDevice = bIsModifiedInDevice; }
        public bool GetIsModifiedInDevice() { return Toolkit.ModifiedInDevice; }
        public string GetCurrentLanguageID() { return Toolkit.LanguageId; }

        // IdmDTMNotification: the toolkit hands these on to the frame's container where the frame offers it.
        public void SignalParameterChanged() { Toolkit.Dirty = true; }
        public bool SignalSaveRequest() { return true; }
        /// <summary>
        /// Notifications that need the frame are dropped while no container has been supplied
        /// through _Environment.
        /// </summary>
        public void SignalFunctionChanged() { if (Toolkit.Container != null) Toolkit.Container.OnFunctionChanged(GetSystemTag()); }
        public void SignalFunctionFinished(string oInvokeId, bool bResult) { }
        /// <summary>
        /// Closing an application removes its view registration but passes unlockDataSet as false,
        /// so any data set lock is left as it is.
        /// </summary>
        public void SignalApplicationClosed(string oInvokeId) { _UnregisterActiveXControl(oInvokeId, false); }
        public void SignalPreparedToRelease() { }
        /// <summary>
        /// The response is only forwarded when the container also implements IDtmScanEvents.
        /// </summary>
        public void SignalScanResponse(string oInvokeId, string oResult) { var e = Toolkit.Container as IDtmScanEvents; if (e != null) e.OnScanResponse(oInvokeId, oResult); }
        /// <summary>
        /// Errors accumulate in the toolkit state; nothing in this class removes them.
        /// </summary>
        public void SignalError(string oMessage) { Toolkit.Errors.Add(oMessage); }
        public void SignalOnlineStateChanged(bool bOnlineState) { SetIsCommunicating(bOnlineState); }
        /// <summary>
        /// _ReleaseCommunication polls this flag while it waits.
        /// </summary>
        public void SignalPreparedToReleaseCommunication() { Toolkit.PreparedToReleaseCommunication = true; }
        public void SignalProgress(string oTitle, short nPercent, bool bIsVisible) { }
        public void SignalUploadFinished(string oInvokeId, bool bSuccess) { }
        public void SignalDownloadFinished(string oInvokeId, bool bSuccess) { }
        public void SignalPrint(int nFunctionId, bool bVerify) { }
        public bool SignalAuditTrailTransaction(bool bStart) { return false; }
        public void SignalAuditTrailEvent(string oEventXml) { }
        public void SignalSingleDeviceDataItemListResponse(string invokeId, string responseFrame) { }
        public void SignalSingleDeviceDataWriteResponse(string invokeId, string responseFrame) { }
        public void SignalSingleDeviceDataReadResponse(string invokeId, string responseFrame) { }

        // IdmContainerServices
        public bool OpenActiveXRequest(string oFunctionCall) { return Toolkit.Container != null && Toolkit.Container.OpenActiveXRequest(GetSystemTag(), oFunctionCall); }
        /// <summary>
        /// The sendAsynchonously argument is not passed on to the container.
        /// </summary>
        public virtual bool CloseActiveXRequest(string oInvokeId, bool sendAsynchonously) { return Toolkit.Container != null && Toolkit.Container.CloseActiveXRequest(GetSystemTag(), oInvokeId); }
        public bool OpenActiveXDialogRequest(string systemTag, string oFunctionCall) { return Toolkit.Container != null && Toolkit.Container.OpenActiveXRequest(systemTag, oFunctionCall); }
        /// <summary>
        /// The assignment's value is what gets returned. With no container the lock is granted
        /// locally (true); otherwise the container's answer is both stored and returned.
        /// </summary>
        public bool LockDataSet() { return Toolkit.DataSetLocked = Toolkit.Container == null || Toolkit.Container.LockDataSet(GetSystemTag()); }
        /// <summary>
        /// The local flag is cleared before the container is asked, so it reads unlocked even when
        /// the container refuses.
        /// </summary>
        public bool UnlockDataSet() { Toolkit.DataSetLocked = false; return Toolkit.Container == null || Toolkit.Container.UnlockDataSet(GetSystemTag()); }
        /// <summary>
        /// Returns null in two cases: the container lacks IFdtTopology, or the object it returns is
        /// not an IDtm.
        /// </summary>
        public IDtm GetDTMForSystemTag(string oSystemTag) { var t = Toolkit.Container as IFdtTopology; return t == null ? null : t.GetDtmForSystemTag(oSystemTag) as IDtm; }
        public bool ReleaseDTMForSystemTag(string oSystemTag) { var t = Toolkit.Container as IFdtTopology; return t != null && t.ReleaseDtmForSystemTag(oSystemTag); }
        public bool IsProtocolRequired(string oSystemTag, string oProtocolId) { return false; }
        public void GetLinkedDTMs(string oParentSystemTag, string oChannelPath, List<string> oChildSystemTags) { }
        /// <summary>
        /// Without a container, the user's answer is an empty string.
        /// </summary>
        public string UserDialog(string oUserMessage) { return Toolkit.Container == null ? string.Empty : Toolkit.Container.UserDialog(GetSystemTag(), oUserMessage); }
        public IFdtContainer GetIFdtContainer() { return Toolkit.Container; }
        public IFdtBulkData GetIFdtBulkData() { return Toolkit.Container as IFdtBulkData; }
        /// <summary>
        /// Appends to the caller's list; an unknown channel name leaves the list unchanged.
        /// </summary>
        public void GetChildren(string channelName, List<string> oChildSystemTags) { List<string> c; if (Toolkit.Children.TryGetValue(channelName, out c)) oChildSystemTags.AddRange(c); }
        public void DeleteChild(string channelName, string childSystemTag) { }
        public string CreateChild(string channelName, string deviceType) { return string.Empty; }

        // IdmFdtInterfaceAccess: the native COM pointers are not handed out here.
        public unsafe CommunicationPtr* GetCommunicationPointer(CommunicationPtr* p0) { return p0; }
        public unsafe ContainerPtr* GetContainer(ContainerPtr* p0) { return p0; }
        public unsafe EventSinkPtr* GetEventInterface(EventSinkPtr* p0) { return p0; }
        public unsafe EventSink2Ptr* GetEventInterface2(EventSink2Ptr* p0) { return p0; }
        public unsafe ScanEventSinkPtr* GetScanEventInterface(ScanEventSinkPtr* p0) { return p0; }
        public unsafe AuditTrailEventSinkPtr* GetAuditTrailEventsInterface(AuditTrailEventSinkPtr* p0) { return p0; }

        // IdmChannelAdministration
        public void AddChannel(string oChannelId, IFdtChannel oPtrChannel) { Toolkit.Channels.Add(new KeyValuePair<string, IFdtChannel>(oChannelId, oPtrChannel)); }
        /// <summary>
        /// nChannelMode is not used. The new channel is also not added to Toolkit.Channels; only
        /// AddChannel adds to that list.
        /// </summary>
        public IFdtChannel CreateChannel(dmLibConst.ChannelMode nChannelMode, CdmDTMBase poDTMBase, IdmJobHandlerBase poJobHandler, IdmChannelCallbackBase poChannelCallback, object poChannelAttachment)
        {
            return new dtmMANAGER.ToolkitChannel(poDTMBase, poJobHandler, poChannelCallback, poChannelAttachment);
        }
        /// <summary>
        /// A new collection object is built over the toolkit's channel list on every call.
        /// </summary>
        public IFdtChannelCollection GetChannelCollection() { return new dtmMANAGER.ToolkitChannelCollection(Toolkit.Channels); }
        public void ClearChannelCollection() { Toolkit.Channels.Clear(); }
        /// <summary>
        /// This is the overridable hook used by _GetChannels; by default it returns the same as
        /// GetChannelCollection.
        /// </summary>
        public virtual IFdtChannelCollection OnCreateChannelCollection() { return GetChannelCollection(); }

        // IdmDecoupledMessages, IdmDTMDocumentation, IdmDTMBaseCallback
        public virtual void OnMessage(uint msg, IntPtr wparam, IntPtr lparam) { }
        public virtual void OnShutdown() { }
        public virtual string GetDocumentation(string functionCall) { return string.Empty; }
        public virtual unsafe void Callback_AdjustFunctions(NullableHandle* oPtrFunctions, OperationPhase eOperationPhase) { }
    
        // ---- the entry points each CdmDTMCore coclass forwards the frame's calls to -------------
        private unsafe void Enter() { dtmMANAGER.DtmToolkitState.Current = Toolkit; }

        /// <summary>
        /// Enter comes first so that anything reached during the call resolves
        /// DtmToolkitState.Current to this DTM. A DTM in ExistingCreated is initialised with the
        /// device type it already holds and moves straight to Running. Any other permitted state
        /// moves to NewEnabled and waits for _InitNew.
        /// </summary>
        public virtual unsafe bool _Environment(string systemTag, IFdtContainer container)
        {
            Enter();
            VerifyCondition(CdmDTMStateMachine.DTMCondition.IDtm_Environment);
            // A null system tag is stored as an empty string, so later Escape and container calls
            // always receive a string.
            Toolkit.SystemTag = systemTag ?? string.Empty;
            Toolkit.Container = container;
            if (GetState() == CdmDTMStateMachine.DTMState.ExistingCreated)
            {
                Module1.DeviceTypeOf(m_pDTMBase->GetDeviceType()).SelectFrom(GetDTMInfomation(), Toolkit.DeviceType);
                // If native initialisation fails, the method returns false and the state stays as
                // it was.
                if (!Module1.InitializeDtmWithDeviceType(m_pDTMBase, Toolkit.DeviceType)) return false;
                SetState(CdmDTMStateMachine.DTMState.Running);
            }
            else
            {
                SetState(CdmDTMStateMachine.DTMState.NewEnabled);
            }
            return true;
        }

        public virtual bool _Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            // Frame info is stored before the condition check inside _Environment, so it is kept
            // even if that check throws.
            Toolkit.FrameInfo = frameInfo ?? string.Empty;
            return _Environment(systemTag, container);
        }

        public virtual unsafe bool _InitNew(string deviceType)
        {
            Enter();
            VerifyCondition(CdmDTMStateMachine.DTMCondition.IDtm_InitNew);
            // Uses the same device-type initialisation as the ExistingCreated path of
            // _Environment, but with the device type the frame passes. On success the DTM is
            // marked dirty and moves to Running.
            Module1.DeviceTypeOf(m_pDTMBase->GetDeviceType()).SelectFrom(GetDTMInfomation(), deviceType);
            if (!Module1.InitializeDtmWithDeviceType(m_pDTMBase, deviceType)) return false;
            Toolkit.Dirty = true;
            SetState(CdmDTMStateMachine.DTMState.Running);
            return true;
        }

        public virtual bool _Config(string userInfo)
        {
            Enter();
            VerifyCondition(CdmDTMStateMachine.DTMCondition.IDtm_Config);
            Toolkit.UserLevel = userInfo ?? string.Empty;
            // OEM service is switched on by a case-insensitive "OEM" anywhere in the user info,
            // e.g. text containing "Oem" also turns it on.
            Toolkit.OemService = Toolkit.UserLevel.IndexOf("OEM", StringComparison.OrdinalIgnoreCase) >= 0;
            // Only Running advances to Configured; a DTM in any other state keeps it.
            if (GetState() == CdmDTMStateMachine.DTMState.Running) SetState(CdmDTMStateMachine.DTMState.Configured);
            return true;
        }

        public virtual bool _SetCommunication(IFdtCommunication communication)
        {
            Enter();
            VerifyCondition(CdmDTMStateMachine.DTMCondition.IDtm_SetCommunication);
            Toolkit.Communication = communication;
            // The communication is stored first so that Callback_PrepareCommunication can use it.
            // If the callback refuses, the communication is cleared again and the state is left
            // unchanged. Passing null skips the callback and returns the DTM to Configured.
            if (communication != null && !Callback_PrepareCommunication()) { Toolkit.Communication = null; return false; }
            SetState(communication != null ? CdmDTMStateMachine.DTMState.CommunicationSet : CdmDTMStateMachine.DTMState.Configured);
            return true;
        }

        public virtual bool _PrepareToRelease() { Enter(); return Callback_PrepareToRelease(); }

        public virtual bool _PrepareToReleaseCommunication()
        {
            Enter();
            bool asynchronous = false;
            // The flag is reset before the callback, so a signal left over from an earlier release
            // does not count. A DTM that reports asynchronous signals later on its own; a
            // synchronous success is marked prepared here.
            Toolkit.PreparedToReleaseCommunication = false;
            bool result = Callback_PrepareToReleaseCommunication(ref asynchronous);
            if (result && !asynchronous) SignalPreparedToReleaseCommunication();
            return result;
        }

        public virtual bool _ReleaseCommunication()
        {
            Enter();
            // On the UI thread the release waits (pumping messages, as a frame does) until the DTM has signalled it is prepared.
            for (DateTime end = DateTime.UtcNow.AddSeconds(30); !Toolkit.PreparedToReleaseCommunication && DateTime.UtcNow < end
                && System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA; System.Threading.Thread.Sleep(10))
                System.Windows.Forms.Application.DoEvents();
            // This runs after the wait, whether the DTM signalled or the 30-second limit passed;
            // on a thread that is not STA there is no wait at all. Example: an asynchronous DTM
            // that never signals delays this call by about 30 s, polling every 10 ms while pumping
            // messages.
            bool result = Callback_ReleaseCommunication();
            // The communication reference is dropped whatever the callback returned. A DTM at
            // CommunicationSet or higher is then forced back to Configured.
            Toolkit.Communication = null;
            if (CdmDTMStateMachine.IsCommunicationSetOrHigher(GetState())) SetState(CdmDTMStateMachine.DTMState.Configured, true);
            return result;
        }

        public virtual bool _PrepareToDelete() { Enter(); return Callback_PrepareToDelete(); }

        public virtual unsafe bool _SetLanguage(int languageId)
        {
            Enter();
            // The language id is passed as decimal text, e.g. 1033 becomes "1033". The method
            // reports true whatever the native side does with it.
            Module1.SetLanguageOf(m_pDTMBase, languageId.ToString());
            return true;
        }

        public virtual string _GetFunctions(string operationState)
        {
            Enter();
            // operationState is not consulted; the function list depends only on whether
            // communication is set.
            bool online = CdmDTMStateMachine.IsCommunicationSetOrHigher(GetState());
            return GetFunctionManager().GetFunctionsXml(online);
        }

        public virtual bool _InvokeFunctionRequest(string invokeId, string functionCall)
        {
            Enter();
            bool asynchronous = false;
            // The numeric function id is parsed out of the call XML and passed to the callback
            // along with the raw call. The asynchronous flag the callback may set is not read
            // afterwards.
            int id = CdmFunctionManager.ParseFunctionCall(functionCall);
            return Callback_InvokeFunction(id, invokeId, functionCall, ref asynchronous);
        }

        public virtual bool _PrivateDialogEnabled(bool enabled) { CanOpenPrivateDialog(enabled); return true; }

        public virtual string _GetActiveXGuid(string functionCall) { return string.Empty; }

        /// <summary>The ProgId of the user interface registered for the function the call names.</summary>
        public virtual string _GetActiveXProgId(string functionCall)
        {
            Enter();
            var f = GetFunctionManager().Find(CdmFunctionManager.ParseFunctionCall(functionCall));
            // Returns an empty string when no registered function matches the parsed id.
            return f == null ? string.Empty : f.ProgId;
        }

        public virtual void _CloseRequest(string invokeId) { CloseActiveXRequest(invokeId); }
        /// <summary>
        /// Keys are returned unchanged, so no translation happens at this level.
        /// </summary>
        public virtual string _GetNLSString(string key) { return key; }
        /// <summary>
        /// Frame-side locking goes through the persistence manager, not through the container-based
        /// LockDataSet above. The unlock below always reports true.
        /// </summary>
        public virtual bool _LockDataSet() { return GetPersistenceManager().LockDataSet(); }
        public virtual bool _UnlockDataSet() { GetPersistenceManager().UnlockDataSet(); return true; }
        public virtual string _GetVersionInfo() { return Callback_GetVersionInfo(); }
        /// <summary>The DTM's status as the views read it (031 Telnelin.FDT.Xml.DtmInfo): name and state.</summary>
        public virtual string _GetDTMInfo() { return "<DTMInfo name=\"" + System.Security.SecurityElement.Escape(GetSystemTag() ?? string.Empty) + "\" state=\"" + GetState() + "\"/>"; }
        /// <summary>
        /// The callback fills value by reference; value stays null if the callback leaves it unset.
        /// </summary>
        public virtual object _GetItem(string name) { object value = null; Callback_GetItem(name, ref value); return value; }
        public virtual bool _SetItem(string name, object value) { return Callback_SetItem(name, value); }

        /// <summary>Registers a view under its invokeId so that updates and closing reach it.</summary>
        public virtual bool _RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool lockDataSet)
        {
            // Uses indexer assignment, so registering an invokeId again replaces the earlier view
            // instead of throwing.
            Toolkit.Views[invokeId] = new KeyValuePair<string, IDtmActiveXControl>(progId, activeXControl);
            if (lockDataSet) GetPersistenceManager().LockDataSet();
            return true;
        }

        public virtual bool _UnregisterActiveXControl(string invokeId, bool unlockDataSet)
        {
            // Returns false for an unknown invokeId, but the requested unlock still runs.
            bool removed = Toolkit.Views.Remove(invokeId);
            if (unlockDataSet) GetPersistenceManager().UnlockDataSet();
            return removed;
        }

        public virtual string _GetInformation() { return GetDTMInfomation(); }

        public virtual string _GetDeviceIdentificationInformation(string request, string protocolId)
        {
            // A fresh device type object is handed to the callback and disposed once the string is
            // produced; the request argument is not used.
            using (var type = new CdmDeviceType())
            {
                return Callback_GetDeviceIdentificationInformation(type, protocolId);
            }
        }

        public virtual string _GetParameters(string parameterPath)
        {
            // The callback fills the parameter document, and that document's string form becomes
            // the result; parameterPath is not used.
            var doc = GetParameterDocument();
            Callback_GetParameterDocument(doc);
            return doc.ToString();
        }

        public virtual bool _SetParameters(string parameterPath, string parameterDocument)
        {
            var doc = GetParameterDocument();
            // The incoming XML is loaded into the document only for the duration of the callback.
            // Setting it to null afterwards stops the document from keeping it.
            doc.SetDocument(parameterDocument);
            bool changed = Callback_SetParameterDocument(doc);
            doc.SetDocument(null);
            return changed;
        }
        public virtual void _OnChildParameterChanged(string systemTag) { Callback_OnChildParameterChanged(systemTag); }
        public virtual void _OnParameterChanged(string systemTag, string parameter) { }
        public virtual void _OnLockDataSet(string systemTag, string userName) { }
        public virtual bool _OnUnlockDataSet(string systemTag, string userName) { return true; }
        public virtual void _SetBusInformation(int deviceIndex, string busInformation) { }
        public virtual string _GetTag(int deviceIndex) { return GetTag(); }
        public virtual void _Clear() { }
        public virtual string _GetBusInformation(int deviceIndex) { return string.Empty; }
        public virtual void _Refresh(string channelPath, string protocolId) { }
        public virtual string _GetName(int deviceIndex) { return GetSystemTag(); }
        public virtual int _GetCount() { return 0; }
        public virtual IFdtChannelCollection _GetChannels() { return OnCreateChannelCollection(); }
        public virtual void _GetClassID(Guid classId) { }
        public virtual void _GetSizeMax(long size) { }

        /// <summary>
        /// The FDT DTMInformation document of this DTM, built from the coclass (ProgId, Guid),
        /// its assembly version and the device type it was initialised with.
        /// </summary>
        public string GetDTMInfomation()
        {
            // Attributes come from the frame's coclass once Initialize has bound one; before that,
            // they come from this DTM type itself.
            var coClass = Toolkit.CoClass != null ? Toolkit.CoClass.GetType() : GetType();
            var progId = (ProgIdAttribute)Attribute.GetCustomAttribute(coClass, typeof(ProgIdAttribute));
            var guid = (GuidAttribute)Attribute.GetCustomAttribute(coClass, typeof(GuidAttribute));
            var asm = (m_module != null ? m_module.Assembly : coClass.Assembly).GetName();
            // The information the DTM registers (its device types with their bus categories), shipped beside it.
            string registered = RegisteredInformationFile(coClass, progId);
            // If a shipped information file is present it takes precedence, and the generated
            // document below is not built.
            if (System.IO.File.Exists(registered)) return RegisteredInformation(registered);
            // Values are XML-escaped because they are spliced into attribute text, e.g. a ProgId
            // or device type containing "A&B" becomes "A&amp;B".
            string name = System.Security.SecurityElement.Escape(progId != null ? progId.Value : coClass.FullName);
            string deviceType = System.Security.SecurityElement.Escape(Toolkit.DeviceType ?? string.Empty);
            // VersionInformation and DtmDeviceType belong to the FDT data types schema (031 reads them there).
            return "<FDT xmlns=\"x-schema:DTMInformationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmInfo><fdt:VersionInformation name=\"" + name
                + "\" version=\"" + asm.Version + "\"/><DtmDeviceTypes><fdt:DtmDeviceType classId=\"" + (guid != null ? guid.Value : string.Empty)
                + "\"><fdt:VersionInformation name=\"" + deviceType + "\" version=\"" + asm.Version + "\"/></fdt:DtmDeviceType></DtmDeviceTypes></DtmInfo></FDT>";
        }

        /// <summary>
        /// The shipped information, its documents named by full path as an installed DTM names them: a
        /// document file given relative lies in the DTM's folder (the one holding Xml\).
        /// </summary>
        private static string RegisteredInformation(string file)
        {
            string text = System.IO.File.ReadAllText(file);
            var doc = System.Xml.Linq.XDocument.Parse(text);
            // Goes two directory levels up from the file, because the file sits in Xml\. For
            // example, D:\Dtm\Xml\DTMInformation.X.xml gives D:\Dtm.
            string dtmDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(file));
            bool relative = false;
            foreach (var documentFile in doc.Descendants().Where(e => e.Name.LocalName == "DocumentFile"))
            {
                var name = documentFile.Attribute("file");
                // Rooted paths are kept as they are; relative ones are made absolute under the DTM
                // folder, e.g. "Doc\Manual.pdf" becomes "D:\Dtm\Doc\Manual.pdf".
                if (name != null && !System.IO.Path.IsPathRooted(name.Value))
                {
                    name.Value = System.IO.Path.Combine(dtmDir, name.Value);
                    relative = true;
                }
            }
            // When nothing was rewritten, the original text is returned unchanged, keeping its
            // exact formatting. This matters because XDocument.ToString leaves out the XML
            // declaration.
            return relative ? doc.ToString() : text;
        }

        /// <summary>Xml\DTMInformation.&lt;ProgId&gt;.xml beside the DTM's assembly.</summary>
        private string RegisteredInformationFile(Type coClass, ProgIdAttribute progId)
        {
            // Example: ProgId "Vendor.Dtm" with its assembly in D:\Dtm gives
            // D:\Dtm\Xml\DTMInformation.Vendor.Dtm.xml. Without a ProgId, the coclass's full type
            // name takes its place.
            string dir = System.IO.Path.GetDirectoryName((m_module != null ? m_module.Assembly : coClass.Assembly).Location);
            return System.IO.Path.Combine(System.IO.Path.Combine(dir, "Xml"), "DTMInformation." + (progId != null ? progId.Value : coClass.FullName) + ".xml");
        }
    }
}
