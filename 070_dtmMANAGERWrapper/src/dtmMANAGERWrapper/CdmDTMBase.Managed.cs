using System;
using System.Collections.Generic;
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
        protected unsafe CdmDTMBase()
        {
            m_gcHandle = GCHandle.Alloc(this, GCHandleType.Normal);
            var state = new dtmMANAGER.DtmToolkitState { Wrapper = this };
            m_pDTMBase = (CDTMBase*)Module1.NewNative(state);
        }

        private unsafe dtmMANAGER.DtmToolkitState Toolkit
        {
            get { return Module1.DtmState(m_pDTMBase); }
        }

        /// <summary>Binds the DTM to the coclass that the frame holds; views receive the coclass as IDtm.</summary>
        public void Initialize(System.Reflection.Module module, object coClass)
        {
            Toolkit.CoClass = coClass;
        }

        protected virtual void DisposeManaged()
        {
            if (m_gcHandle.IsAllocated) m_gcHandle.Free();
        }

        protected virtual void ReleaseUnmanaged()
        {
        }

        // IdmDTMStatus
        public virtual void SetState(CdmDTMStateMachine.DTMState eNewState, bool bForce, string oCommunicationError)
        {
            Module1.StateMachineSetState(m_pDTMBase, (int)eNewState, oCommunicationError);
        }
        public void SetDataSetState(dmLibConst.DataSetState eNewState) { Toolkit.DataSetState = (int)eNewState; }
        public void SetIsCommunicating(dmLibConst.CommunicatingStatus eCommunicatingStatus) { Toolkit.Communicating = (int)eCommunicatingStatus; }
        public void SetIsCommunicating(bool bIsCommunicating)
        {
            SetIsCommunicating(bIsCommunicating ? dmLibConst.CommunicatingStatus.CommunicatingActive : dmLibConst.CommunicatingStatus.NotCommunicating);
        }
        public CdmDTMStateMachine.DTMState GetState() { return (CdmDTMStateMachine.DTMState)Toolkit.State; }
        public dmLibConst.DataSetState GetDataSetState() { return (dmLibConst.DataSetState)Toolkit.DataSetState; }
        public void VerifyCondition(CFdtVersionExtenderBase.DTMOutgoingCondition eCondition) { }
        public void VerifyCondition(CdmDTMStateMachine.DTMCondition eCondition)
        {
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
        public dmLibConst.FdtVersion GetFdtVersion() { return dmLibConst.FdtVersion.FDT_1_2_1; }
        public virtual string GetSystemGuiLabel() { return Toolkit.SystemGuiLabel; }
        public virtual void SetSystemGuiLabel(string oSystemGuiLabel) { Toolkit.SystemGuiLabel = oSystemGuiLabel; }
        public void SetIsModifiedInDevice(bool bIsModifiedInDevice) { Toolkit.ModifiedInDevice = bIsModifiedInDevice; }
        public bool GetIsModifiedInDevice() { return Toolkit.ModifiedInDevice; }
        public string GetCurrentLanguageID() { return Toolkit.LanguageId; }

        // IdmDTMNotification: the toolkit hands these on to the frame's container where the frame offers it.
        public void SignalParameterChanged() { Toolkit.Dirty = true; }
        public bool SignalSaveRequest() { return true; }
        public void SignalFunctionChanged() { if (Toolkit.Container != null) Toolkit.Container.OnFunctionChanged(GetSystemTag()); }
        public void SignalFunctionFinished(string oInvokeId, bool bResult) { }
        public void SignalApplicationClosed(string oInvokeId) { _UnregisterActiveXControl(oInvokeId, false); }
        public void SignalPreparedToRelease() { }
        public void SignalScanResponse(string oInvokeId, string oResult) { }
        public void SignalError(string oMessage) { Toolkit.Errors.Add(oMessage); }
        public void SignalOnlineStateChanged(bool bOnlineState) { SetIsCommunicating(bOnlineState); }
        public void SignalPreparedToReleaseCommunication() { }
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
        public virtual bool CloseActiveXRequest(string oInvokeId, bool sendAsynchonously) { return Toolkit.Container != null && Toolkit.Container.CloseActiveXRequest(GetSystemTag(), oInvokeId); }
        public bool OpenActiveXDialogRequest(string systemTag, string oFunctionCall) { return Toolkit.Container != null && Toolkit.Container.OpenActiveXRequest(systemTag, oFunctionCall); }
        public bool LockDataSet() { return Toolkit.DataSetLocked = Toolkit.Container == null || Toolkit.Container.LockDataSet(GetSystemTag()); }
        public bool UnlockDataSet() { Toolkit.DataSetLocked = false; return Toolkit.Container == null || Toolkit.Container.UnlockDataSet(GetSystemTag()); }
        public IDtm GetDTMForSystemTag(string oSystemTag) { var t = Toolkit.Container as IFdtTopology; return t == null ? null : t.GetDtmForSystemTag(oSystemTag) as IDtm; }
        public bool ReleaseDTMForSystemTag(string oSystemTag) { var t = Toolkit.Container as IFdtTopology; return t != null && t.ReleaseDtmForSystemTag(oSystemTag); }
        public bool IsProtocolRequired(string oSystemTag, string oProtocolId) { return false; }
        public void GetLinkedDTMs(string oParentSystemTag, string oChannelPath, List<string> oChildSystemTags) { }
        public string UserDialog(string oUserMessage) { return Toolkit.Container == null ? string.Empty : Toolkit.Container.UserDialog(GetSystemTag(), oUserMessage); }
        public IFdtContainer GetIFdtContainer() { return Toolkit.Container; }
        public IFdtBulkData GetIFdtBulkData() { return Toolkit.Container as IFdtBulkData; }
        public void GetChildren(string channelName, List<string> oChildSystemTags) { }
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
        public IFdtChannel CreateChannel(dmLibConst.ChannelMode nChannelMode, CdmDTMBase poDTMBase, IdmJobHandlerBase poJobHandler, IdmChannelCallbackBase poChannelCallback, object poChannelAttachment)
        {
            return new dtmMANAGER.ToolkitChannel(poDTMBase, poJobHandler, poChannelCallback, poChannelAttachment);
        }
        public IFdtChannelCollection GetChannelCollection() { return new dtmMANAGER.ToolkitChannelCollection(Toolkit.Channels); }
        public void ClearChannelCollection() { Toolkit.Channels.Clear(); }
        public virtual IFdtChannelCollection OnCreateChannelCollection() { return GetChannelCollection(); }

        // IdmDecoupledMessages, IdmDTMDocumentation, IdmDTMBaseCallback
        public virtual void OnMessage(uint msg, IntPtr wparam, IntPtr lparam) { }
        public virtual void OnShutdown() { }
        public virtual string GetDocumentation(string functionCall) { return string.Empty; }
        public virtual unsafe void Callback_AdjustFunctions(NullableHandle* oPtrFunctions, OperationPhase eOperationPhase) { }
    }
}
