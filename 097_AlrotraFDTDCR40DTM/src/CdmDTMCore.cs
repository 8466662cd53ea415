// The DTM's COM class, which CdmDTMCoreImpl.Callback_GetClassId names. As in the other device DTMs'
// CdmDTMCore (100, 028), every interface member forwards to CdmDTMCoreImpl (the shared body is
// 070's CdmDTMCoClass). The ProgId follows theirs (Ixmerix.FDT.<Device>DTM); the Guid is new.
using System.Runtime.InteropServices;
using dtmMANAGERWrapper;
using Telnelin.Interop;

namespace Alrotra.FDT.DCR40DTM
{
    /// <summary>
    /// Alrotra.FDT.DCR40DTM.CdmDTMCore is the entrance of the DCR40 DTM that the frame creates by ProgId;
    /// all implementional member should invoke CdmDTMCoreImpl if possible.
    /// </summary>
    [ProgId("Ixmerix.FDT.DCR40DTM")]
    [System.Runtime.InteropServices.Guid("750084A5-470E-4032-86DE-0473404E0836")]
    [ComCategory(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" })]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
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
