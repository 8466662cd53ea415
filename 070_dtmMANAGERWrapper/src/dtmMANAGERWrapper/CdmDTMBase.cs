/*
 * Managed base class for a DTM that forwards calls to a native CDTMBase object and answers its
 * callbacks. Subclasses supply the abstract Callback_ members; the virtual ones default to doing
 * nothing or to returning true, false or an empty string. The function and persistence managers
 * are created once and cached, while the other manager wrappers are built anew on each call. _Load
 * and _Save pass a managed stream to the native object as a COM pointer between the OnBefore and
 * OnAfter hooks, and throw COMException on a failing HRESULT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Jigfdt.Fdt100;

namespace dtmMANAGERWrapper
{
    public abstract partial class CdmDTMBase : IdmDTMNotification, IdmContainerServices, IdmDTMStatus, IdmDTMBaseCallback, IdmFdtInterfaceAccess, 
        IdmChannelAdministration, IdmDecoupledMessages, IdmDTMBaseCustomization, IdmDTMDocumentation, IDisposable
    {
        /// <summary>
        /// Native object behind this wrapper. Every getter and persistence method dereferences it
        /// without a null check, so it has to be set before any of them is called.
        /// </summary>
        private unsafe CDTMBase* m_pDTMBase;
        private GCHandle m_gcHandle;
        /// <summary>
        /// Filled lazily by GetPersistenceManager and GetFunctionManager, so repeated calls return
        /// the same instance.
        /// </summary>
        private CdmPersistenceManager m_dmPersistenceManager;
        private CdmFunctionManager m_dmFunctionManager;
        
        /// <summary>
        /// Grants access to the unmanaged instance of DTMBase.
        /// </summary>
        /// <returns>The pointer to the unmanaged DTMBase object</returns>
        public unsafe CDTMBase* GetUnmanagedObject()
        {
            return m_pDTMBase;
        }

        public IntPtr GetHandle()
        {
            // GCHandle.ToIntPtr throws InvalidOperationException if m_gcHandle was never
            // allocated. The returned value can be turned back into the handle with
            // GCHandle.FromIntPtr.
            return GCHandle.ToIntPtr(m_gcHandle);
        }

        public abstract void Callback_SetLanguage(string oDecimalLanguageId);
        public abstract bool Callback_VerifyDeviceType(CdmDeviceType oSelectedDeviceType);
        public virtual void Callback_GetDTMInformation(CdmDTMInformationDocument oInformation) { } // only 090 overrides it
        public abstract Guid Callback_GetClassId();
        public abstract void Callback_Initialize(CdmDeviceType oDeviceType);
        public abstract string Callback_GetTag();
        public virtual bool Callback_PrepareCommunication() { return true; } // only 090 overrides it
        public virtual void OnStateTransition(CdmDTMStateMachine.DTMState eFrom, CdmDTMStateMachine.DTMState eTo, String oCommunicationError) { } // IdmStateObserver for the Impls that declare it without the member
        public abstract bool Callback_PrepareToReleaseCommunication(ref bool bExecuteAsynchronous);
        public abstract bool Callback_ReleaseCommunication();

        public abstract Boolean Callback_InvokeFunction(Int32 lFunctionId, String oInvokeId, String oParameters, ref Boolean bExecuteAsynchronous);

        public virtual Boolean CloseActiveXRequest(String oInvokeId)
        {
            // Passes false for sendAsynchonously to the two-argument overload.
            return CloseActiveXRequest(oInvokeId, false);
        }

        /// <summary>
        /// Both shorter SetState overloads end in the three-argument form with an empty
        /// communication error. The one-argument form also passes bForce false.
        /// </summary>
        public virtual void SetState(CdmDTMStateMachine.DTMState eNewState, bool bForce)
        {
            SetState(eNewState, bForce, "");
        }

        public virtual void SetState(CdmDTMStateMachine.DTMState eNewState)
        {
            SetState(eNewState, false, "");
        }
        public abstract void Callback_GetParameterDocument(CdmDTMParameterDocument oParameterDocument);

        /// <summary>
        /// Optional callbacks have defaults: empty strings, true from the prepare hooks and
        /// Callback_SetItem, false from Callback_SetParameterDocument, and no action elsewhere.
        /// </summary>
        public virtual String Callback_GetVersionInfo()
        {
            return String.Empty;
        }
        public virtual String Callback_GetDTMInformation()
        {
            return String.Empty;
        }

        public virtual void Callback_InitializeLogging()   {}

        public virtual String GetDeviceDescriptionText()
        {
            return String.Empty;
        }

        public virtual bool Callback_PrepareToRelease()
        {
            return true;
        }

        public virtual bool Callback_PrepareToDelete()
        {
            return true;
        }

        public virtual bool Callback_SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            return false;
        }

        public virtual unsafe void Callback_GetDocumentation(int lFunctionId, OperationPhase eOperationPhase, CDocumentation* oDocumentation)
        {
             return;
        }

        public virtual void Callback_LibraryNotification(CdmLibraryNotificationCode.LibraryNotificationCode eNotificationCode)
        {
            return;
        }

        /// <summary>
        /// The default leaves oItemValue exactly as the caller passed it.
        /// </summary>
        public virtual void Callback_GetItem(String oItemName, ref Object oItemValue)
        {
            return;
        }

        public virtual bool Callback_SetItem(String oItemName, Object oItemValue)
        {
            return true;
        }

        public virtual void Callback_OnChildParameterChanged(String oSystemTag) {}

        public virtual unsafe bool Callback_ImportPrivateData(IStream* pStream)
        {
            return true;
        }

        public virtual unsafe bool Callback_ExportPrivateData(IStream* pStream)
        {
            return true;
        }
        
        // get access to managers
        public unsafe CdmUIManager GetUIManager() 
        {
            // Wraps the native pointer in a new CdmUIManager on every call. The parameter
            // document, state machine, device type and user info getters do the same.
            return new CdmUIManager(m_pDTMBase->GetUIManager());
        }

        public unsafe CdmFunctionManager GetFunctionManager()
        {
            // The wrapper is created on the first call only. Later calls return the cached wrapper
            // without asking the native object again.
            if (m_dmFunctionManager == null) {
                m_dmFunctionManager = new CdmFunctionManager(m_pDTMBase->GetFunctionManager());
            }
            return m_dmFunctionManager;
        }

        public unsafe CdmDTMParameterDocument GetParameterDocument() 
        {
            return new CdmDTMParameterDocument(m_pDTMBase->GetParameterDocument());
        }

        public unsafe CdmPersistenceManager GetPersistenceManager()
        {
            if(m_dmPersistenceManager == null)
            {
            m_dmPersistenceManager = new CdmPersistenceManager(m_pDTMBase->GetPersistenceManager());
            }
            return m_dmPersistenceManager;
       }

        public unsafe CdmDTMStateMachine GetStateMachine() 
        {
            return new CdmDTMStateMachine(m_pDTMBase->GetStateMachine());
        }

        public unsafe CdmDeviceType GetDeviceType() 
        {
            return new CdmDeviceType(m_pDTMBase->GetDeviceType());
        }

        public unsafe void RegisterLibraryNotification(CdmLibraryNotificationCode.LibraryNotificationCode eNotificationCode, bool bSetOrClear)
        {
            // The managed enum value is converted by MarshalHelper.EnumToInt and cast to the
            // native LibraryNotificationCode; bSetOrClear is passed through unchanged.
            m_pDTMBase->RegisterLibraryNotification((LibraryNotificationCode)(Telnelin.Interop.MarshalHelper.EnumToInt(typeof(CdmLibraryNotificationCode.LibraryNotificationCode), eNotificationCode)), bSetOrClear);
        }

        public unsafe CdmUserInfo GetUserInfo() 
        {
            return new CdmUserInfo(m_pDTMBase->GetUserInfo());
        }

        public virtual unsafe void _InitNew()
        {
            int hr;
            hr = this.m_pDTMBase->InitNew();
            // HRESULTs below zero are failures. S_OK (0) and S_FALSE (1) return normally, while
            // any negative code is raised as a COMException that carries that code.
            if (hr < 0)
            {
                throw(new COMException("COM_ERROR", hr));
            }
        }

        public unsafe void LockPublishUnlockSequence()
        {
            m_pDTMBase->LockPublishUnlockSequence();
        }

        public unsafe void _Load(UCOMIStream pStream)
        {
            // OnBeforeLoad always runs first, but OnAfterLoad runs only after a successful load,
            // because a failing HRESULT throws before it is reached.
            OnBeforeLoad();
            int hr;
            Object newVal = pStream;
            IntPtr i1;
            // GetComInterfaceForObject returns a pointer with an added reference. Marshal.Release
            // drops that reference right after the native call and before the HRESULT check, so it
            // is not kept on failure either.
            i1 = Marshal.GetComInterfaceForObject(newVal, typeof(UCOMIStream));
            hr = this.m_pDTMBase->Load((IStream*)i1.ToPointer());
            Marshal.Release(i1);
            if (hr < 0)
            {
                throw(new COMException("COM_ERROR", hr));
            }
            OnAfterLoad();
        }

        public unsafe void _Save(UCOMIStream pStream, bool bClearDirty)
        {
            OnBeforeSave();
            int hr;
            Object newVal = pStream;
            IntPtr i1;
            i1 = Marshal.GetComInterfaceForObject(newVal, typeof(UCOMIStream));
            // bClearDirty becomes the native value 1 or 0. The stream pointer is handled as in
            // _Load, and OnAfterSave is skipped when the save fails.
            hr = this.m_pDTMBase->Save((IStream*)i1.ToPointer(), (bClearDirty ? 1 : 0));
            Marshal.Release(i1);
            if (hr < 0)
            {
                throw(new COMException("COM_ERROR", hr));
            }
            OnAfterSave();
        }

        public unsafe Int32 _IsDirty()
        {
            // Returns the native result unchanged as an Int32 rather than converting it to a bool.
            return this.m_pDTMBase->IsDirty();
        }

        public virtual void OnBeforeLoad() {}
        public virtual void OnBeforeSave() {}
        public virtual void OnAfterLoad() {}
        public virtual void OnAfterSave() {}

        protected virtual void Dispose(bool b)
        {
            // With b true only DisposeManaged runs, and with b false only ReleaseUnmanaged runs.
            // The public Dispose always passes true.
            if (b)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running for an object that has already been disposed.
            GC.SuppressFinalize(this);
        }

        public abstract string Callback_GetDeviceIdentificationInformation(CdmDeviceType oRequestDeviceType, string oProtocolId);
    }

} // namespace dtmMANAGERWrapper
