internal partial class Module1
{
    /// <summary>
    /// The reason field uses the all-ones value, unchecked((uint)-1), as its unset marker; any
    /// other value, including 0, counts as set.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet()
    {
        return ((byte)(((__native_dllmain_reason == unchecked(((uint)(-1))))) ? (0) : (1))) != 0;
    }
    
    /// <summary>
    /// True only when the stored DllMain reason is exactly 1; the unset marker and every other
    /// value give false. IsUnexpectedDllState accepts only this value and 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllProcessAttach()
    {
        return ((byte)(((__native_dllmain_reason == 1U)) ? (1) : (0))) != 0;
    }
    
    /// <summary>
    /// True only for a stored reason of 0, the other value that IsUnexpectedDllState treats as
    /// expected.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsDllProcessDetach()
    {
        return ((byte)(((__native_dllmain_reason == 0U)) ? (1) : (0))) != 0;
    }
    
    /// <summary>
    /// Applies the same unset test as IsDllMainReasonSet to the separate vcclrit reason field.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsVcclrItReasonSet()
    {
        return ((byte)(((__native_vcclrit_reason == unchecked(((uint)(-1))))) ? (0) : (1))) != 0;
    }
    
    /// <summary>
    /// Three conditions are ORed bitwise, so any one makes the result true: the DllMain reason is
    /// unset, the vcclrit reason is set, or the DllMain reason is neither 1 nor 0. For example,
    /// reason 1 with vcclrit unset gives 0|0|0, which is false. Reason 2 makes the third term 1,
    /// which is true. An unset reason makes the first term 1, and the third term is also 1, since
    /// all-ones is neither 1 nor 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsUnexpectedDllState()
    {
        return ((byte)(
            ((__native_dllmain_reason == unchecked((uint)(-1))) ? 1 : 0)
            | ((__native_vcclrit_reason == unchecked((uint)(-1))) ? 0 : 1)
            | (((((byte)((__native_dllmain_reason == 1U) ? 1 : 0)) == 0)
            && (((byte)((__native_dllmain_reason == 0U) ? 1 : 0)) == 0)) ? 1 : 0))) != 0;
    }
    
    internal static unsafe int KeepCookieAlive(void* cookie)
    {
        global::System.GC.KeepAlive(int.MaxValue);
        return 0;
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStartupInProgress()
    {
        // Startup counts as in progress in two cases: HasPerProcess holds and InitializedPerProcess
        // is not yet set, or HasNative holds, InitializedNative is not yet set, and native startup is
        // still uninitialized.
        return ((byte)((((HasPerProcess() && !InitializedPerProcess) || (HasNative() && !InitializedNative && (__native_startup_state == (__enative_startup_state.__uninitialized))))) ? (1) : (0))) != 0;
    }
    
    /// <summary>
    /// Reports the ModuleInitialized field directly; nothing here computes or sets it.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return ModuleInitialized;
    }
    
    /// <summary>
    /// Setting Generation to 0 makes OnDomainUnload skip its whole body, because that method first
    /// requires Generation to be nonzero.
    /// </summary>
    internal static void ClearExitFlag()
    {
        Generation = 0;
    }
    
    /// <summary>
    /// Resetting Counter to 0 re-arms OnDomainUnload. Its Interlocked.Exchange lets exactly one
    /// caller through each time Counter goes from 0 to 1.
    /// </summary>
    internal static void ClearExitGuard()
    {
        Counter = 0;
    }
    
    /// <summary>
    /// Only clears IsActive; no other startup field is touched.
    /// </summary>
    internal static void ClearStartupFlag()
    {
        IsActive = false;
    }
    
    /// <summary>
    /// Each Reset method here writes c.Progress.State.None into its own field: LastState here, then
    /// StateBackup, PendingState and ProgressState. Each field can therefore be reset on its own.
    /// </summary>
    internal static void ResetAppDomainState()
    {
        LastState = (c.Progress.State.None);
    }
    
    internal static void ResetLoaderState()
    {
        StateBackup = (c.Progress.State.None);
    }
    
    internal static void ResetRegistrationState()
    {
        PendingState = (c.Progress.State.None);
    }
    
    internal static void ResetUnloadState()
    {
        ProgressState = (c.Progress.State.None);
    }
    
    /// <summary>
    /// The failure message is stored in the GC handle before InitializeDefaultDomain runs, so a
    /// later GetGCHandleTarget on the same object returns this message if that call fails. The slot
    /// must already hold a live handle from AllocGCHandle, since SetGCHandleTarget rebuilds the
    /// handle from its stored value.
    /// </summary>
    internal static unsafe void FailAppDomainInit(global::c.LanguageSupport* args)
    {
        SetGCHandleTarget(((GcRootString*)(args)), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }
    
    /// <summary>
    /// Like FailAppDomainInit, it first overwrites the stored message and then subscribes
    /// OnDomainUnload through AddDomainUnloadHandler. A failure during subscription is therefore
    /// reported with the unload-registration message.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void RegisterUnloadEvents(global::c.LanguageSupport* args)
    {
        SetGCHandleTarget(((GcRootString*)(args)), "The C++ module failed to load during registration for the unload events.\n");
        AddDomainUnloadHandler(new global::System.EventHandler(OnDomainUnload));
    }
    
    /// <summary>
    /// Thin wrapper used by CleanupAfterFailure; OnDomainUnload calls _app_exit_callback directly
    /// instead.
    /// </summary>
    internal static void InvokeAppExitCallback()
    {
        _app_exit_callback();
    }
    
    /// <summary>
    /// _exit_callback runs first, while the initialization flags still read as set; they are
    /// cleared only afterwards. The cookie argument is not read and 0 is always returned.
    /// </summary>
    internal static unsafe int RunExitCleanup(void* cookie)
    {
        _exit_callback();
        InitializedPerProcess = false;
        // InitializedNativeFromCctor guards the C runtime exit, so _cexit runs at most once and the
        // startup state is reset to uninitialized only when it ran. InitializedPerProcess and
        // InitializedNative are cleared in every case.
        if (InitializedNativeFromCctor)
        {
            _cexit();
            __native_startup_state = (__enative_startup_state.__uninitialized);
            InitializedNativeFromCctor = false;
        }
        InitializedNative = false;
        return 0;
    }
    
    /// <summary>
    /// Runs at most once per arming. Generation must be nonzero, and the caller must be the one
    /// that swaps Counter from 0 to 1. A second unload event sees Counter already at 1 and returns
    /// without work. The reliability attributes mark it for use inside a constrained execution
    /// region.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute()]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnDomainUnload(object source, global::System.EventArgs arguments)
    {
        if (((Generation != 0) && (0 == global::System.Threading.Interlocked.Exchange(ref Counter, 1)))) 
        {
            // The counter is decremented before the exit callback runs, and the result is kept, so
            // only the caller that brings LoadedDomainCount to zero calls UninitializeDefaultDomain
            // after the callback.
            bool canTeardown = (0 == global::System.Threading.Interlocked.Decrement(ref LoadedDomainCount));
            // The exit callback runs for every caller that got past the guard, whether or not the
            // count reached zero. Example: with two loaded domains, the first unload drops the
            // count to 1 and only runs the callback. The last drops it to 0 and also tears down
            // the default domain.
            _app_exit_callback();
            if (canTeardown) 
            {
                UninitializeDefaultDomain();
            }
        }
    }
    
    /// <summary>
    /// Undoes the LoadedDomainCount increment made by LoadNativeModule and runs the app exit
    /// callback. LoadNativeModule calls it only after that increment completed, so each decrement
    /// here pairs with exactly one increment.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void CleanupAfterFailure(global::c.LanguageSupport* this_, global::System.Exception innerException)
    {
        // Exceptions thrown during cleanup are not allowed to escape. They are handed to
        // ThrowNestedModuleLoadException together with the load exception that started the
        // cleanup.
        try 
        {
            // Same rule as OnDomainUnload: only the caller that brings LoadedDomainCount to zero goes
            // on to UninitializeDefaultDomain.
            bool canTeardown = (0 == global::System.Threading.Interlocked.Decrement(ref LoadedDomainCount));
            InvokeAppExitCallback();
            if (canTeardown) 
            {
                UninitializeDefaultDomain();
            }
        }
        catch (global::System.Exception finallyException) 
        {
            ThrowNestedModuleLoadException(innerException, finallyException);
        }
        catch 
        {
            // Catches throws that are not Exception objects. With no managed exception available,
            // null is passed as the second exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }
    
    /// <summary>
    /// Order matters: the generic load-failure message is stored first, the domain count is
    /// incremented, and only then does InitializeLanguageSupport run. On any failure the count is
    /// rolled back through CleanupAfterFailure. ThrowModuleLoadException then receives whatever
    /// message the GC handle holds at that point, which later steps may have replaced with a more
    /// specific one.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void LoadNativeModule(global::c.LanguageSupport* this_)
    {
        bool __finallyCalled = false;
        // Prepares the following catch and finally blocks ahead of time as a constrained execution
        // region.
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try 
        {
            SetGCHandleTarget(((GcRootString*)(this_)), "The C++ module failed to load.\n");
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try 
            {
            }
            finally 
            {
                // The increment and the flag sit in the finally block of an empty try because the
                // runtime defers a thread abort until a finally block ends. Either both happen or
                // neither does.
                global::System.Threading.Interlocked.Increment(ref LoadedDomainCount);
                __finallyCalled = true;
            }
            InitializeLanguageSupport(this_);
        }
        catch (global::System.Exception __exception) 
        {
            // Cleanup, which decrements LoadedDomainCount again, runs only if the increment above
            // completed. Otherwise the counter would drop below the number of successful loads.
            if (__finallyCalled) 
            {
                CleanupAfterFailure(this_, __exception);
            }
            ThrowModuleLoadException(GetGCHandleTarget(((GcRootString*)(this_))), __exception);
        }
        catch 
        {
            if (__finallyCalled) 
            {
                CleanupAfterFailure(this_, null);
            }
            // Throws that are not Exception objects are reported with default(Exception), which is
            // null, as the inner exception.
            ThrowModuleLoadException(GetGCHandleTarget(((GcRootString*)(this_))), default(global::System.Exception));
        }
    }

    /// <summary>
    /// Allocates the GC handle slot at the start of the object and returns the same pointer it was
    /// given; FreeHandleRef releases that slot.
    /// </summary>
    internal static unsafe global::c.LanguageSupport* CreateHandleRef(global::c.LanguageSupport* this_)
    {
        AllocGCHandle(((GcRootString*)(this_)));
        return this_;
    }
    
    internal static unsafe void FreeHandleRef(global::c.LanguageSupport* this_)
    {
        FreeGCHandle(((GcRootString*)(this_)));
    }
    
    /// <summary>
    /// GCHandle.Alloc(null) creates a normal handle with no target yet, and its value is stored as
    /// a 32-bit int in the first four bytes of the object. SetGCHandleTarget later fills in the
    /// string, and FreeGCHandle releases the handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe GcRootString* AllocGCHandle(GcRootString* this_)
    {
        global::System.IntPtr intPtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
        (*(int*)((byte*)(this_) + 0)) = intPtr.ToInt32();
        return this_;
    }
    
    /// <summary>
    /// After Free the slot is zeroed. Calling this again, or calling SetGCHandleTarget or
    /// GetGCHandleTarget afterwards, passes a zero IntPtr to GCHandle.FromIntPtr, which throws
    /// InvalidOperationException.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void FreeGCHandle(GcRootString* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)((byte*)(this_) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        handle.Free();
        (*(int*)((byte*)(this_) + 0)) = 0;
    }
    
    /// <summary>
    /// Replaces the handle's target in place. The handle value stored in the object does not
    /// change, so any later read of the slot sees the new string.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe GcRootString* SetGCHandleTarget(GcRootString* this_, string value)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)((byte*)(this_) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        handle.Target = value;
        return this_;
    }
    
    /// <summary>
    /// Returns null if no message was ever stored, since the handle was allocated with a null
    /// target. The cast throws InvalidCastException if the target is not a string.
    /// </summary>
    internal static unsafe string GetGCHandleTarget(GcRootString* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)((byte*)(this_) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((string)(handle.Target));
    }
    
    /// <summary>
    /// When FiberHandle is nonzero, rebuilds the GCHandle from its value and returns that handle
    /// boxed as a ValueType; otherwise returns null. It returns the handle itself, not the handle's
    /// target.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe global::System.ValueType GetThreadObject()
    {
        if ((FiberHandle != null)) 
        {
            global::System.IntPtr intPtr = new global::System.IntPtr(FiberHandle);
            return global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
        }
        return null;
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void SetThreadObject(object value)
    {
        // The stored handle value is cleared before SetLockObject runs.
        FiberHandle = 0;
        SetLockObject(value);
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
        return ((byte)((((GetLockObject() == null)) ? (0) : (1)))) != 0;
    }
    
    /// <summary>
    /// Keeps a nesting depth in ThreadIndex. On the first entry, when no lock object exists, a new
    /// object is installed and the depth is reset to 0; the common increment then makes it 1. Each
    /// further entry only adds 1. Example: three entries give depth 3, and three ExitLockScope
    /// calls bring it back to 0 and clear the lock object.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void EnsureLockObject()
    {
        if ((!HasLockObject())) 
        {
            object value = (new object());
            FiberHandle = 0;
            SetLockObject(value);
            ThreadIndex = 0;
        }
        ThreadIndex = (ThreadIndex + 1);
    }
    
    /// <summary>
    /// Undoes one EnsureLockObject call.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static void ExitLockScope()
    {
        ThreadIndex = (ThreadIndex - 1);
        // When the last nesting level is left, ClearLockObject is called. A further exit without a
        // matching enter drives the depth below zero.
        if ((ThreadIndex == 0)) 
        {
            ClearLockObject();
        }
    }

    /// <summary>
    /// Locks whatever GetLockObject currently returns. Monitor.Enter throws ArgumentNullException
    /// when that is null, so a lock object must exist first. Each EnterLock needs a matching
    /// ExitLock on the same thread.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static void EnterLock()
    {
        global::System.Threading.Monitor.Enter(GetLockObject());
    }
    
    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
    /// lock on that object.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static void ExitLock()
    {
        global::System.Threading.Monitor.Exit(GetLockObject());
    }
    
    /// <summary>
    /// Unlike EnterLock, it does nothing and returns false when no lock object exists. True means
    /// the monitor is now held and the caller must release it, for example with TryExitLock.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool valuelocked = false;
        if (HasLockObject()) 
        {
            global::System.Threading.Monitor.Enter(GetLockObject());
            valuelocked = true;
        }
        return valuelocked;
    }
    
    /// <summary>
    /// Returns true only after releasing the monitor; with no lock object it returns false without
    /// touching any monitor.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool valuelocked = false;
        if (HasLockObject()) 
        {
            global::System.Threading.Monitor.Exit(GetLockObject());
            valuelocked = true;
        }
        return valuelocked;
    }
    
    /// <summary>
    /// Adds one level of lock depth and then reports whether a lock object is present. The depth is
    /// raised even when the result is false.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnsureAndCheckLock()
    {
        EnsureLockObject();
        return HasLockObject();
    }
    
    /// <summary>
    /// Follows the same steps as ExitLockScope: it lowers the depth and clears the lock object when
    /// the depth reaches exactly 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static void DecrementLockDepth()
    {
        ThreadIndex = (ThreadIndex - 1);
        if ((ThreadIndex == 0)) 
        {
            ClearLockObject();
        }
    }
    
    /// <summary>
    /// Sets up the per-module exit list only when EnsureAndCheckLock reports a lock object,
    /// returning 1 then and 0 otherwise. The 128-byte buffer is paired with a recorded size of 32:
    /// 32 entries of 4 bytes each, the pointer width that the int casts in this file assume.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe int _initatexit_m()
    {
        bool lockvalue = true;
        int retval = 0;
        if ((EnsureAndCheckLock() == lockvalue)) 
        {
            __onexitbegin_m = (((delegate*<void>*)(global::System.Runtime.InteropServices.Marshal.AllocHGlobal(128).ToPointer())));
            // The begin field keeps the value returned by _encode_pointer, not the raw allocation.
            // End is copied from it, so begin and end start equal.
            __onexitbegin_m = ((delegate*<void>*)(_encode_pointer(__onexitbegin_m)));
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32U;
            retval = 1;
        }
        return retval;
    }
    
    /// <summary>
    /// Performs the same setup as _initatexit_m for the app-domain exit list. It returns 1 even
    /// when no lock object is present and the list is left untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe int _initatexit_app_domain()
    {
        bool lockvalue = true;
        if ((EnsureAndCheckLock() == lockvalue)) 
        {
            __onexitbegin_app_domain = (((delegate*<void>*)(global::System.Runtime.InteropServices.Marshal.AllocHGlobal(128).ToPointer())));
            __onexitbegin_app_domain = ((delegate*<void>*)(_encode_pointer(__onexitbegin_app_domain)));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32U;
        }
        return 1;
    } 
    
    /// <summary>
    /// Copies nothing: the destination pointer is returned unchanged and the source is ignored.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::std._Container_base_aux* CopyContainerBase(global::std._Container_base_aux* _Left_arg, global::std._Container_base_aux* _Right_arg)
    {
        return _Left_arg;
    }
    
    /// <summary>
    /// The message string is read from byte offset 12 inside the error object and returned as a C
    /// string through StringCStr. GetRuntimeErrorMessage uses the same offset.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(global::std.logic_error* this_)
    {
        return StringCStr(((global::std.basic_string*)(((byte*)(this_)) + 12)));
    }
    
    internal static unsafe sbyte* GetRuntimeErrorMessage(global::std.runtime_error* this_)
    {
        return StringCStr(((global::std.basic_string*)(((byte*)(this_)) + 12)));
    }

    /// <summary>
    /// Registers pf with _atexit_m_appdomain. Any nonzero result is treated as fatal, and abort is
    /// called instead of returning an error.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
        if ((_atexit_m_appdomain(pf) != 0)) 
        {
            abort();
        }
    }
    
    /// <summary>
    /// Builds an 8-byte node: the next-node pointer at offset 0 and the facet pointer at offset 4,
    /// both stored as 32-bit ints. RegisterFacet allocates exactly 8 bytes for it.
    /// </summary>
    internal static unsafe global::std._Fac_node* InitFacetNode(global::std._Fac_node* this_, global::std._Fac_node* _Nextarg, global::std.locale.facet* _Facptrarg)
    {
        (*(int*)(((byte*)(this_)) + 0)) = ((int)(_Nextarg));
        (*(int*)(((byte*)(this_)) + 4)) = ((int)(_Facptrarg));
        return this_;
    }    
    
    /// <summary>
    /// Walks the facet list from _Fac_head, destroying every node while holding the lockit, and
    /// leaves _Fac_head null. RegisterFacet registers it as a module exit callback.
    /// </summary>
    internal static unsafe void _Fac_tidy_m()
    {
        bool __finallyCalled;
        global::std._Fac_node* this_;
        int _Lockit;
        __finallyCalled = false;
        _Lockit = 0;
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try 
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try 
            {
            }
            finally 
            {
                // Taking the lockit inside a finally block keeps the acquire and the flag
                // together. The outer finally then releases the lockit exactly when it was taken.
                EnterLockit(_Lockit);
                __finallyCalled = true;
            }
            while ((_Fac_head != null)) 
            {
                this_ = _Fac_head;
                // The next pointer is read from offset 0 before the current node is destroyed,
                // because DestroyFacetNode releases the node memory.
                _Fac_head = ((global::std._Fac_node*)((*(int*)(((byte*)(_Fac_head)) + 0))));
                DestroyFacetNode(this_, 1U);
            }
        }
        finally 
        {
            if (__finallyCalled) 
            {
                ExitLockit(_Lockit);
            }
        }
    }
    
    /// <summary>
    /// Runs the node's destructor and, when bit 1 of the flags is set, also frees its memory; the
    /// flag value 1 passed by _Fac_tidy_m does both. The pointer is returned even after being
    /// freed, so callers must not use it.
    /// </summary>
    internal static unsafe void* DestroyFacetNode(global::std._Fac_node* this_, uint __flags)
    {
        DestructFacetNode(this_);
        if ((((__flags & 1U)) != 0)) 
        {
            delete(this_);
        }
        return this_;
    }
    
    /// <summary>
    /// Pushes a new node onto the front of the list headed by _Fac_head. The tidy callback is
    /// registered only when the head is null before the push.
    /// </summary>
    internal static unsafe void RegisterFacet(global::std.locale.facet* _Facptr)
    {
        if ((_Fac_head == null)) 
        {
            _AtModuleExit_m(((delegate*<void>)(&_Fac_tidy_m)));
        }
        global::std._Fac_node* _Newnode = ((global::std._Fac_node*)(@new(8)));
        bool __objectInvariant = false;
        global::std._Fac_node* result;
        try 
        {
            if ((_Newnode != null)) 
            {
                result = InitFacetNode(_Newnode, _Fac_head, _Facptr);
            }
            else 
            {
                result = null;
            }
            __objectInvariant = true;
        }
        finally 
        {
            // If InitFacetNode throws, the flag stays false and the raw allocation is deleted; on
            // success the node is kept.
            if ((__objectInvariant == false)) 
            {
                delete(_Newnode);
            }
        }
        _Fac_head = result;
    }
    
    /// <summary>
    /// Like CopyContainerBase, it returns the destination unchanged and reads nothing from the
    /// source.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::std.NativeCopyBlock* CopyBufferRef(global::std.NativeCopyBlock* _Left_arg, global::std.NativeCopyBlock* _Right_arg)
    {
        return _Left_arg;
    }

    /// <summary>
    /// Uses the module that defines c.ThisModule as the module whose metadata tokens are resolved.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static global::System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(global::c.ThisModule).Module.ModuleHandle;
    }
    
    /// <summary>
    /// The pointer value passed in is never called. It is reinterpreted as a metadata method token
    /// and resolved in this module, and the method's native entry point is returned as a callable
    /// function pointer.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        global::System.ModuleHandle mod = GetThisModuleHandle();
        global::System.RuntimeMethodHandle handle = (mod.ResolveMethodHandle(((int)((void*)(methodToken)))));
        global::System.IntPtr ptr = (handle.GetFunctionPointer());
        return ((delegate*<void*>)(ptr.ToPointer()));
    }
    
    /// <summary>
    /// The native object holds, at byte offset 8, a GC handle to its managed CdmBusInformation. The
    /// BSTR is converted with MarshalHelper.ToManagedString and passed to that object's Parse.
    /// </summary>
    internal static unsafe void ParseBusInformation(global::dtmMANAGERWrapper._CBusInformation* this_
        , global::_bstr_t* oBusInformation)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 8)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmBusInformation)(handle.Target)).Parse((global::Telnelin.Interop.MarshalHelper.ToManagedString(oBusInformation)));
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBusInformationValid(global::dtmMANAGERWrapper._CBusInformation* this_
        , global::CBusInformation* oBusInformation)
    {
        return true;
    }
    
    /// <summary>
    /// A plain pointer cast with no address adjustment, so both types are treated as starting at
    /// the same address.
    /// </summary>
    internal static unsafe CBusInformation* CastBusInformation(global::dtmMANAGERWrapper._CBusInformation* this_)
    {
        return ((CBusInformation*)(this_));
    }
    
    /// <summary>
    /// Reads the interface pointer stored at offset 0. When it is zero, _com_issue_error is called
    /// with a fixed error code before the pointer is returned.
    /// </summary>
    internal static unsafe MSXMLV3.IXMLDOMDocument2* GetXmlDomDocument(global::NullableHandle* this_)
    {
        uint __complaint_save_pparg_18_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_pparg_18_1 == 0U)) 
        {
            _com_issue_error(-2147467261);
        }
        return ((MSXMLV3.IXMLDOMDocument2*)(__complaint_save_pparg_18_1));
    }
    
    /// <summary>
    /// Allocates a normal GC handle to the managed object, which keeps it from being collected
    /// until FreeBusInformationHandle runs. The handle value is stored in the first four bytes.
    /// </summary>
    internal static unsafe global::ManagedHandleRef* AllocBusInformationHandle(global::ManagedHandleRef* this_, global::dtmMANAGERWrapper.CdmBusInformation value)
    {
        global::System.IntPtr intPtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(value));
        (*(int*)(((byte*)(this_)) + 0)) = intPtr.ToInt32();
        return this_;
    }
    
    /// <summary>
    /// Gives the destination its own new handle to the same managed object instead of sharing the
    /// source's handle value. Each slot can then be freed separately without leaving the other
    /// dangling.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::ManagedHandleRef* CopyBusInformationHandle(global::ManagedHandleRef* __dest, global::ManagedHandleRef* __value)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(__value)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        global::System.IntPtr other = (global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc((handle.Target))));
        (*(int*)(((byte*)(__dest)) + 0)) = other.ToInt32();
        return __dest;
    }
    
    /// <summary>
    /// Releases the handle and zeroes the slot. A second call would hand a zero value to
    /// GCHandle.FromIntPtr, which throws.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void FreeBusInformationHandle(global::ManagedHandleRef* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        handle.Free();
        (*(int*)(((byte*)(this_)) + 0)) = 0;
    }
    
    /// <summary>
    /// Throws InvalidCastException if the handle's target is not a CdmBusInformation.
    /// </summary>
    internal static unsafe global::dtmMANAGERWrapper.CdmBusInformation GetBusInformation(global::ManagedHandleRef* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmBusInformation)(handle.Target));
    }

    /// <summary>
    /// Reinterprets the data block so its first field, the BSTR at offset 0, can be read through a
    /// char pointer.
    /// </summary>
    internal static unsafe char** GetCharPointers(global::_bstr_t.Data_t* this_)
    {
        return ((char**)(this_));
    }
    
    /// <summary>
    /// Releases the two buffers but not the data block itself, and leaves their fields holding the
    /// old values.
    /// </summary>
    internal static unsafe void FreeBstrData(global::_bstr_t.Data_t* this_)
    {
        uint _OldExcSrc;
        // Data_t layout: offset 0 is the BSTR, offset 4 is a second buffer released with
        // DeleteNarrowCopy, and offset 8 is the reference count. Each part is released only when it
        // is nonzero.
        uint __complaint_save_this_46_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_this_46_1 != 0U)) 
        {
            SysFreeString(__complaint_save_this_46_1);
        }
        _OldExcSrc = ((uint)((*(int*)(((byte*)(this_)) + 4))));
        if ((_OldExcSrc != 0U)) 
        {
            DeleteNarrowCopy(_OldExcSrc);
        }
    }
    
    /// <summary>
    /// Performs the same two releases as FreeBstrData, with the same zero checks.
    /// </summary>
    internal static unsafe void FreeBstrDataCopy(global::_bstr_t.Data_t* this_)
    {
        uint _OldExcSrc;
        uint __complaint_save_this_46_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_this_46_1 != 0U)) 
        {
            SysFreeString(__complaint_save_this_46_1);
        }
        _OldExcSrc = ((uint)((*(int*)(((byte*)(this_)) + 4))));
        if ((_OldExcSrc != 0U)) 
        {
            DeleteNarrowCopy(_OldExcSrc);
        }
    }
    
    /// <summary>
    /// Performs the same releases as FreeBstrData, then frees the block itself when bit 1 of the
    /// flags is set. The returned pointer is no longer valid in that case.
    /// </summary>
    internal static unsafe void* ReleaseBstrDataAndDelete(global::_bstr_t.Data_t* this_, uint __flags)
    {
        uint __complaint_save_this_46_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_this_46_1 != 0U)) 
        {
            SysFreeString(__complaint_save_this_46_1);
        }
        uint _OldExcSrc = ((uint)((*(int*)(((byte*)(this_)) + 4))));
        if ((_OldExcSrc != 0U)) 
        {
            DeleteNarrowCopy(_OldExcSrc);
        }
        if ((((__flags & 1U)) != 0)) 
        {
            delete(this_);
        }
        return this_;
    }
    
    /// <summary>
    /// Atomically lowers the reference count at offset 8 and returns the new count. Only the call
    /// that reaches 0 frees the BSTR, the second buffer and the block. Example: a count of 2
    /// returns 1 and frees nothing; a count of 1 returns 0 and frees everything.
    /// </summary>
    internal static unsafe uint ReleaseBstrRef(global::_bstr_t.Data_t* this_)
    {
        uint __return_3_4_1 = ((uint)(InterlockedDecrement(((int*)(((byte*)(this_)) + 8)))));
        if (((__return_3_4_1 == 0U) && (this_ != null))) 
        {
            uint _OldExcSrc = ((uint)((*(int*)(((byte*)(this_)) + 0))));
            if ((_OldExcSrc != 0U)) 
            {
                SysFreeString(_OldExcSrc);
            }
            uint __complaint_save_this_18_1 = ((uint)((*(int*)(((byte*)(this_)) + 4))));
            if ((__complaint_save_this_18_1 != 0U)) 
            {
                DeleteNarrowCopy(__complaint_save_this_18_1);
            }
            delete(this_);
        }
        return __return_3_4_1;
    }
    
    /// <summary>
    /// Drops this object's reference to the shared data block and zeroes the pointer, so a second
    /// call finds 0 and does nothing. ReleaseBstrPtr performs the same steps.
    /// </summary>
    internal static unsafe void ReleaseBstr(global::_bstr_t* this_)
    {
        uint __complaint_save_this_10_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_this_10_1 != 0U)) 
        {
            ReleaseBstrRef(((global::_bstr_t.Data_t*)(__complaint_save_this_10_1)));
            (*(int*)(((byte*)(this_)) + 0)) = 0;
        }
    }
    
    internal static unsafe void ReleaseBstrPtr(global::_bstr_t* this_)
    {
        uint __complaint_save_this_10_1 = ((uint)((*(int*)(((byte*)(this_)) + 0))));
        if ((__complaint_save_this_10_1 != 0U)) 
        {
            ReleaseBstrRef(((global::_bstr_t.Data_t*)(__complaint_save_this_10_1)));
            (*(int*)(((byte*)(this_)) + 0)) = 0;
        }
    }
    
    /// <summary>
    /// Frees the BSTR stored at offset 0; the field itself is not cleared.
    /// </summary>
    internal static unsafe void FreeComBstr(global::ATL.CComBSTR* this_)
    {
        SysFreeString((*(int*)(((byte*)(this_)) + 0)));
    }
    
    /// <summary>
    /// Returns the stored BSTR value as a raw char pointer, without copying.
    /// </summary>
    internal static unsafe char* GetComBstrChars(global::ATL.CComBSTR* this_)
    {
        return ((char*)((*(int*)(((byte*)(this_)) + 0))));
    }
    
    internal static unsafe void* AllocateMemory(uint sz)
    {
        return @new(sz);
    }
    
    /// <summary>
    /// Fills a 12-byte block: no second buffer at offset 4, a reference count of 1 at offset 8, and
    /// a fresh BSTR copy of s at offset 0.
    /// </summary>
    internal static unsafe global::_bstr_t.Data_t* InitBstrFromString(global::_bstr_t.Data_t* this_, char* s)
    {
        (*(int*)(((byte*)(this_)) + 4)) = 0;
        (*(int*)(((byte*)(this_)) + 8)) = 1;
        char* __complaint_save_pparg_7_1 = SysAllocString(s);
        (*(int*)(((byte*)(this_)) + 0)) = ((int)(__complaint_save_pparg_7_1));
        // A null BSTR is an error only when s was non-null; a null s legitimately yields a null
        // BSTR.
        if (((__complaint_save_pparg_7_1 == null) && (s != null))) 
        {
            _com_issue_error(-2147024882);
        }
        return this_;
    }
    
    /// <summary>
    /// Allocates a 12-byte data block, matching the three 4-byte fields InitBstrFromString writes,
    /// and points this _bstr_t at it. If InitBstrFromString throws, the finally deletes the block.
    /// </summary>
    internal static unsafe global::_bstr_t* AssignBstrFromString(global::_bstr_t* this_, char* s)
    {
        global::_bstr_t.Data_t* data = ((global::_bstr_t.Data_t*)(@new(12)));
        bool __objectInvariant = false;
        global::_bstr_t.Data_t* result;
        try 
        {
            if ((data != null)) 
            {
                result = InitBstrFromString(data, s);
            }
            else 
            {
                result = null;
            }
            __objectInvariant = true;
        }
        finally 
        {
            if ((__objectInvariant == false)) 
            {
                delete(data);
            }
        }
        (*(int*)(((byte*)(this_)) + 0)) = ((int)(result));
        // The pointer field is written before this check, so after an allocation failure it holds
        // 0 when _com_issue_error is called.
        if ((result == null)) 
        {
            _com_issue_error(-2147024882);
        }
        return this_;
    }
    
    /// <summary>
    /// Forwards to CommunicationProviderIsInitialized after reinterpreting the wrapper pointer as
    /// the native provider.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCommunicationReady(global::dtmMANAGERWrapper._CCommunicationProvider* this_)
    {
        return CommunicationProviderIsInitialized(((global::CCommunicationProvider*)(this_)));
    }
    
    /// <summary>
    /// Steps run in a fixed order. The native provider is terminated, then brp is called on the
    /// part at offset 12. Only then is the managed CdmCommunicationProvider, found through the GC
    /// handle at offset 284, told through OnAbort, with the reference converted to a managed
    /// string.
    /// </summary>
    internal static unsafe void AbortCommunication(global::dtmMANAGERWrapper._CCommunicationProvider* this_, global::_bstr_t* oCommunicationReference)
    {
        CommunicationProviderTerminate(((global::CCommunicationProvider*)(this_)));
        brp(((global::CCommunicationProvider*)(((byte*)(this_)) + 12)));
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 284)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmCommunicationProvider)(handle.Target)).OnAbort((global::Telnelin.Interop.MarshalHelper.ToManagedString(oCommunicationReference)));
    }
    
    /// <summary>
    /// Uses the same handle scheme as AllocBusInformationHandle, for a CdmCommunicationProvider.
    /// The copy, free and get methods after it follow the bus information versions step for step.
    /// </summary>
    internal static unsafe global::GcHandleSlot* AllocCommunicationHandle(global::GcHandleSlot* this_, global::dtmMANAGERWrapper.CdmCommunicationProvider value)
    {
        global::System.IntPtr intPtr = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(value));
        (*(int*)(((byte*)(this_)) + 0)) = intPtr.ToInt32();
        return this_;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::GcHandleSlot* CopyCommunicationHandle(global::GcHandleSlot* __dest, global::GcHandleSlot* __value)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(__value)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        global::System.IntPtr other = (global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc((handle.Target))));
        (*(int*)(((byte*)(__dest)) + 0)) = other.ToInt32();
        return __dest;
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal static unsafe void FreeCommunicationHandle(global::GcHandleSlot* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        handle.Free();
        (*(int*)(((byte*)(this_)) + 0)) = 0;
    }
    
    internal static unsafe global::dtmMANAGERWrapper.CdmCommunicationProvider GetCommunicationProvider(global::GcHandleSlot* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 0)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmCommunicationProvider)(handle.Target));
    }
    
    /// <summary>
    /// Sets the data pointer to 0 without releasing the block it pointed to.
    /// </summary>
    internal static unsafe global::_bstr_t* ClearBstr(global::_bstr_t* this_)
    {
        (*(int*)(((byte*)(this_)) + 0)) = 0;
        return this_;
    }
    
    /// <summary>
    /// When isNull is nonzero, _com_issue_error is called with a fixed error code. Otherwise it
    /// returns true when the pointer at offset 0 is nonzero. CheckEmpty returns the opposite for
    /// the same field.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckNotEmpty(global::NodeHolder* this_, int isNull)
    {
        if ((isNull != 0)) 
        {
            _com_issue_error(-2147467261);
        }
        return ((byte)((((byte)(((*(int*)(((byte*)(this_)) + 0)) == 0) ? 1 : 0)) == 0) ? 1 : 0)) != 0;
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CheckEmpty(global::NodeHolder* this_, int isNull)
    {
        if ((isNull != 0)) 
        {
            _com_issue_error(-2147467261);
        }
        return ((byte)(((*(int*)(((byte*)(this_)) + 0)) == 0) ? 1 : 0)) != 0;
    }
    
    /// <summary>
    /// Every _CDTMBase method from here on finds its managed CdmDTMBase through the GC handle
    /// stored at byte offset 36 and forwards the call. Here the decimal language id BSTR is passed
    /// on as a managed string.
    /// </summary>
    internal static unsafe void SetDtmLanguage(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::_bstr_t* oDecimalLanguageId)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_SetLanguage((global::Telnelin.Interop.MarshalHelper.ToManagedString(oDecimalLanguageId)));
    }
    
    /// <summary>
    /// Wraps the native device type in a CdmDeviceType and asks the managed object to verify it.
    /// The wrapper is disposed, then the callback's answer is returned unchanged.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VerifyDeviceType(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::CDeviceType* oSelectedDeviceType)
    {
        global::dtmMANAGERWrapper.CdmDeviceType current = new global::dtmMANAGERWrapper.CdmDeviceType(oSelectedDeviceType);
        bool returnValue;
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        returnValue = ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_VerifyDeviceType((current));
        if ((current != null)) 
        {
            ((global::System.IDisposable)(current)).Dispose();
        }
        return returnValue;
    }
    
    /// <summary>
    /// The information wrapper is disposed after the callback only when it implements IDisposable,
    /// checked with as.
    /// </summary>
    internal static unsafe void GetDtmInformation(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::CDTMInformationDocument* oInformation)
    {
        global::dtmMANAGERWrapper.CdmDTMInformationDocument current = new global::dtmMANAGERWrapper.CdmDTMInformationDocument(oInformation);
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_GetDTMInformation((current));
        global::System.IDisposable __dispose_current = current as global::System.IDisposable;
        if ((__dispose_current != null)) 
        {
            __dispose_current.Dispose();
        }
    }
    
    internal static unsafe void InitializeLogging(global::dtmMANAGERWrapper._CDTMBase* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_InitializeLogging();
    }
    
    /// <summary>
    /// The device type wrapper lives only for the duration of Callback_Initialize and is disposed
    /// right after it returns.
    /// </summary>
    internal static unsafe void InitializeDtm(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::CDeviceType* oDeviceType)
    {
        global::dtmMANAGERWrapper.CdmDeviceType current = new global::dtmMANAGERWrapper.CdmDeviceType(oDeviceType);
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_Initialize((current));
        if ((current != null)) 
        {
            ((global::System.IDisposable)(current)).Dispose();
        }
    }
    
    /// <summary>
    /// Returns the managed callback's result directly. ReleaseCommunication, PrepareToRelease and
    /// PrepareToDelete follow the same pattern.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrepareCommunication(global::dtmMANAGERWrapper._CDTMBase* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_PrepareCommunication();
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReleaseCommunication(global::dtmMANAGERWrapper._CDTMBase* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_ReleaseCommunication();
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrepareToRelease(global::dtmMANAGERWrapper._CDTMBase* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_PrepareToRelease();
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrepareToDelete(global::dtmMANAGERWrapper._CDTMBase* this_)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        return ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_PrepareToDelete();
    }
    
    /// <summary>
    /// The native notification code is cast by numeric value to the managed enum, so both enums
    /// must keep matching values.
    /// </summary>
    internal static unsafe void NotifyLibrary(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::LibraryNotificationCode eNotificationCode)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_LibraryNotification((global::dtmMANAGERWrapper.CdmLibraryNotificationCode.LibraryNotificationCode)(eNotificationCode));
    }
    
    internal static unsafe void GetParameterDocument(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::CDTMParameterDocument* oParameterDocument)
    {
        global::dtmMANAGERWrapper.CdmDTMParameterDocument current = new global::dtmMANAGERWrapper.CdmDTMParameterDocument(oParameterDocument);
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_GetParameterDocument((current));
        global::System.IDisposable __dispose_current = current as global::System.IDisposable;
        if ((__dispose_current != null)) 
        {
            __dispose_current.Dispose();
        }
    }
    
    /// <summary>
    /// Uses the same wrapper lifetime as GetParameterDocument, but the callback's bool result is
    /// kept and returned after disposal.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetParameterDocument(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::CDTMParameterDocument* oParameterDocument)
    {
        global::dtmMANAGERWrapper.CdmDTMParameterDocument current = new global::dtmMANAGERWrapper.CdmDTMParameterDocument(oParameterDocument);
        bool returnValue;
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        returnValue = ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_SetParameterDocument((current));
        global::System.IDisposable __dispose_current = current as global::System.IDisposable;
        if ((__dispose_current != null)) 
        {
            __dispose_current.Dispose();
        }
        return returnValue;
    }
    
    /// <summary>
    /// Unlike the other callbacks, the native documentation pointer is passed through as is, with
    /// no managed wrapper.
    /// </summary>
    internal static unsafe void GetDocumentation(global::dtmMANAGERWrapper._CDTMBase* this_
        , int lFunctionId, global::OperationPhase eOperationPhase
        , global::CDocumentation* oDocumentation)
    {
        global::System.IntPtr intPtr = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr));
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_GetDocumentation(lFunctionId, eOperationPhase
        , oDocumentation);
    }
    
    /// <summary>
    /// The native VARIANT is converted to a managed object with GetObjectForNativeVariant, and the
    /// item name BSTR to a managed string. The callback's result is returned.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetItem(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::_bstr_t* oItemName, global::_variant_t* oItemValue)
    {
        global::System.IntPtr intPtr1;
        global::System.IntPtr value = new global::System.IntPtr(oItemValue);
        intPtr1 = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr1));
        return ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_SetItem((global::Telnelin.Interop.MarshalHelper.ToManagedString(oItemName)), (global::System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(value)));
    }

    internal static unsafe void GetItem(global::dtmMANAGERWrapper._CDTMBase* this_
        , global::_bstr_t* oItemName, global::_variant_t* oItemValue)
    {
        global::System.IntPtr intPtr1;
        // The managed callback fills in the value, which is then written back into the native
        // VARIANT.
        global::System.IntPtr value = new global::System.IntPtr(oItemValue);
        intPtr1 = new global::System.IntPtr((*(int*)(((byte*)(this_)) + 36)));
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr1));
        // The current contents of the VARIANT are read first and passed by ref, so the callback
        // sees the existing value and may replace it.
        object itemValue = global::System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(value);
        ((global::dtmMANAGERWrapper.CdmDTMBase)(handle.Target)).Callback_GetItem((global::Telnelin.Interop.MarshalHelper.ToManagedString(oItemName)), ref itemValue);
        global::System.Runtime.InteropServices.Marshal.GetNativeVariantForObject(itemValue, value);
    }    
}
