using System.Runtime.InteropServices;

using dtmMANAGERWrapper;

namespace Alrotra.FDT.DCR80DTM
{
    /// <summary>
    /// This is the CdmDTMBase COM-class of the DCR80 DTM; the shared body is CdmDTMCoClass (070).
    /// </summary>
    /// <remarks>
    /// CdmDTMCoreImpl.Callback_GetClassId asks for this class; it is the same as the CR50 (028) and BCL148
    /// (100) DTMs carry; ProgId after theirs, Guid new.
    /// </remarks>
    [
   Guid("695017C0-4F5B-4A5A-B6EC-089627B5D6A2"),
   ProgId("Ixmerix.FDT.DCR80DTM"),
   Telnelin.Interop.ComCategoryAttribute(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" }),
   ClassInterface(ClassInterfaceType.None),
   ComVisible(true)
    ]
    public class CdmDTMCore : CdmDTMCoClass
    {
        public CdmDTMCore() : base(new CdmDTMCoreImpl()) { }

        private CdmDTMCoreImpl Impl { get { return (CdmDTMCoreImpl)m_dtmCoreImpl; } }

        public override bool CancelAction(string invokeId) { return Impl.CancelAction(invokeId); }

        public override bool DownloadRequest(string invokeId, string parameterPath) { return Impl.DownloadRequest(invokeId, parameterPath); }

        public override bool UploadRequest(string invokeId, string parameterPath) { return Impl.UploadRequest(invokeId, parameterPath); }

        // The members CdmDTMCoreImpl declares anew (they hide CdmDTMBase's): each call reaches the Impl's own.
        public override bool InitNew(string deviceType) { return Impl._InitNew(deviceType); }
        public override bool Config(string userInfo) { try { return Impl._Config(userInfo); } catch (System.Exception) { } return false; }
        public override object GetItem(string name) { return Impl._GetItem(name); }
        public override bool SetItem(string name, object value) { return Impl._SetItem(name, value); }
        public override void Save(UCOMIStream stream, bool fClearDirty) { Impl._Save(stream, fClearDirty); }
        public override bool RegisterActiveXControl(string progId, string invokeId, Jigfdt.Fdt100.IDtmActiveXControl activeXControl, bool LockDataSet) { return Impl._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet); }
        public override bool UnregisterActiveXControl(string invokeId, bool UnlockDataSet) { return Impl._UnregisterActiveXControl(invokeId, UnlockDataSet); }
    }
}
