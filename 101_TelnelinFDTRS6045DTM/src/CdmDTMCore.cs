// The RS6045 DTM's coclass: the class the frame creates by its ProgId. As in the other device
// DTMs' coclasses, every interface member forwards to CdmDTMCoreImpl (the shared body is 070's
// CdmDTMCoClass).
using System.Runtime.InteropServices;
using dtmMANAGERWrapper;
using Telnelin.Interop;

namespace Telnelin.FDT.RS6045DTM
{
    /// <summary>
    /// Telnelin.FDT.RS6045DTM.CdmDTMCore is the entrance of the RS6045 DTM that the frame creates,
    /// all implementional member should invoke CdmDTMCoreImpl if possible.
    /// </summary>
    [ProgId("Telnelin.FDT.RS6045DTM")]
    [System.Runtime.InteropServices.Guid("5B0C2E63-8F4A-4C7B-9E1D-3A6F2B8C4D51")]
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
        public override object GetItem(string name) { return Impl._GetItem(name); }
        public override bool SetItem(string name, object value) { return Impl._SetItem(name, value); }
        public override void Save(UCOMIStream stream, bool fClearDirty) { Impl._Save(stream, fClearDirty); }
    }
}
