/*
 * Two classes connect a serial device type to an FDT frame application. CR50BusInfoService extends
 * a standard bus-information service. Its constructor fetches the parameter service and the
 * device's DTM base from the lookup. It builds its type identification lazily from that DTM base.
 * Callers only ever read the communication configuration as a clone, and writing it copies the
 * serial settings into the configuration the service holds. CdmDTMCore is the COM-visible class
 * the frame creates, and each of its interface methods forwards to a single CdmDTMCoreImpl built
 * in its constructor, which keeps all of the DTM state.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using log4net;

using Jigfdt.Fdt100;
using Jigfdt.COMInterop;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.Common.Utils;

using Telnelin.FDT.Xml;
using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Alrotra.CR50.Parameter;
using dtmMANAGERWrapper;
using Interop.dtmMANAGERSatellite_01;

namespace Alrotra.FDT.CR50DTM
{
    public class CR50BusInfoService : LeStdBusInfoService
    {
        /// <summary>
        /// Set only in the constructor from the lookup, and stays null when m_lookup is null.
        /// </summary>
        private ParameterDataService m_parameterService;
        /// <summary>
        /// Also set from the lookup in the constructor; TypeIdentification reads its device type
        /// information to fill the device family.
        /// </summary>
        private CdmDTMBase m_dmDtmBase;

        /// <summary>
        /// Cached on the first read of TypeIdentification and returned unchanged on every later
        /// read.
        /// </summary>
        private TypeIdentification m_typeIdentification;

        /// <summary>
        /// Reads return a copy, so a caller's edits never reach m_leStdComConfig unless that caller
        /// assigns the object back through the setter.
        /// </summary>
        public override LeStdComConfig LeStdComConfig
        {
            get
            {
                return MergeConfig();
            }
            set
            {
                DeployConfig(value);
            }
        }

        public override TypeIdentification TypeIdentification
        {
            get
            {
                // Built once: if m_dmDtmBase is null at the first read, the cached identification
                // keeps no device family and is not rebuilt later.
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

        public CR50BusInfoService(Telnelin.Services.Lookup lookup)
            :base(lookup)
        {
            // m_lookup is the base class field set from the lookup argument; without it both
            // services stay null.
            if (m_lookup != null)
            {
                m_parameterService = m_lookup.LookFor<ParameterDataService>();
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            }   
        }

        /// <summary>
        /// Updates the held configuration in place rather than replacing it, so the object and any
        /// other interfaces inside it keep their identity; a null argument changes nothing.
        /// </summary>
        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
                return;
            // m_leStdComConfig is the inherited configuration, and its serial interface is the
            // object that is modified.
            SerialInterface serialInterface = m_leStdComConfig.GetInterface<SerialInterface>();
            SerialInterface serialInterface1 = leStdComConfig.GetInterface<SerialInterface>();
            // Only these five serial settings are copied. If either configuration has no serial
            // interface, nothing is copied at all.
            if (serialInterface != null && serialInterface1 != null)
            {
                serialInterface.PortName = serialInterface1.PortName;
                serialInterface.BaudRate = serialInterface1.BaudRate;
                serialInterface.DataBits = serialInterface1.DataBits;
                serialInterface.Parity = serialInterface1.Parity;
                serialInterface.StopBits = serialInterface1.StopBits;
            }
            // Logs the held settings after the copy. If no copy happened, it logs the old values,
            // or nothing when the held configuration has no serial interface.
            if (serialInterface != null)
                m_logger.InfoFormat("DeployConfig {0}, BaudRate: {1} Baud", serialInterface.PortName, serialInterface.BaudRate);
        }

        private LeStdComConfig MergeConfig()
        {
            // Hands out a deep copy made with CloneTool; edits on it take effect only when it is
            // passed back to the LeStdComConfig setter, which routes it to DeployConfig.
            LeStdComConfig leStdComConfig = CloneTool.Clone<LeStdComConfig>(this.m_leStdComConfig);   // clone the internal config
            SerialInterface serialInterface = leStdComConfig.GetInterface<SerialInterface>();
            return leStdComConfig;
        }
    }

    /// <summary>
    /// This is the CdmDTMBase COM-class. It works as an COM-wrapper and
    /// provides the glue between the COM-clients and the .NET runtime and the clr-side of CdmDTMBase..
    /// </summary>
    /// see also <see cref="CdmDTMBase"/>

    [
   Guid("9F190443-400D-46ae-86B3-C44950F4A8C2"),
   ProgId("Ixmerix.FDT.CR50DTM"),
   Telnelin.Interop.ComCategoryAttribute(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" }),
   ClassInterface(ClassInterfaceType.None),
   ComVisible(true)
    ]
    public class CdmDTMCore : IDtm, IDtm2, IDtmActiveXInformation, IDTMBaseServices, IDtmInformation, IDtmInformation2
                             , IDtmParameter, IDtmOnlineParameter, IFdtEvents, UCOMIPersistStreamInit, UCOMIPersist
    {
        // Created in the constructor and never replaced; every interface method below delegates to
        // it.
        private CdmDTMCoreImpl m_dtmCoreImpl;

        public CdmDTMCore()
        {
            m_dtmCoreImpl = new CdmDTMCoreImpl();
            // Gives the implementation this class's module and the COM object itself, before any
            // interface call can arrive from the frame.
            m_dtmCoreImpl.Initialize(this.GetType().Module, this);

        }

        #region IDTM interface
        public bool Environment(string systemTag, IFdtContainer container)
        {
            return m_dtmCoreImpl._Environment(systemTag, container);
        }

        public bool InitNew(string deviceType)
        {
            return m_dtmCoreImpl._InitNew(deviceType);
        }
        
        // Unlike the other methods, any exception thrown by the implementation is caught here and
        // reported to the frame as false instead of crossing the COM boundary.
        public bool Config(string userInfo)
        {
            try
            {
                return m_dtmCoreImpl._Config(userInfo);
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool SetCommunication(IFdtCommunication communication)
        {
            return m_dtmCoreImpl._SetCommunication(communication);
        }

        public bool PrepareToRelease()
        {
            return m_dtmCoreImpl._PrepareToRelease();
        }

        public bool PrepareToReleaseCommunication()
        {
            return m_dtmCoreImpl._PrepareToReleaseCommunication();
        }

        public bool ReleaseCommunication()
        {
            return m_dtmCoreImpl._ReleaseCommunication();
        }

        public bool PrepareToDelete()
        {
            return m_dtmCoreImpl._PrepareToDelete();
        }

        public bool SetLanguage(int languageId)
        {
            return m_dtmCoreImpl._SetLanguage(languageId);
        }

        public string GetFunctions(string operationState)
        {
            return m_dtmCoreImpl._GetFunctions(operationState);
        }

        public bool InvokeFunctionRequest(string invokeId, string functionCall)
        {
            return m_dtmCoreImpl._InvokeFunctionRequest(invokeId, functionCall);
        }

        public bool PrivateDialogEnabled(bool enabled)
        {
            return m_dtmCoreImpl._PrivateDialogEnabled(enabled);
        }

        #endregion
        
        #region IDtm2 interface
        
        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            return m_dtmCoreImpl._Environment2(systemTag, container, frameInfo);
        }

        // The implementation's own result is not passed on, so the frame always receives true.
        public bool SetSystemGuiLabel(string oSystemGuiLabel)
        {
            m_dtmCoreImpl.SetSystemGuiLabel(oSystemGuiLabel);
            return true;
        }
        #endregion

        #region IDTMActiveXInformation interface

        public string GetActiveXGuid(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXGuid(functionCall);
        }

        public string GetActiveXProgId(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXProgId(functionCall);
        }        

        public void CloseRequest(string invokeId)
        {
            m_dtmCoreImpl._CloseRequest(invokeId);
        }
        #endregion

        #region IFDTDialogs interface

        public string GetNLSString(string key)
        {
            return m_dtmCoreImpl._GetNLSString(key);
        }
            
        #endregion

        #region IFDTSecurity interface
        public bool LockDataSet()
        {
            return m_dtmCoreImpl._LockDataSet();
        }

        public bool UnlockDataSet()
        {
            return m_dtmCoreImpl._UnlockDataSet();
        }
 
        #endregion

        #region IDTMInfo interface
        public string GetVersionInfo()
        {
            return m_dtmCoreImpl._GetVersionInfo();
        }

        public string GetDTMInfo()
        {
            return m_dtmCoreImpl._GetDTMInfo();
        }
        #endregion

        #region IDTMInfo2 interface

        public object GetItem(string name)
        {
            return m_dtmCoreImpl._GetItem(name);
        }

        public bool SetItem(string name, object value)
        {
            return m_dtmCoreImpl._SetItem(name, value);
        }
            
        #endregion

        #region IDTMParameter interface

        public bool RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            return m_dtmCoreImpl._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);
        }

        public bool UnregisterActiveXControl(string invokeId, bool UnlockDataSet)
        {
            return m_dtmCoreImpl._UnregisterActiveXControl(invokeId, UnlockDataSet);
        }

        public string GetInformation()
        {
            return m_dtmCoreImpl._GetInformation();
        }

        public string GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return m_dtmCoreImpl._GetDeviceIdentificationInformation(request, protocolId);
        }

        public string GetParameters(string parameterPath)
        {
            return m_dtmCoreImpl._GetParameters(parameterPath);
        }

        public bool SetParameters(string parameterPath, string parameterDocument)
        {
            return m_dtmCoreImpl._SetParameters(parameterPath, parameterDocument);
        }
        #endregion

        #region DTMOnlineParameter
        // These three online methods call members without the leading underscore used by the other
        // forwarding calls.
        public bool CancelAction(string invokeId)
        {
            return m_dtmCoreImpl.CancelAction(invokeId);
        }

        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            return m_dtmCoreImpl.DownloadRequest(invokeId, parameterPath);
        }

        public bool UploadRequest(string invokeId, string parameterPath)
        {
            return m_dtmCoreImpl.UploadRequest(invokeId, parameterPath);
        }
        #endregion

        #region IFDTEvents interface
        public void OnChildParameterChanged(string systemTag)
        {
            m_dtmCoreImpl._OnChildParameterChanged(systemTag);
        }

        public void OnParameterChanged(string systemTag, string parameter)
        {
            m_dtmCoreImpl._OnParameterChanged(systemTag, parameter);
        }

        public void OnLockDataSet(string systemTag, string userName)
        {
            m_dtmCoreImpl._OnLockDataSet(systemTag, userName);
        }

        // This is the only event handler in this group that returns a value; the implementation's
        // bool goes straight back to the frame.
        public bool OnUnlockDataSet(string systemTag, string userName)
        {
            return m_dtmCoreImpl._OnUnlockDataSet(systemTag, userName);
        }
        #endregion

        #region UCOMIPersistStreamInit
        public void GetClassID(out Guid pClassID)
        {
            // The caller receives the class id of this COM class; the implementation is passed
            // that Guid by value.
            pClassID = this.GetType().GUID;
            m_dtmCoreImpl._GetClassID(pClassID);
        }

        public int IsDirty()
        {
            return m_dtmCoreImpl._IsDirty();
        }

        public void Load(UCOMIStream stream)
        {
            m_dtmCoreImpl._Load(stream);
        }

        public void Save(UCOMIStream stream, bool fClearDirty)
        {
            m_dtmCoreImpl._Save(stream, fClearDirty);
        }

        // The frame is always told a maximum size of 0. The implementation receives that value as
        // a plain argument, so it cannot change what the caller sees.
        public void GetSizeMax(out long pcbSize)
        {
            pcbSize = 0;
            m_dtmCoreImpl._GetSizeMax(pcbSize);
        }

        // This parameterless overload belongs to the persistence interface. It is separate from
        // InitNew(string) of the DTM interface, which takes a device type.
        public void InitNew()
        {
            m_dtmCoreImpl._InitNew();
        }
        #endregion

        // Runs when the assembly is registered for COM and passes this type to the category
        // helper; UnregisterFunction below does the same on unregistration.
        [ComRegisterFunction()]
        public static void RegisterFunction(Type t)
        {
            Telnelin.Interop.ComCategory.Register(t);
        }

        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type t)
        {
            Telnelin.Interop.ComCategory.Unregister(t);
        }
    }
}
