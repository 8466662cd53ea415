// The CR1xx DTM's bus information service and its COM class (CdmDTMCore, the class the frame
// creates by ProgId), as their callers use them
// (CdmDTMCoreImpl: Load, PersistenceManager, IsDirty, the parameter document; 041's
// FirmwareReloadCtrl: LeStdComConfig with a SerialInterface; Callback_GetClassId: typeof(CdmDTMCore))
// and as the other device DTMs have them (028's CR50BusInfoService and CdmDTMCore).
using System;
using System.Runtime.InteropServices;

using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.Common.Utils;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using dtmMANAGERWrapper;

namespace Alrotra.FDT.CR1xxDTM
{
    /// <summary>
    /// Bus information service of the CR1xx: the serial communication settings of the reader and
    /// its device type identification.
    /// </summary>
    public class CR1xxBusInfoService : LeStdBusInfoService
    {
        private CdmDTMBase m_dmDtmBase;
        private TypeIdentification m_typeIdentification;

        /// <summary>
        /// Reading returns a copy of the internal configuration; writing copies only the serial
        /// port settings into it.
        /// </summary>
        public override LeStdComConfig LeStdComConfig
        {
            get { return MergeConfig(); }
            set { DeployConfig(value); }
        }

        public override TypeIdentification TypeIdentification
        {
            get
            {
                if (m_typeIdentification == null)
                {
                    m_typeIdentification = new TypeIdentification();
                    if (m_dmDtmBase != null)
                    {
                        m_typeIdentification.DevFamily = m_dmDtmBase.GetDeviceType().GetDeviceTypeInformation();
                    }
                }
                return m_typeIdentification;
            }
        }

        public CR1xxBusInfoService(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            }
        }

        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
                return;
            SerialInterface dtmInterface = m_leStdComConfig.GetInterface<SerialInterface>();
            SerialInterface newInterface = leStdComConfig.GetInterface<SerialInterface>();
            if (dtmInterface != null && newInterface != null)
            {
                dtmInterface.PortName = newInterface.PortName;
                dtmInterface.BaudRate = newInterface.BaudRate;
                dtmInterface.DataBits = newInterface.DataBits;
                dtmInterface.Parity = newInterface.Parity;
                dtmInterface.StopBits = newInterface.StopBits;
            }
        }

        private LeStdComConfig MergeConfig()
        {
            return CloneTool.Clone<LeStdComConfig>(m_leStdComConfig);
        }
    }

    /// <summary>
    /// This is the CdmDTMBase COM-class of the CR1xx DTM; the shared body is CdmDTMCoClass (070).
    /// </summary>
    [
   Guid("D0C83F2D-25E5-4FB6-B717-CD3842B470C6"),
   ProgId("Alrotra.FDT.CR1xxDTM"),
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
