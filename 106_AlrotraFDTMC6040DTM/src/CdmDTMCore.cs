// The DTM coclass that the frame creates by its ProgId (CdmDTMCoreImpl.Callback_GetClassId names
// it): every interface call is handed to CdmDTMCoreImpl, as in
// the other device DTMs' CdmDTMCore (the shared body is 070's CdmDTMCoClass).
using System.Runtime.InteropServices;

using dtmMANAGERWrapper;

namespace Alrotra.FDT.MC6040DTM
{
    [
   Guid("91D4E1C0-82A2-4DA3-9551-5145E69A456C"),
   ProgId("Alrotra.FDT.MC6040DTM"),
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
