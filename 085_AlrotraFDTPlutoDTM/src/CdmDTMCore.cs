// The Pluto DTM's coclass, the class the frame creates by its ProgId (CdmDTMCoreImpl.Callback_GetClassId
// names it): CdmDTMCore as 028 holds it, every interface call is handed to CdmDTMCoreImpl (the shared
// body is 070's CdmDTMCoClass). No file of 085 names the DTM's ProgId; it follows the original device
// DTMs' pattern (028 Ixmerix.FDT.CR50DTM with Le.FDT.CR50DTM.Config and Le.FDT.CR50UI.CR50View, as 085
// has Le.FDT.PlutoDTM.Config and Le.FDT.PlutoUI.PlutoView); the Guid is new.
using System.Runtime.InteropServices;

namespace Alrotra.FDT.PlutoDTM
{
    [
   Guid("3CCCA954-287A-4C93-AC6E-33CE52AA4C9E"),
   ProgId("Ixmerix.FDT.PlutoDTM"),
   Telnelin.Interop.ComCategoryAttribute(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" }),
   ClassInterface(ClassInterfaceType.None),
   ComVisible(true)
    ]
    public class CdmDTMCore : dtmMANAGERWrapper.CdmDTMCoClass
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
        public override void Load(UCOMIStream stream) { Impl._Load(stream); }
    }
}
