/*
 * Gives the managed members of several toolkit wrapper classes. Each one reads its state
 * (provider, device type, function list, request, UI) from Module1 through the native pointer it
 * holds, so its data lives in those state objects rather than in fields. CdmCommunicationProvider
 * records each request by invokeId before handing it to the DTM's IFdtCommunication, and marks it
 * terminated when no communication exists or the call is refused. CdmDeviceType and
 * CdmFunctionManager collect entries and render them as FDT XML, and the function manager also
 * reads functionIds back from functionCall documents. CdmUIManager passes updates on to the views
 * registered on the DTM.
 */
namespace dtmMANAGERWrapper
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;
    using Jigfdt.Fdt100;

    // The managed halves of the wrappers whose other half is decompiled: the overloads their
    // shortened forms forward to, Dispose(bool), and the members the DTMs call on them. Each goes
    // through the native toolkit object the wrapper holds (stubs/dtmMANAGER).

    public partial class CdmCommunicationProvider
    {
        /// <summary>
        /// Looked up on every access, so all members share the state that Module1 keeps for the
        /// native object.
        /// </summary>
        private unsafe dtmMANAGER.ProviderState State { get { return Module1.Provider((CCommunicationProvider*)m_pCommunicationProvider); } }

        /// <summary>Creates the toolkit provider for the DTM that is being set up on this thread.</summary>
        public unsafe CdmCommunicationProvider()
        {
            // Binds to DtmToolkitState.Current, so the provider must be created on a thread where
            // Initialize or an entry point has just made this DTM current.
            var state = new dtmMANAGER.ProviderState { Dtm = dtmMANAGER.DtmToolkitState.Current, Wrapper = this };
            m_pCommunicationProvider = (_CCommunicationProvider*)Module1.NewNative(state);
        }

        public void ConnectRequest(string oInvokeId, string oProtocolId, string oFieldbusFrame)
        {
            var s = State;
            // The request is tracked before it is sent, so Fail has an item to mark when the send
            // is refused.
            s.Track(oInvokeId, (int)CdmRequestItem.RequestType.Connect, oFieldbusFrame, false);
            // A missing communication counts the same as a refused request.
            if (s.Communication == null || !s.Communication.ConnectRequest(s, oInvokeId, oProtocolId, oFieldbusFrame))
                Fail(oInvokeId);
        }

        public void DisconnectRequest(string oInvokeId, string oFieldbusFrame)
        {
            var s = State;
            s.Track(oInvokeId, (int)CdmRequestItem.RequestType.Disconnect, oFieldbusFrame, false);
            if (s.Communication == null || !s.Communication.DisconnectRequest(oInvokeId, oFieldbusFrame))
                Fail(oInvokeId);
        }

        public virtual void TransactionRequest(string oInvokeId, string oFieldbusFrame, bool bKeepAlive)
        {
            var s = State;
            s.Track(oInvokeId, (int)CdmRequestItem.RequestType.Transaction, oFieldbusFrame, bKeepAlive);
            if (s.Communication == null || !s.Communication.TransactionRequest(oInvokeId, oFieldbusFrame))
                Fail(oInvokeId);
        }

        private void Fail(string invokeId)
        {
            // Requests is locked here as in DestroyActiveRequest and Destroy.
            lock (State.Requests)
            {
                dtmMANAGER.RequestItemState item;
                // An invokeId that isn't tracked is ignored.
                if (State.Requests.TryGetValue(invokeId, out item)) item.Terminated = true;
            }
        }

        public unsafe CdmResponseBuffer.WaitResult WaitOnResponse(string oInvokeId, CdmRequestItem oItem, uint dwTimeout)
        {
            // The wait runs on the request state behind oItem, and its int result is cast to
            // WaitResult.
            return (CdmResponseBuffer.WaitResult)State.Wait(oInvokeId, Module1.RequestState(oItem.GetUnmanagedObject()), dwTimeout);
        }

        /// <summary>A response buffer that receives every response of the invokeIds it is signalled for (subscriptions).</summary>
        public unsafe CdmResponseBuffer GetResponseBuffer()
        {
            return new CdmResponseBuffer(Module1.ProviderResponseBuffer((CCommunicationProvider*)m_pCommunicationProvider));
        }

        public void DestroyActiveRequest(string oInvokeId)
        {
            lock (State.Requests) State.Requests.Remove(oInvokeId);
        }

        public void Abort(string oFieldbusFrame)
        {
            var s = State;
            if (s.Communication != null) s.Communication.Abort(oFieldbusFrame);
            // The provider is marked disconnected even when there is no communication to abort.
            s.Connected = false;
        }

        public bool IsConnected() { return State.Connected; }
        public string GetCommunicationReference() { return State.CommunicationReference; }

        /// <summary>Ends every pending request and forgets the connection.</summary>
        public unsafe void Terminate()
        {
            Module1.CommunicationProviderTerminate((CCommunicationProvider*)m_pCommunicationProvider);
            // The reference is cleared after Module1 has ended the pending requests.
            State.CommunicationReference = string.Empty;
        }

        public void Destroy()
        {
            Terminate();
            // Destroy terminates first and then forgets every tracked request.
            lock (State.Requests) State.Requests.Clear();
        }
    }

    public partial class CdmDeviceType
    {
        private unsafe dtmMANAGER.DeviceTypeState Info { get { return Module1.DeviceTypeOf(m_pDeviceType); } }

        public void AddBusCategory(string oBusCategory, string oBusCategoryName, dmLibConst.CommunicationType eType)
        {
            // Each entry is a string triple, with the communication type kept as its int text; a
            // type of value 1 is stored as "1".
            Info.BusCategories.Add(new[] { oBusCategory, oBusCategoryName, ((int)eType).ToString() });
        }

        public void AddCurrentDataSetFormat(string oDataSetID, string oName)
        {
            // The third slot holds "current" here, and the level's int text in
            // AddSupportedDataSetFormat.
            Info.DataSetFormats.Add(new[] { oDataSetID, oName, "current" });
        }

        public void AddSupportedDataSetFormat(string oDataSetID, dmLibConst.LevelOfSupport eLevel, string oName)
        {
            Info.DataSetFormats.Add(new[] { oDataSetID, oName, ((int)eLevel).ToString() });
        }

        public string GetVerInfo_Name() { return Info.DeviceTypeId; }
        /// <summary>
        /// When no version has been set, the version of the assembly holding CdmDeviceType is used.
        /// </summary>
        public string GetVerInfo_Version() { return string.IsNullOrEmpty(Info.Version) ? typeof(CdmDeviceType).Assembly.GetName().Version.ToString() : Info.Version; }
        /// <summary>The FDT DTMProtocols document of the bus categories this device type supports.</summary>
        public string ExtractSupportedProtocols()
        {
            var sb = new StringBuilder("<FDT xmlns=\"x-schema:DTMProtocolsSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:BusCategories>");
            foreach (var c in Info.BusCategories)
                sb.Append("<fdt:BusCategory busCategory=\"").Append(System.Security.SecurityElement.Escape(c[0])).Append("\" busCategoryName=\"").Append(System.Security.SecurityElement.Escape(c[1])).Append("\"/>");
            return sb.Append("</fdt:BusCategories></FDT>").ToString();
        }

        /// <summary>
        /// Returns the first category added, or empty when there is none.
        /// </summary>
        public string GetBusCategory() { return Info.BusCategories.Count == 0 ? string.Empty : Info.BusCategories[0][0]; }

        /// <summary>The device type as FDT DtmDeviceType XML: the DTM information's element when one was selected.</summary>
        public string GetXML()
        {
            // XML selected from the DTM information takes precedence over the document built
            // below.
            if (Info.Xml != null) return Info.Xml;
            string name = System.Security.SecurityElement.Escape(Info.DeviceTypeId);
            var sb = new StringBuilder();
            sb.Append("<DtmDeviceType xmlns=\"x-schema:FDTDataTypesSchema.xml\" deviceTypeInformation=\"").Append(name).Append("\">");
            sb.Append("<VersionInformation name=\"").Append(name).Append("\" version=\"").Append(GetVerInfo_Version()).Append("\"/><BusCategories>");
            foreach (var c in Info.BusCategories)
                sb.Append("<BusCategory busCategory=\"").Append(System.Security.SecurityElement.Escape(c[0])).Append("\" busCategoryName=\"").Append(System.Security.SecurityElement.Escape(c[1])).Append("\"/>");
            sb.Append("</BusCategories></DtmDeviceType>");
            return sb.ToString();
        }

        protected virtual void Dispose(bool b) { }
    }

    public partial class CdmFunctionManager
    {
        /// <summary>
        /// The native state must be a ToolkitFunctionList, or the cast throws.
        /// </summary>
        private unsafe dtmMANAGER.ToolkitFunctionList List { get { return (dtmMANAGER.ToolkitFunctionList)Module1.NativeState(m_pFunctionManager); } }

        public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey, IdmFunction.AcceptedState eAcceptedState, bool bHidden)
        {
            // labelKey serves as both label and name, and the application id is 0.
            return Create(nFunctionID, 0, labelKey, string.Empty, eAcceptedState, bHidden);
        }

        public CdmFunctionBase CreateFunction(int nFunctionID, string labelKey, string progID, IdmFunction.AcceptedState eAcceptedState, bool bHidden)
        {
            return Create(nFunctionID, 0, labelKey, progID, eAcceptedState, bHidden);
        }

        public CdmFunctionBase CreateFunction(int nFunctionID, dmLibConst.ApplicationId appID, string progID, IdmFunction.AcceptedState eAcceptedState, bool bHidden)
        {
            // The label is the FDT application name, so both the label and the listed name read,
            // for example, "fdtConfiguration".
            return Create(nFunctionID, (int)appID, ApplicationName(appID), progID, eAcceptedState, bHidden);
        }

        /// <summary>
        /// The FDT name of an application id (the AppId_ member without its prefix, e.g. "fdtConfiguration"):
        /// the DTMs' own names share these values, so Enum.ToString would give any of them.
        /// </summary>
        internal static string ApplicationName(dmLibConst.ApplicationId appID)
        {
            // Takes the first AppId_ field with the value, in reflection order; a value without
            // one falls back to its number, so 42 gives "42".
            foreach (var field in typeof(dmLibConst.ApplicationId).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (field.Name.StartsWith("AppId_") && (int)field.GetValue(null) == (int)appID) return field.Name.Substring(6);
            return ((int)appID).ToString();
        }

        private unsafe CdmFunctionBase Create(int id, int appId, string label, string progId, IdmFunction.AcceptedState accepted, bool hidden)
        {
            var f = new dtmMANAGER.ToolkitFunction { Id = id, ApplicationId = appId, Label = label ?? string.Empty, Name = label ?? string.Empty, ProgId = progId ?? string.Empty, AcceptedState = (int)accepted, Hidden = hidden };
            // Creating an id again replaces its earlier entry, and the new one moves to the end of
            // the list.
            List.Functions.RemoveAll(x => x.Id == id);
            List.Functions.Add(f);
            var function = new CdmFunctionBase((CFunctionBase*)Module1.NewNative(f));
            // m_Functions likewise keeps only the latest wrapper for each id.
            m_Functions[id] = function;
            return function;
        }

        public void SetDefaultFunctionId(int nFunctionID) { List.DefaultFunctionId = nFunctionID; }

        public void SetFunctionHidden(int nFunctionID, bool bHidden)
        {
            // Every entry with the id is updated; after Create there is at most one.
            foreach (var f in List.Functions) if (f.Id == nFunctionID) f.Hidden = bHidden;
        }

        /// <summary>
        /// Gives the first match, or null.
        /// </summary>
        internal dtmMANAGER.ToolkitFunction Find(int id) { return List.Functions.Find(f => f.Id == id); }

        /// <summary>The FDT functionCall document that names one function.</summary>
        internal static string FunctionCallXml(dtmMANAGER.ToolkitFunction f)
        {
            // The form the views read: FDTFunctionCall with functionId in the functions schema namespace.
            return "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"" + f.Id + "\"/></FDT>";
        }

        /// <summary>The FDT Functions document (GetFunctions): the functions visible in the state asked for.</summary>
        internal string GetFunctionsXml(bool online)
        {
            var sb = new StringBuilder("<FDT xmlns=\"x-schema:DTMFunctionsSchema.xml\"><Functions>");
            foreach (var f in List.Functions)
            {
                // Hidden or invisible functions are left out entirely.
                if (f.Hidden || !f.Visible) continue;
                // Ignore is accepted in both modes; Online functions only when online; any other
                // state only when offline. For example, an Online function asked for offline is
                // written with enabled="false".
                bool accepted = f.AcceptedState == (int)IdmFunction.AcceptedState.Ignore
                    || (f.AcceptedState == (int)IdmFunction.AcceptedState.Online) == online;
                sb.AppendFormat("<Function functionId=\"{0}\" applicationId=\"{1}\" name=\"{2}\" progId=\"{3}\" enabled=\"{4}\" checked=\"{5}\" default=\"{6}\"/>",
                    f.Id, ApplicationName((dmLibConst.ApplicationId)f.ApplicationId), System.Security.SecurityElement.Escape(f.Name), System.Security.SecurityElement.Escape(f.ProgId),
                    (f.Enabled && accepted) ? "true" : "false", f.Checked ? "true" : "false", f.Id == List.DefaultFunctionId ? "true" : "false");
            }
            return sb.Append("</Functions></FDT>").ToString();
        }

        /// <summary>Reads the functionId of an FDT functionCall document.</summary>
        internal static int ParseFunctionCall(string functionCall)
        {
            var doc = new XmlDocument();
            doc.LoadXml(functionCall);
            // Elements are visited in document order and the first functionId wins, first without
            // a namespace and then in the functions schema namespace; a non-numeric value makes
            // int.Parse throw.
            foreach (XmlNode n in doc.SelectNodes("//*"))
            {
                var a = n.Attributes == null ? null : n.Attributes["functionId"] ?? n.Attributes["functionId", "x-schema:DTMFunctionsSchema.xml"];
                if (a != null) return int.Parse(a.Value);
            }
            return -1;
        }
    }

    public partial class CdmIdGenerator { protected virtual void Dispose(bool b) { } }

    public partial class CdmRequestItem
    {
        /// <summary>A new item that matches the requests of one invokeId.</summary>
        public unsafe CdmRequestItem(string oInvokeId) : this() { Module1.RequestState(m_pRequestItem).InvokeId = oInvokeId; }

        /// <summary>
        /// Both read the request state that Module1 keeps for m_pRequestItem.
        /// </summary>
        public unsafe string GetResponseFieldbusFrame() { return Module1.RequestState(m_pRequestItem).Response; }
        public unsafe string GetInvokeId() { return Module1.RequestState(m_pRequestItem).InvokeId; }
        protected virtual void Dispose(bool b) { }
    }

    public partial class CdmResponseBuffer
    {
        protected virtual void Dispose(bool b) { }

        /// <summary>Sets the event (a Win32 event handle) when a response for oInvokeId is in the buffer.</summary>
        public unsafe void SignalOnResponse(IntPtr hEvent, string oInvokeId)
        {
            // ownsHandle is false, so disposing this wrapper doesn't close the caller's event
            // handle.
            var handle = new System.Threading.ManualResetEvent(false) { SafeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(hEvent, false) };
            Module1.SignalOnResponse(m_pResponseBuffer, oInvokeId, handle);
        }

        public unsafe void DeleteItem(string oInvokeId)
        {
            Module1.RemoveBufferedItems(m_pResponseBuffer, oInvokeId);
        }
    }

    internal partial class StateObserverWrapper
    {
        /// <summary>Creates the native observer: a block whose offset 4 holds this wrapper's GCHandle.</summary>
        public unsafe StateObserverWrapper(IdmStateObserver observer)
        {
            _pObserver = observer;
            // An 8-byte native block, with the handle to this wrapper written at offset 4 as
            // stated above.
            _pdmStateObserver = (_StateObserver*)Module1.@new(8u);
            *(int*)((byte*)_pdmStateObserver + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        protected virtual void Dispose(bool b) { }
    }

    public partial class CdmUIManager
    {
        private unsafe dtmMANAGER.UiState Ui { get { return Module1.UiOf(m_pUIManager); } }

        /// <summary>True when a view with this ProgId is open (and, for nFunctionId >= 0, for that function).</summary>
        public bool IsOpen(string oProgId, int nFunctionId)
        {
            // A view matches on ProgId alone, compared without regard to case, across every view
            // registered on the DTM.
            foreach (var v in Ui.Dtm.Views.Values)
                if (string.Equals(v.Key, oProgId, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        /// <summary>Hands an update to every registered view that implements IUpdateUI.</summary>
        public void UpdateUI(int nReason, object oData)
        {
            // While suspended, updates are dropped rather than queued.
            if (Ui.Suspended) return;
            // The views are copied first, so a view can register or unregister during its update
            // without breaking the loop.
            foreach (var v in new List<KeyValuePair<string, IDtmActiveXControl>>(Ui.Dtm.Views.Values))
            {
                // Views that don't implement IUpdateUI are skipped.
                var update = v.Value as global::Interop.dtmMANAGERSatellite_01.IUpdateUI;
                if (update != null) update.UpdateUI(nReason, oData);
            }
        }
    }

    public partial class CdmDTMInformationDocument
    {
        /// <summary>
        /// Holds the loaded template text; GetXML returns empty until one is loaded.
        /// </summary>
        private string m_template;
        public void LoadTemplateFromString(string oTemplate) { m_template = oTemplate; }
        public string GetXML() { return m_template ?? string.Empty; }
    }

    public partial class CdmBusInformation
    {
        /// <summary>A bus information object of the DTM's own (no native object behind it).</summary>
        public unsafe CdmBusInformation() : this((CBusInformation*)null) { }
        protected virtual void Dispose(bool b) { }
    }
    public partial class CdmBusAddressList { protected virtual void Dispose(bool b) { } }
}
