using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Telnelin.FDT.Xml;
using Jigfdt.Fdt100;
using Jigfdt.COMInterop;
using Interop.dtmMANAGERSatellite_01;
using Telnelin.AuthenticationService;
using Telnelin.Interop;
using Telnelin.FDT.DTMCommon;
using Alrotra.StdProtocol.BusInformation;
using dtmMANAGERWrapper;
using Alrotra.PT.Parameter;
using Alrotra.FramingSettings;
using Alrotra.Serial.TransactionService;
using Telnelin.Services;

namespace Alrotra.FDT.BCL148DTM
{
    /// <summary>
    /// Alrotra.FDT.BCL148DTM.CdmDTMCore is a implementional entrance of BCL148DTM,
    /// all implementional member should invoke CdmDTMCoreImpl if possible.
    /// </summary>
    [ProgId("Ixmerix.FDT.BCL148DTM")]
    [System.Runtime.InteropServices.Guid("906F73E1-3E50-4f3f-90F1-6ACEA9561B56")]
    [ComCategory(new string[] { "036D1491-387B-11D4-86E1-00E0987270B9", "036D1490-387B-11D4-86E1-00E0987270B9" })]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CdmDTMCore : IDtm, IDtm2, IDtmActiveXInformation, IDTMBaseServices, IDtmInformation, IDtmInformation2, IDtmParameter, IDtmOnlineParameter, IFdtEvents, UCOMIPersistStreamInit, UCOMIPersist
    {
        // Every COM interface member forwards to this object, so behaviour lives in CdmDTMCoreImpl
        // and this class only exposes it to COM.
        private CdmDTMCoreImpl m_dtmCoreImpl;

        /// <summary>
        /// The constructor of CdmDTMCore.
        /// </summary>
        public CdmDTMCore()
        {
            // Created and initialized in the constructor because COM activation calls it before
            // any interface method, so m_dtmCoreImpl is never null afterwards.
            m_dtmCoreImpl = new CdmDTMCoreImpl();
            // Passes this module and this instance so the implementation can work from the
            // COM-visible object and its assembly.
            m_dtmCoreImpl.Initialize(GetType().Module, this);
        }

        #region IDtm Member
        /// <summary>
        /// Pass environment information's interface to dtm by fdt.
        /// </summary>
        /// <param name="systemTag">IN Device system tag VisibleName</param>
        /// <param name="container">The container passed from client</param>
        /// <returns>True or False</returns>
        public bool Environment(string systemTag, IFdtContainer container)
        {
            return m_dtmCoreImpl._Environment(systemTag, container);
        }

        /// <summary>
        /// Set device type's information for dtm, which can enable dtm invoke functions of dtm base.
        /// </summary>
        /// <param name="deviceType">Device type</param>
        /// <returns>True or False</returns>
        public bool InitNew(string deviceType)
        {
            return m_dtmCoreImpl._InitNew(deviceType);
        }

        /// <summary>
        /// Initialize user information such is id, user name, user password and user language for dtm guard this user.
        /// </summary>
        /// <param name="userInfo">The user information is a xml string which grammar is defined by SOW. </param>
        /// <returns>True or False</returns>
        public bool Config(string userInfo)
        {
           // Any exception is swallowed and reported as false, so a malformed user information
           // string never propagates across the COM boundary. This is the only forwarding method
           // with such a guard.
           try
            {
                return m_dtmCoreImpl._Config(userInfo);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Optionally pass the stateful interface to sub dtm and field device dtm.
        /// </summary>
        /// <param name="communication">A communication interface for dtm. </param>
        /// <returns>True or False</returns>
        public bool SetCommunication(IFdtCommunication communication)
        {
            ///Optionally pass the stateful interface to the new created sub DTM or new created FieldDevice DTM.
            ///If the sub DTM or the FieldDevice DTM is 'stateless', this method shall not be called by the DTM Container.
            return m_dtmCoreImpl._SetCommunication(communication);
        }

        /// <summary>
        /// Prepare Device DTM to be released; 
        /// save all information that currently handled in DTM, 
        /// e.g. the active (not confirmed) column in a grid control or the position of a marker.
        /// </summary>
        /// <returns>True or False</returns>
        public bool PrepareToRelease()
        {
            return m_dtmCoreImpl._PrepareToRelease();
        }

        /// <summary>
        /// Release and disconnect all communication objects. 
        /// The DTM User Interface can still provide information that does not need an active communication, 
        /// but any execution of a function that needs an active communication shall be refused or canceled. 
        /// The DTM User Interface can also display information about the DTMs state, 
        /// such as "Communication Channel currently closed.
        /// </summary>
        /// <returns>True or False</returns>
        public bool PrepareToReleaseCommunication()
        {
            return m_dtmCoreImpl._PrepareToReleaseCommunication();
        }

        /// <summary>
        /// Release and disconnect the Communication Channel; 
        /// this method should be called only if the system is finalizing 
        /// otherwise the target device is not longer accessible.
        /// </summary>
        /// <returns>True or False</returns>
        public bool ReleaseCommunication()
        {
            return m_dtmCoreImpl._ReleaseCommunication();
        }

        /// <summary>
        /// Prepare Device DTM to be deleted; 
        /// All DTM-internal sequential jobs are stopped, data is saved, allocated resources will be freed.
        /// </summary>
        /// <returns>True or False</returns>
        public bool PrepareToDelete()
        {
            return m_dtmCoreImpl._PrepareToDelete();
        }

        /// <summary>
        /// Set the local language via language ID. 
        /// If the DTM does not support this language, the setting has to be refused.
        /// </summary>
        /// <param name="languageId">The language id.</param>
        /// <returns>True or False</returns>
        public bool SetLanguage(int languageId)
        {
            return m_dtmCoreImpl._SetLanguage(languageId);
        }

        /// <summary>
        /// Get all info of functions that currently available for the received operation state as XML document.
        /// </summary>
        /// <param name="operationState">NORMAL_OPERATION / REQUEST_IN_PROCESS</param>
        /// <returns>The xml string which describes all functions.</returns>
        public string GetFunctions(string operationState)
        {
            return m_dtmCoreImpl._GetFunctions(operationState);
        }

        /// <summary>
        /// Request the execution of a function within the DTM, depend on the received function call.
        /// If the DTM accepts the function call, it returns TRUE, the DTM shall not call IFdtFunction.CloseRequest 
        /// and returns 'requestIsAccepted=true' in the callbackData. 
        /// Otherwise it returns FALSE. In this case the DTM should call IFdtFunction.CloseRequest with proper error information.
        /// </summary>
        /// <param name="invokeId">A unique id, which identifies the request within the DTM and the entire system.</param>
        /// <param name="functionCall">An XML document containing information for the function - defined by the DTM.</param>
        /// <returns>True or False</returns>
        public bool InvokeFunctionRequest(string invokeId, string functionCall)
        {
            return m_dtmCoreImpl._InvokeFunctionRequest(invokeId, functionCall);
        }

        /// <summary>
        /// Data exchange without FDT knowledge, activate and deactivate a private dialog, used for private dialog G02.
        /// </summary>
        /// <param name="enabled">True or False</param>
        /// <returns>True or False</returns>
        public bool PrivateDialogEnabled(bool enabled)
        {
            return m_dtmCoreImpl._PrivateDialogEnabled(enabled);
        }

        /// <summary>
        /// Pass the environment information to the object FdtIDtm adding frame information.
        /// </summary>
        /// <param name="systemTag"> is a FdtString identifiyer of a device instance; This string shall be unique and will be generated by the DTM.</param>
        /// <param name="container">This IFdtContainer interface contains methods and properties for an internal exchange of information between DtmObjects and the FdtContainer.</param>
        /// <param name="frameInfo"> is an XML string that contains frame information. </param>
        /// <returns>True or False</returns>
        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            return m_dtmCoreImpl._Environment2(systemTag, container, frameInfo);
        }

        /// <summary>
        /// Not defined by FDT2.0, used to set system GUI label for dtm.
        /// </summary>
        /// <param name="oSystemGuiLabel">System GUI label</param>
        /// <returns>True or False</returns>
        public bool SetSystemGuiLabel(string oSystemGuiLabel)
        {
            // The result is always true; whatever the implementation does with the label is not
            // reported to the caller.
            m_dtmCoreImpl.SetSystemGuiLabel(oSystemGuiLabel);
            return true;
        }
        #endregion 

        #region IDtmActiveXInformation Member

        /// <summary>
        /// Request the GUID of a registered ActiveX control via FunctionCall entry. 
        /// This methode shall be implemented by the DTM, if ActiveX controls are used by this DTM.
        /// </summary>
        /// <param name="functionCall">See the definition of Function Call </param>
        /// <returns>The GUID of the ActiveX control.</returns>
        public string GetActiveXGuid(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXGuid(functionCall);
        }

        /// <summary>
        /// Request the Progld of a registered ActiveX control via FunctionCall entry. 
        /// This methode shall be implemented by the DTM, if ActiveX controls are used by this DTM.
        /// </summary>
        /// <param name="functionCall">See the definition of Function Call</param>
        /// <returns>The progid of the ActiveX control.</returns>
        public string GetActiveXProgId(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXProgId(functionCall);
        }
        #endregion

        #region IDTMBaseServices
        /// <summary>
        /// DeRegister an ActiveX control and close the associated functioncall. 
        /// This method has to be called, if the GUI is closed. 
        /// </summary>
        /// <param name="invokeId">Unique Id that has been applied to the Functioncall on registration.</param>
        public void CloseRequest(string invokeId)
        {
             // Unlike RegisterActiveXControl, this forwards without returning any status, so the
             // caller cannot learn whether the close succeeded.
             m_dtmCoreImpl._CloseRequest(invokeId);
        }

        /// <summary>
        /// This function returned all strings that are in the actual active language. 
        ///  If no other language than the default language has been activated, the string returned for the requested key is 'PackUp'. 
        /// </summary>
        /// <param name="key">The string to be returned.</param>
        /// <returns>String</returns>
        public string GetNLSString(string key)
        {
            return m_dtmCoreImpl._GetNLSString(key);
        }

        /// <summary>
        /// Locks the data set so that no other user could access and take control of the DTM instance.
        /// </summary>
        /// <returns>True or False</returns>
        public bool LockDataSet()
        {
            return m_dtmCoreImpl._LockDataSet();
        }

        /// <summary>
        /// Unlock the data set.
        /// </summary>
        /// <returns>True or False</returns>
        public bool UnlockDataSet()
        {
            return m_dtmCoreImpl._UnlockDataSet();
        }
        #endregion

        #region IDtmInformation2 Member
        /// <summary>
        /// Get file version of current DTM module, which is called by FDT. 
        /// </summary>
        /// <returns>File version info of DTM.</returns>
        public string GetVersionInfo()
        {
            return m_dtmCoreImpl._GetVersionInfo();
        }

        /// <summary>
        /// Get detail information about current DTM, which is called by FDT.
        /// </summary>
        /// <returns>DTM information info of DTM.</returns>
        public string GetDTMInfo()
        {
            return m_dtmCoreImpl._GetDTMInfo();
        }

        /// <summary>
        /// Items which are defined in DTM Information according file infomation.dtt.
        /// </summary>
        /// <param name="name">Item name which uniquely identifies the item.</param>
        /// <returns>The value of informaton item.</returns>
        public object GetItem(string name)
        {
            return m_dtmCoreImpl._GetItem(name);
        }

        /// <summary>
        /// Set an information item.
        /// </summary>
        /// <param name="name">Information item name</param>
        /// <param name="value">Information item value</param>
        /// <returns>True or False</returns>
        public bool SetItem(string name, object value)
        {
            return m_dtmCoreImpl._SetItem(name, value);
        }
        #endregion

        #region IDtmInformation Member
        /// <summary>
        /// Register an ActiveX control and advice the DtmObject that the GUI is open.
        /// </summary>
        /// <param name="progId">Progld of the ActiveX control as defined by the DTM.</param>
        /// <param name="invokeId">Unique Id that has been applied to the Functioncall. Shall not exceed 256 checadr characters.</param>
        /// <param name="activeXControl">The ActiXControl object wich is used by the Container</param>
        /// <param name="LockDataSet">When it is False the DTM itself cann't call data set lock</param>
        /// <returns>True or False</returns>
        public bool RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            return m_dtmCoreImpl._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);
        }

        /// <summary>
        /// DeRegister an ActiveX control and advice the DtmObject that the GUI is closed.
        /// </summary>
        /// <param name="invokeId">Unique Id that has been applied to the Functioncall.</param>
        /// <param name="UnlockDataSet">When it is False the DTM itself cann't call data set unlock</param>
        /// <returns>True or False</returns>
        public bool UnregisterActiveXControl(string invokeId, bool UnlockDataSet)
        {
            return m_dtmCoreImpl._UnregisterActiveXControl(invokeId, UnlockDataSet);
        }
        #endregion

        #region IDtmInformation2 Member

        /// <summary>
        /// Get device's indentification information.
        /// </summary>
        /// <returns>ILeDeviceIdentification</returns>
        public string GetInformation()
        {
            return m_dtmCoreImpl._GetInformation();
        }

        /// <summary>
        /// This method returns information about the device identification, according to the OPC XI F2 specification.
        /// </summary>
        /// <param name="request">See the definition of the Request argument</param>
        /// <param name="protocolId">See the definition of the ProtocolId argument</param>
        /// <returns>See the definition of the return value</returns>
        public string GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return m_dtmCoreImpl._GetDeviceIdentificationInformation(request, protocolId);
        }
        #endregion

        #region IDtmParameter Member
        /// <summary>
        /// Get Ixmerix specific parameter XML document, snippet for DTM information and snippet for UI sceme definition. 
        /// </summary>
        /// <param name="parameterPath">Aliases for parameter groups are DM or DM_DTM, UI or UI_DTM, LKManager</param>
        /// <returns>Ixmerix specific parameter XML document, snippet for DTM information and snippet for UI sceme definition. </returns>
        public string GetParameters(string parameterPath)
        {
            return m_dtmCoreImpl._GetParameters(parameterPath);
        }

        /// <summary>
        /// Set Ixmerix Specific Parameter XML document (such is ApplicationParameter, UIParameter, LinkInformation)
        /// for DTM copy, save current DTM's parameter settings into a new parameter document for current DTM.
        /// </summary>
        /// <param name="parameterPath">Aliases for parameter groups are DM or DM_DTM, UI or UI_DTM, LKManager </param>
        /// <param name="parameterDocument">Ixmerix specific parameter XML document, Snippet for DTM information. </param>
        /// <returns>True or False</returns>
        public bool SetParameters(string parameterPath, string parameterDocument)
        {
            return m_dtmCoreImpl._SetParameters(parameterPath, parameterDocument);
        }
        #endregion

        #region IDtmOnlineParameter Member
        /// <summary>
        /// Cancel a loaded DTM action. 
        /// Because of possibly different execution time the cancel has no effect for a DTM inherent action that is processed in normal operation state. 
        /// It is only effective when it happens before a action executed in request processes state.
        /// </summary>
        /// <param name="invokeId">A unique ID that has been applied to the Functioncall The invokeld must be 256 characters or less.</param>
        /// <returns>True or False</returns>
        public bool CancelAction(string invokeId)
        {
            // This and the two transfer requests below call non-underscored members, unlike the
            // rest of the class; rename them together if the convention changes.
            return m_dtmCoreImpl.CancelAction(invokeId);
        }

        /// <summary>
        /// FunctionCalls "Device -> PC" - To download parameters from device to the DTM. 
        /// </summary>
        /// <param name="invokeId">A unique ID that has been applied to the Functioncall. </param>
        /// <param name="parameterPath">Aliases for parameter groups are DM or DM_DTM, UI or UI_DTM, LKManager</param>
        /// <returns>True or False</returns>
        public bool DownloadRequest(string invokeId, string parameterPath)
        {
            // Device to PC: this reads parameters from the device into the DTM, so "download" here
            // means toward the DTM.
            return m_dtmCoreImpl.DownloadRequest(invokeId, parameterPath);
        }

        /// <summary>
        /// FunctionCalls "PC -> Device" - To upload parameters from the DTM to the device. 
        /// </summary>
        /// <param name="invokeId">A unique ID that has been applied to the Functioncall. </param>
        /// <param name="parameterPath">Aliases for parameter groups are DM or DM_DTM, UI or UI_DTM, LKManager</param>
        /// <returns>True or False</returns>
        public bool UploadRequest(string invokeId, string parameterPath)
        {
            // PC to device: this writes DTM parameters into the device, so "upload" here means
            // toward the device.
            return m_dtmCoreImpl.UploadRequest(invokeId, parameterPath);
        }
        #endregion

        #region IFdtEvents Memebers
        // Container event notifications are forwarded unchanged; only OnUnlockDataSet returns a
        // result, which lets the implementation accept or refuse the unlock.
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

        #region UCOMIPersistStreamInit Member

        /// <summary>
        /// UCOMIPersist.GetClassID Implement.
        /// </summary>
        public void GetClassID(out Guid pClassID)
        {
            // The out parameter is set to this class's CLSID before the call, and the implementation
            // receives it by value, so it cannot replace what the caller gets.
            pClassID = GetType().GUID;
            m_dtmCoreImpl._GetClassID(pClassID);
        }

        /// <summary>
        /// UCOMIPersist.IsDirty Implement.
        /// </summary>
        /// <returns></returns>
        public int IsDirty()
        {
           // Returns the COM-style int status from the implementation as it is, not a bool.
           return m_dtmCoreImpl._IsDirty();
        }

        /// <summary>
        /// UCOMIPersist.Load Implement.
        /// </summary>
        /// <param name="stream"></param>
        public void Load(UCOMIStream stream)
        {
            // Load and Save hand the COM stream straight to the implementation; the persisted
            // format is defined entirely there.
            m_dtmCoreImpl._Load(stream);
        }

        /// <summary>
        /// UCOMIPersist.Save Implement.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="fClearDirty"></param>
        public void Save(UCOMIStream stream, bool fClearDirty)
        {
            m_dtmCoreImpl._Save(stream, fClearDirty);
        }

        /// <summary>
        /// UCOMIPersist.GetSizeMax Implement.
        /// </summary>
        public void GetSizeMax(out long pcbSize)
        {
            // Set to zero first because an out parameter must be assigned; the implementation
            // receives a copy, so the caller always sees zero.
            pcbSize = 0;
            m_dtmCoreImpl._GetSizeMax(pcbSize);
        }

        /// <summary>
        /// UCOMIPersist.InitNew Implement.
        /// </summary>
        public void InitNew()
        {
            // The parameterless persistence InitNew is separate from IDtm.InitNew(string); they
            // are different overloads and forward to different implementation calls.
            m_dtmCoreImpl._InitNew();
        }
        #endregion

        #region Register COM Function

        /// <summary>
        /// Fdt COM Component Register
        /// </summary>
        /// <param name="t">COM Component Type</param>
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
            // Run by the COM registration process; it registers the component categories listed in
            // the ComCategory attribute so that frame applications can discover this DTM.
            ComCategory.Register(t);
        }

        /// <summary>
        /// Fdt COM Component Unregister
        /// </summary>
        /// <param name="t">COM Component Type</param>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
            // Mirrors RegisterFunction on unregistration so that the category entries do not
            // outlive the class registration.
            ComCategory.Unregister(t);
        }
        #endregion
    }
}
