/*
 * Exposes a device type manager as a COM object that a frame application reaches through FDT
 * interfaces, linked-DTM-list and base-service interfaces, and stream persistence. The constructor
 * creates one CdmDTMCoreImpl per COM instance, and nearly every instance method hands its
 * arguments to the matching underscore-prefixed method on it and returns its result unchanged. All
 * state therefore lives in that implementation object, not in this class. The exceptions are
 * SetSystemGuiLabel, GetClassID and GetSizeMax, which set or return a value here as well. Two
 * static hooks add and remove the component category when the assembly is registered or
 * unregistered for COM.
 */
using System;
using System.Runtime.InteropServices;

using Jigfdt.Fdt100; //FDT Interface
using Jigfdt.COMInterop; //Persist Interface


namespace Telnelin.FDT.StdCommDTM
{
	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated, so COM clients can use the
	/// object only through the interfaces listed on the class. The Guid attribute fixes the CLSID
	/// that GetClassID reports.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("325A9EAC-0162-4174-86FB-413B67D9E678")]
    [ProgId("Telnelin.FDT.StdCommDTM")]
    [Telnelin.Interop.ComCategoryAttribute(new String[] { "036D1490-387B-11D4-86E1-00E0987270B9" })]
	////////////////////////////////
    // class for the CdmDTMCore CoClass implementation
    ////////////////////////////////
    [ComVisible(true)]
    public class CdmDTMCore : IDtm, IDtm2, IDtmActiveXInformation, global::Interop.dtmMANAGERSatellite_01.IDTMBaseServices, IDtmInformation, IDtmInformation2, IDtmParameter, IFdtEvents, global::Interop.dtmMANAGERSatellite_01.ILinkedDTMList, IDtmChannel, UCOMIPersistStreamInit, UCOMIPersist
    {
        // Assigned once in the constructor and never replaced here, so every call on this object
        // reaches the same implementation instance and its state.
        private CdmDTMCoreImpl m_dtmCoreImpl;

        public CdmDTMCore()
        {
            m_dtmCoreImpl = new CdmDTMCoreImpl();
            // Initialize receives the module of the runtime type, which is a derived class's
            // module if this class is subclassed, together with this wrapper instance.
            m_dtmCoreImpl.Initialize(this.GetType().Module, this);
        }

        // Interface methods for IDtm interface

        public bool Environment(string systemTag, IFdtContainer container)
        {
            // The container and system tag go to the implementation. Environment2 below does the
            // same but also passes frameInfo.
            return m_dtmCoreImpl._Environment(systemTag, container);
        }

        // This IDtm overload takes a device type. The parameterless InitNew near the end belongs
        // to the persistence interface and reaches a different overload of _InitNew.
        public bool InitNew(string deviceType)
        {
            return m_dtmCoreImpl._InitNew(deviceType);
        }

        public bool Config(string userInfo)
        {
            return m_dtmCoreImpl._Config(userInfo);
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

        public String GetFunctions(string operationState)
        {
            return m_dtmCoreImpl._GetFunctions(operationState);
        }

        public bool InvokeFunctionRequest(string invokeId, string functionCall)
        {
            return m_dtmCoreImpl._InvokeFunctionRequest(invokeId, functionCall);
        }
     
        // Interface methods for IDtm2 interface

        public bool PrivateDialogEnabled(bool enabled)
        {
            return m_dtmCoreImpl._PrivateDialogEnabled(enabled);
        }

        public bool Environment2(string systemTag, IFdtContainer container, string frameInfo)
        {
            return m_dtmCoreImpl._Environment2(systemTag, container, frameInfo);
        }

        public bool SetSystemGuiLabel(string oSystemGuiLabel)
        {
            // Any outcome of the implementation call is discarded, so this method reports true
            // whenever the call does not throw.
            m_dtmCoreImpl.SetSystemGuiLabel(oSystemGuiLabel);
            return true;
        }
        // Interface methods for IDtmActiveXInformation interface

        public string GetActiveXGuid(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXGuid(functionCall);
        }

        public String GetActiveXProgId(string functionCall)
        {
            return m_dtmCoreImpl._GetActiveXProgId(functionCall);
        }


        // Interface methods for IDtmBaseServices interface

        public void CloseRequest(string invokeId)
        {
            m_dtmCoreImpl._CloseRequest(invokeId);
        }

        public string  GetNLSString(string key)
        {
            return m_dtmCoreImpl._GetNLSString(key);
        }

        public bool LockDataSet(){
            return m_dtmCoreImpl._LockDataSet();
        }

        public bool UnlockDataSet(){
            return m_dtmCoreImpl._UnlockDataSet();
        }

        public String GetVersionInfo() { 
		    return m_dtmCoreImpl._GetVersionInfo(); 
	    }


        public String GetDTMInfo(){ 
		    return m_dtmCoreImpl._GetDTMInfo(); 
	    }

        public Object GetItem(string name)
        {
            return m_dtmCoreImpl._GetItem(name);
        }

        public bool SetItem(string name, object value)
        {
            return m_dtmCoreImpl._SetItem(name, value);
        }

        // The bool parameter named LockDataSet hides the LockDataSet method inside this body. It
        // is passed through as a flag and does not call that method. UnregisterActiveXControl
        // handles UnlockDataSet the same way.
        public bool RegisterActiveXControl(string progId, string invokeId, IDtmActiveXControl activeXControl, bool LockDataSet)
        {
            return m_dtmCoreImpl._RegisterActiveXControl(progId, invokeId, activeXControl, LockDataSet);
        }

        public bool UnregisterActiveXControl(string invokeId, bool UnlockDataSet)
        {
            return m_dtmCoreImpl._UnregisterActiveXControl(invokeId, UnlockDataSet);
        }


        // Interface methods for IDtmInformation interface

        public string GetInformation()
        {
            return m_dtmCoreImpl._GetInformation();
        }

        public string  GetDeviceIdentificationInformation(string request, string protocolId)
        {
            return m_dtmCoreImpl._GetDeviceIdentificationInformation(request, protocolId);
        }


        // Interface methods for IDtmParameter interface

        public string  GetParameters(string parameterPath)
        {
            return m_dtmCoreImpl._GetParameters(parameterPath);
        }

        public bool SetParameters(string parameterPath, string parameterDocument)
        {
            return m_dtmCoreImpl._SetParameters(parameterPath, parameterDocument);
        }


        // Interface methods for IFdtEvents interface

        public void OnChildParameterChanged(string systemTag)
        {
            // IFdtEvents callbacks arrive from the container and are forwarded as they are.
            // OnUnlockDataSet is the only one that returns a value.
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


        // Interface methods for ILinkedDTMList interface

        public void SetBusInformation(int deviceIndex, string busInformation)
        {
            // The linked-list methods address entries by deviceIndex. This wrapper does not check
            // the range; the implementation does whatever checking there is.
            m_dtmCoreImpl._SetBusInformation(deviceIndex, busInformation);
        }

        public string GetTag(int deviceIndex)
        {
            return m_dtmCoreImpl._GetTag(deviceIndex);
        }

        public void Clear()
        {
            m_dtmCoreImpl._Clear();
        }

        public string GetBusInformation(int deviceIndex)
        {
            return m_dtmCoreImpl._GetBusInformation(deviceIndex);
        }

        public void Refresh(string channelPath, string protocolId)
        {
            m_dtmCoreImpl._Refresh(channelPath, protocolId);
        }

        public string GetName(int deviceIndex)
        {
            return m_dtmCoreImpl._GetName(deviceIndex);
        }

        public int GetCount()
        {
            return m_dtmCoreImpl._GetCount();
        }

        // Returns the channel collection for the IDtmChannel interface, built by the
        // implementation.
        public IFdtChannelCollection GetChannels()
        {
            return m_dtmCoreImpl._GetChannels();
        }

        public void GetClassID(out Guid pClassID)
        {
            // The class ID is taken from the Guid attribute of the runtime type. Guid is a struct,
            // so the implementation receives a copy and cannot change the value returned through
            // pClassID.
            pClassID = this.GetType().GUID;
            m_dtmCoreImpl._GetClassID(pClassID);
        }

        public int IsDirty()
        {
            // The int from the implementation is returned unchanged to the persistence caller.
            return m_dtmCoreImpl._IsDirty();
        }

        public void Load(System.Runtime.InteropServices.UCOMIStream stream)
        {
            // Load and Save pass the COM stream straight to the implementation, which owns the
            // serialization format.
            m_dtmCoreImpl._Load(stream);
        }

        public void Save(System.Runtime.InteropServices.UCOMIStream stream, bool fClearDirty)
        {
            m_dtmCoreImpl._Save(stream, fClearDirty);
        }

        public void GetSizeMax(out long pcbSize)
        {
            // new long() is zero. Because the long is passed to _GetSizeMax by value, the value
            // the caller receives through pcbSize is the zero set on this line.
            pcbSize = new long();
            m_dtmCoreImpl._GetSizeMax(pcbSize);
        }

        public void InitNew()
        {
            m_dtmCoreImpl._InitNew();
        }


        // component category registration/unregistration methods
        [ComRegisterFunction()]
        public static void RegisterFunction(Type t)
        {
			Telnelin.Interop.ComCategory.Register(t);
        }

        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type t)
        {
           // The counterpart to RegisterFunction. It runs during COM unregistration for the same
           // type.
           Telnelin.Interop.ComCategory.Unregister(t);
        }
    }
}
