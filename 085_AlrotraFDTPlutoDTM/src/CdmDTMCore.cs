// The Pluto DTM's coclass, the class the frame creates by its ProgId (CdmDTMCoreImpl.Callback_GetClassId
// names it; the first commit holds none for 085): CdmDTMCore written in 028's shape, every interface
// call is handed to CdmDTMCoreImpl. No file of 085 names the DTM's ProgId; it follows the original
// device DTMs' pattern (028 Ixmerix.FDT.CR50DTM with Le.FDT.CR50DTM.Config and Le.FDT.CR50UI.CR50View,
// as 085 has Le.FDT.PlutoDTM.Config and Le.FDT.PlutoUI.PlutoView); the Guid is new.
using System;
using System.Runtime.InteropServices;

using Jigfdt.Fdt100;
using Jigfdt.COMInterop;
using Interop.dtmMANAGERSatellite_01;

namespace Alrotra.FDT.PlutoDTM
{
    /// <summary>
    /// This is the CdmDTMBase COM-class. It works as an COM-wrapper and
    /// provides the glue between the COM-clients and the .NET runtime and the clr-side of CdmDTMBase..
    /// </summary>
    /// see also <see cref="CdmDTMBase"/>

    [
   Guid("3CCCA954-287A-4C93-AC6E-33CE52AA4C9E"),
   ProgId("Ixmerix.FDT.PlutoDTM"),
   Telnelin.Interop.ComCategoryAttribute(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" }),
   ClassInterface(ClassInterfaceType.None),
   ComVisible(true)
    ]
    public class CdmDTMCore : IDtm, IDtm2, IDtmActiveXInformation, IDTMBaseServices, IDtmInformation, IDtmInformation2
                             , IDtmParameter, IDtmOnlineParameter, IFdtEvents, UCOMIPersistStreamInit, UCOMIPersist
    {
        private CdmDTMCoreImpl m_dtmCoreImpl;

        // All interface calls are handed to one implementation object, which receives this module
        // and instance so it can work with the COM identity of this class.
        public CdmDTMCore()
        {
            m_dtmCoreImpl = new CdmDTMCoreImpl();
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
        
        // Any exception from the configuration call is swallowed and reported to the frame as
        // false, so no exception crosses the COM boundary here.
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

        // Always reports success; the implementation's result is not passed on.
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

        public bool OnUnlockDataSet(string systemTag, string userName)
        {
            return m_dtmCoreImpl._OnUnlockDataSet(systemTag, userName);
        }
        #endregion

        #region UCOMIPersistStreamInit
        public void GetClassID(out Guid pClassID)
        {
            // The implementation receives an empty Guid by value, so the caller always gets an
            // empty class id back whatever the implementation does.
            pClassID = new Guid();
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

        public void GetSizeMax(out long pcbSize)
        {
            // The size is passed by value, so the caller always gets zero back.
            pcbSize = 0;
            m_dtmCoreImpl._GetSizeMax(pcbSize);
        }

        public void InitNew()
        {
            m_dtmCoreImpl._InitNew();
        }
        #endregion

        // Registration also adds the component categories given in the class attributes, so frame
        // applications can find this device type.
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
