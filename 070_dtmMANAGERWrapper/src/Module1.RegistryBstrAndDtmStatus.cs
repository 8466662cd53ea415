/*
 * Provides low-level native helpers and a managed bridge. Allocation buffers keep up to 256 bytes
 * in inline storage four bytes into the buffer and move larger requests to the heap, and
 * FreeIfHeap frees only the heap case. Overflow-checked arithmetic either returns a status or
 * calls AtlThrow. Registry-key, `_bstr_t`, variant and error-code helpers each work on a fixed
 * field layout through raw pointer offsets. The persistence, DTM-status and logger wrappers keep a
 * GCHandle, or a holder for one, four bytes into the native object; each bridge call resolves it
 * to the managed object, converts strings and enums, and forwards the call.
 */
using System;
using System.Runtime.InteropServices;
using dtmMANAGERWrapper;

internal partial class Module1 {
    /// <summary>
    /// Walks the list of zero-terminated strings, adding each string's length plus its terminator
    /// as two bytes per character. The loop stops after the first empty string, whose length is 1,
    /// and that terminator is counted too. For "a\0bc\0\0" it adds 2, 3 and 1 characters, so 12
    /// bytes are written. A null value list returns 13 without touching the registry.
    /// </summary>
    internal static unsafe int SetMultiStringValue(ATL.CRegKey* key, char* pszValueName, char* pszValue) {
        if (pszValue == null)
            return 13;
        uint length;
        uint totalBytes = 0;
        char* p = pszValue;
        do {
            length = (uint)(lstrlenW(p) + 1);
            p += length;
            totalBytes += length * 2;
        } while (length != 1);
        return RegSetValueExW(*(HKEY__**)key, pszValueName, 0, 7, (byte*)pszValue, totalBytes);
    }

    /// <summary>
    /// Reads the first pointer-sized field of the cell as a wide-string pointer.
    /// </summary>
    internal static unsafe char* ReadPointer(ATL.PointerCell* cell) {
        return *(char**)cell;
    }

    internal static uint GetDefaultCount() {
        return 3;
    }

    /// <summary>
    /// Clears the buffer's pointer field so that a later free of it sees null.
    /// </summary>
    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.AllocaBuffer* InitEmpty(ATL._ATL_SAFE_ALLOCA_IMPL.AllocaBuffer* buffer) {
        *(void**)buffer = null;
        return buffer;
    }

    /// <summary>
    /// Returns the input pointer unchanged and ignores the second argument, so no conversion or
    /// allocation takes place.
    /// </summary>
    internal static unsafe char* T2OLE_EX(char* lp, uint __unnamed001) {
        return lp;
    }

    internal static unsafe ATL.AllocBuffer* InitNull(ATL.AllocBuffer* buffer) {
        *(void**)buffer = null;
        return buffer;
    }

    internal static unsafe void FreeMemory(void* p) {
        free(p);
    }

    /// <summary>
    /// Frees whatever pointer is stored in the buffer, so this must be called only for heap
    /// storage.
    /// </summary>
    internal static unsafe void FreeBuffer(ATL.AllocBuffer* buffer) {
        free(*(void**)buffer);
    }

    /// <summary>
    /// The buffer points four bytes into itself when AllocateBuffer or AllocateElements chose
    /// inline storage. Only a pointer that differs from that address is passed to free.
    /// </summary>
    internal static unsafe void FreeIfHeap(ATL.AllocBuffer* buffer) {
        if (*(byte**)buffer != (byte*)buffer + 4)
            FreeBuffer(buffer);
    }

    internal static unsafe void* AllocateMemory2(uint nBytes) {
        return malloc(nBytes);
    }

    internal static unsafe void AllocateHeap(ATL.AllocBuffer* buffer, uint nBytes) {
        byte* memory = (byte*)malloc(nBytes);
        // On allocation failure AtlThrow is given E_OUTOFMEMORY; the buffer pointer is only written
        // once the memory is non-null.
        if (memory == null)
            AtlThrow(-2147024882);
        *(byte**)buffer = memory;
    }

    /// <summary>
    /// Requests of 256 bytes or fewer get the inline storage and no heap call. Larger requests go
    /// through AllocateHeap, which throws when malloc fails. For example, 100 bytes returns
    /// buffer+4, while 300 bytes returns fresh heap memory.
    /// </summary>
    internal static unsafe byte* AllocateBuffer(ATL.AllocBuffer* buffer, uint nBytes) {
        if (nBytes > 256)
            AllocateHeap(buffer, nBytes);
        else
            *(byte**)buffer = (byte*)buffer + 4;
        return *(byte**)buffer;
    }

    /// <summary>
    /// The product is formed in 64 bits so that it cannot wrap. For example, 65536 × 65536 =
    /// 4294967296 exceeds uint.MaxValue, so the error code is returned and *piResult is left
    /// unchanged. On success it returns 0.
    /// </summary>
    internal static unsafe int TryMultiply(uint* piResult, uint iLeft, uint iRight) {
        ulong product = iLeft * (ulong)iRight;
        if (product > uint.MaxValue)
            return -2147024809;
        *piResult = (uint)product;
        return 0;
    }

    /// <summary>
    /// Throwing counterpart of TryMultiply: overflow goes to AtlThrow with E_INVALIDARG instead of
    /// returning an HRESULT.
    /// </summary>
    internal static uint MultiplyOrThrow(uint tLeft, uint tRight) {
        ulong product = tLeft * (ulong)tRight;
        uint result = 0;
        if (product <= uint.MaxValue)
            result = (uint)product;
        else
            AtlThrow(-2147024809);
        return result;
    }

    internal static unsafe byte* AllocateElements(ATL.AllocBuffer* buffer, uint nElements) {
        uint bytes = 0;
        // Widening to 64 bits makes the overflow check below always pass for a 32-bit count, so
        // AtlThrow is not reached here.
        ulong size = nElements;
        if (size <= uint.MaxValue)
            bytes = (uint)size;
        else
            AtlThrow(-2147024809);
        if (bytes > 256)
            AllocateHeap(buffer, bytes);
        else
            *(byte**)buffer = (byte*)buffer + 4;
        return *(byte**)buffer;
    }

    /// <summary>
    /// Maps '0'–'9' to 0–9 and 'A'–'F' or 'a'–'f' to 10–15. For example, 'B' is 66, so its offset
    /// is 18 and the result is 66−55=11. Any other character yields 0, which cannot be told apart
    /// from '0'.
    /// </summary>
    internal static byte HexDigitValue([MarshalAs(UnmanagedType.U2)]char ch) {
        int offset = ch - 48;
        if (offset >= 0 && offset <= 9)
            return (byte)offset;
        if (offset >= 17 && offset <= 22)
            return (byte)(ch - 55);
        if (offset >= 49 && offset <= 54)
            return (byte)(ch - 87);
        return 0;
    }

    internal static unsafe byte* GetBuffer(ATL.AllocBuffer* buffer) {
        return *(byte**)buffer;
    }

    internal static unsafe ATL.CAtlException* SetHResult(ATL.CAtlException* exception, int hr) {
        *(int*)exception = hr;
        return exception;
    }

    /// <summary>
    /// Translates a return code from wcsncpy_s. A result of 0 or 80 is passed back. A result of 12
    /// goes to AtlThrow with the out-of-memory code, 22 and 34 go to it with the invalid-argument
    /// code, and anything else goes to it with another failure code.
    /// </summary>
    internal static int ToErrorResult(int nError) {
        switch (nError) {
        case 0:
        case 80:
            return nError;
        case 12:
        case 22:
        case 34:
            if (nError == 12)
                AtlThrow(-2147024882);
            AtlThrow(-2147024809);
            return nError;
        default:
            AtlThrow(-2147467259);
            return 0;
        }
    }

    /// <summary>
    /// The copy's result is routed through ToErrorResult, so most failures reach AtlThrow instead
    /// of coming back as a return code.
    /// </summary>
    internal static unsafe int CopyWideChars(char* _Dest, uint _SizeInChars, char* _Source, uint _Count) {
        return ToErrorResult(wcsncpy_s(_Dest, _SizeInChars, _Source, _Count));
    }

    internal static unsafe HKEY__* GetHandle(ATL.CRegKey* key) {
        return *(HKEY__**)key;
    }

    /// <summary>
    /// The key layout is a handle at offset 0 and a second pointer at offset 4, and both are nulled
    /// here without closing anything.
    /// </summary>
    internal static unsafe ATL.CRegKey* ResetKey(ATL.CRegKey* key) {
        *(void**)key = null;
        *(void**)((byte*)key + 4) = null;
        return key;
    }

    /// <summary>
    /// Returns RegCloseKey's status, or 0 when no handle was open. The handle is nulled after
    /// closing so that a repeated call does not close it twice.
    /// </summary>
    internal static unsafe int CloseKey(ATL.CRegKey* key) {
        int result = 0;
        HKEY__* handle = *(HKEY__**)key;
        if (handle != null) {
            result = RegCloseKey(handle);
            *(HKEY__**)key = null;
        }
        *(void**)((byte*)key + 4) = null;
        return result;
    }

    /// <summary>
    /// Does the same as CloseKey but discards the close status.
    /// </summary>
    internal static unsafe void CloseKeyQuiet(ATL.CRegKey* key) {
        HKEY__* handle = *(HKEY__**)key;
        if (handle != null) {
            RegCloseKey(handle);
            *(HKEY__**)key = null;
        }
        *(void**)((byte*)key + 4) = null;
    }

    /// <summary>
    /// Stores the given handle as the key's handle and clears the second field. Any handle already
    /// held is overwritten.
    /// </summary>
    internal static unsafe void Attach(ATL.CRegKey* key, HKEY__* hKey) {
        *(HKEY__**)key = hKey;
        *(void**)((byte*)key + 4) = null;
    }

    /// <summary>
    /// Hands the handle to the caller and leaves the key empty, so the caller becomes responsible
    /// for closing it.
    /// </summary>
    internal static unsafe HKEY__* Detach(ATL.CRegKey* key) {
        HKEY__* handle = *(HKEY__**)key;
        *(HKEY__**)key = null;
        *(void**)((byte*)key + 4) = null;
        return handle;
    }

    /// <summary>
    /// Values that are zero or negative as a signed int, which includes every value with the high
    /// bit set, pass through unchanged. Positive codes keep their low 16 bits under 0x80070000, so
    /// 5 becomes 0x80070005.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) {
        uint result;
        if ((int)x <= 0)
            result = x;
        else
            result = (x & 0xFFFFu) | 0x80070000u;
        return unchecked((int)result);
    }

    /// <summary>
    /// Performs the same mapping as HRESULT_FROM_WIN32.
    /// </summary>
    internal static int ConvertWin32Error(uint nError) {
        uint result;
        if ((int)nError <= 0)
            result = nError;
        else
            result = (nError & 0xFFFFu) | 0x80070000u;
        return unchecked((int)result);
    }

    /// <summary>
    /// Ignores both arguments and always returns the same failure code.
    /// </summary>
    internal static unsafe int SyntaxError(ATL.CRegParser* parser, uint h) {
        return -2147352567;
    }

    /// <summary>
    /// Returns 1 only for tab, line feed, carriage return and space.
    /// </summary>
    internal static unsafe int IsWhitespace(ATL.CRegParser* parser, [MarshalAs(UnmanagedType.U2)]char ch) {
        if (ch == '\t' || ch == '\n' || ch == '\r' || ch == ' ')
            return 1;
        return 0;
    }

    internal static unsafe char* GetWideString(ATL.WideStringHolder* holder) {
        return *(char**)holder;
    }

    internal static unsafe int RegisterModuleResources(ATL.CComModule* module, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) {
        return UpdateRegistryFromResource((ATL.CAtlModule*)module, lpszRes, bRegister, pMapEntries);
    }

    internal static unsafe void RaiseError(uint dwExceptionCode, uint dwExceptionFlags) {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }

    internal static unsafe int DestroyCriticalSection(ATL.CComCriticalSection* section) {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        return 0;
    }

    /// <summary>
    /// Any reason other than 0 or 1 returns 1 with no action. When AtlInitFailed is set, the attach
    /// returns 0 before any module setup.
    /// </summary>
    internal static unsafe int HandleProcessEvent(ATL.CComModule* module, HINSTANCE__* hInstance, uint dwReason, void* __unnamed002, ATL._ATL_OBJMAP_ENTRY30* pObjMap, _GUID* pLibID) {
        // Reason 1 is process attach and 0 is process detach. A failed ComModuleInit cleans up with
        // ComModuleTerm and returns 0, which fails the load.
        if (dwReason == 1) {
            if (AtlInitFailed)
                return 0;
            if (ComModuleInit(module, pObjMap, hInstance, pLibID) < 0) {
                ComModuleTerm(module);
                return 0;
            }
        } else if (dwReason == 0) {
            ComModuleTerm(module);
        }
        return 1;
    }

    /// <summary>
    /// Lays out the 12-byte data block as the string at offset 0, a pointer at offset 4 set to
    /// null, and a reference count at offset 8 starting at 1. When fCopy is true, the copy uses the
    /// source's byte length, so content after an embedded null is kept. When fCopy is false or the
    /// source is null, the given pointer is stored as-is.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitFromBstr(_bstr_t.Data_t* data, char* bstr, [MarshalAs(UnmanagedType.U1)]bool fCopy) {
        *(void**)((byte*)data + 4) = null;
        *(int*)((byte*)data + 8) = 1;
        if (fCopy && bstr != null) {
            char* copy = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
            *(char**)data = copy;
            if (copy != null)
                return data;
            _com_issue_error(-2147024882);
        }
        *(char**)data = bstr;
        return data;
    }

    /// <summary>
    /// The finally block frees the raw 12 bytes only if InitFromBstr did not finish, for example
    /// when it raised an error after a failed copy. A failed `new` leaves data null, which is
    /// stored in the wrapper and then reported as out of memory.
    /// </summary>
    internal static unsafe _bstr_t* CreateBstrWrapper(_bstr_t* str, char* bstr, [MarshalAs(UnmanagedType.U1)]bool fCopy) {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12);
        _bstr_t.Data_t* data;
        bool constructed = false;
        try {
            data = memory != null ? InitFromBstr(memory, bstr, fCopy) : null;
            constructed = true;
        } finally {
            if (!constructed)
                delete(memory);
        }
        *(_bstr_t.Data_t**)str = data;
        if (data == null)
            _com_issue_error(-2147024882);
        return str;
    }

    /// <summary>
    /// Reads the node pointer from the holder and raises a COM error instead of returning null.
    /// </summary>
    internal static unsafe MSXMLV3.IXMLDOMNode* GetNonNullNode(NodeHolder* holder) {
        MSXMLV3.IXMLDOMNode* node = *(MSXMLV3.IXMLDOMNode**)holder;
        if (node == null)
            _com_issue_error(-2147467261);
        return node;
    }

    /// <summary>
    /// A nonzero second argument always raises a COM error before the handle is examined. Otherwise
    /// it returns whether the stored pointer is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValid(NullableHandle* handle, int @null) {
        if (@null != 0)
            _com_issue_error(-2147467261);
        return *(void**)handle != null;
    }

    /// <summary>
    /// Uses the same guard as IsValid and returns the opposite test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(NullableHandle* handle, int @null) {
        if (@null != 0)
            _com_issue_error(-2147467261);
        return *(void**)handle == null;
    }

    /// <summary>
    /// Increments the count at offset 8 atomically, then returns the value read back from that
    /// field.
    /// </summary>
    internal static unsafe uint AddRefCount(_bstr_t.Data_t* data) {
        int* refCount = (int*)((byte*)data + 8);
        InterlockedIncrement(refCount);
        return (uint)*refCount;
    }

    /// <summary>
    /// A wrapper with no data block is left alone. Otherwise the block's count at offset 8 is
    /// incremented atomically.
    /// </summary>
    internal static unsafe void AddRef(_bstr_t* str) {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)str;
        if (data != null)
            InterlockedIncrement((int*)((byte*)data + 8));
    }

    /// <summary>
    /// Makes the target share the source's data block and adds one reference for the new holder.
    /// The target's earlier block is not released here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _bstr_t* AssignBstrWrapper(_bstr_t* str, _bstr_t* s) {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)s;
        *(_bstr_t.Data_t**)str = data;
        if (data != null)
            InterlockedIncrement((int*)((byte*)data + 8));
        return str;
    }

    /// <summary>
    /// Only type tags 3, 10 and 11 are accepted, and any other tag raises an error before anything
    /// is written. The tag goes in the first two bytes and the value at offset 8. For tag 11 every
    /// nonzero input is stored as -1, so 5 becomes -1, and 0 stays 0.
    /// </summary>
    internal static unsafe _variant_t* SetVariantValue(_variant_t* variant, int lSrc, ushort vtSrc) {
        if (vtSrc != 3 && vtSrc != 10 && vtSrc != 11)
            _com_issue_error(-2147024809);
        if (vtSrc == 10) {
            *(short*)variant = 10;
            *(int*)((byte*)variant + 8) = lSrc;
        } else if (vtSrc == 11) {
            *(short*)variant = 11;
            *(short*)((byte*)variant + 8) = (short)(lSrc != 0 ? -1 : 0);
        } else {
            *(short*)variant = 3;
            *(int*)((byte*)variant + 8) = lSrc;
        }
        return variant;
    }

    internal static unsafe _variant_t* InitVariant(_variant_t* variant) {
        VariantInit((tagVARIANT*)variant);
        return variant;
    }

    internal static unsafe void ClearVariant(_variant_t* variant) {
        VariantClear((tagVARIANT*)variant);
    }

    internal static void ThrowIfFailed(int hr) {
        if (hr < 0)
            _com_issue_error(hr);
    }

    /// <summary>
    /// A null source means converting in place. That call is skipped when the variant already
    /// carries the requested type, because the first two bytes hold its type tag. A failing
    /// conversion raises a COM error with the returned code.
    /// </summary>
    internal static unsafe void ChangeVariantType(_variant_t* variant, ushort vartype, _variant_t* pSrc) {
        if (pSrc == null)
            pSrc = variant;
        if (variant != pSrc || vartype != *(ushort*)variant) {
            int hr = VariantChangeType((tagVARIANT*)variant, (tagVARIANT*)pSrc, 0, vartype);
            if (hr < 0)
                _com_issue_error(hr);
        }
    }

    /// <summary>
    /// A data block whose string pointer is null reports length 0.
    /// </summary>
    internal static unsafe uint GetBstrLength(_bstr_t.Data_t* data) {
        char* wstr = *(char**)data;
        return wstr != null ? SysStringLen(wstr) : 0u;
    }

    /// <summary>
    /// Unsigned addition wraps on overflow, so a sum smaller than one operand shows overflow. For
    /// example, 0xFFFFFFFF + 2 gives 1 &lt; 2, so -1 is returned and *puResult is not written.
    /// </summary>
    internal static unsafe int TryAddUInt(uint uAugend, uint uAddend, uint* puResult) {
        uint sum = unchecked(uAddend + uAugend);
        if (sum < uAddend)
            return -1;
        *puResult = sum;
        return 0;
    }

    /// <summary>
    /// Returns -1 on overflow and leaves *puResult untouched. Unlike TryMultiply, it does not
    /// return the error code used there.
    /// </summary>
    internal static unsafe int TryMultiplyUInt(uint uMultiplicand, uint uMultiplier, uint* puResult) {
        ulong product = uMultiplicand * (ulong)uMultiplier;
        if (product <= uint.MaxValue) {
            *puResult = (uint)product;
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// The new block is built from both wrappers before the target's old block is released, so
    /// InitBstrDataConcat can still read the target's current contents. If `new` fails, an
    /// out-of-memory error is raised and the target keeps its old block.
    /// </summary>
    internal static unsafe _bstr_t* AssignCopy(_bstr_t* str, _bstr_t* s) {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12);
        _bstr_t.Data_t* data;
        bool constructed = false;
        try {
            data = memory != null ? InitBstrDataConcat(memory, str, s) : null;
            constructed = true;
        } finally {
            if (!constructed)
                delete(memory);
        }
        if (data == null)
            _com_issue_error(-2147024882);
        _bstr_t.Data_t* previous = *(_bstr_t.Data_t**)str;
        if (previous != null) {
            ReleaseBstrRef(previous);
            *(_bstr_t.Data_t**)str = null;
        }
        *(_bstr_t.Data_t**)str = data;
        return str;
    }

    /// <summary>
    /// The GCHandle stored four bytes into the native wrapper is resolved to the managed
    /// persistence object. The `_bstr_t` is turned into a managed string before the call.
    /// </summary>
    internal static unsafe void ReadFromXml(dtmMANAGERWrapper.CWrappedIdmPersistence* wrapper, _bstr_t* oXML) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmPersistence)handle.Target).ReadFromXML(Telnelin.Interop.MarshalHelper.ToManagedString(oXML));
    }

    /// <summary>
    /// Returns the managed object's IsDirty flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetIsDirty(dtmMANAGERWrapper.CWrappedIdmPersistence* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        return ((dtmMANAGERWrapper.IdmPersistence)handle.Target).IsDirty;
    }

    /// <summary>
    /// Resets the managed IsDirty flag to false.
    /// </summary>
    internal static unsafe void ClearDirtyFlag(dtmMANAGERWrapper.CWrappedIdmPersistence* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmPersistence)handle.Target).IsDirty = false;
    }

    /// <summary>
    /// The native state enum is cast directly to the managed state enum, so the two must share
    /// numeric values.
    /// </summary>
    internal static unsafe void SetDtmState(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, CDTMStateMachine.DTMState eNewState, [MarshalAs(UnmanagedType.U1)]bool bForce, _bstr_t* oCommunicationError) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetState((dtmMANAGERWrapper.CdmDTMStateMachine.DTMState)eNewState, bForce, Telnelin.Interop.MarshalHelper.ToManagedString(oCommunicationError));
    }

    /// <summary>
    /// Casts the native data-set state to the managed enum before forwarding it to SetDataSetState.
    /// </summary>
    internal static unsafe void SetDataSetStateValue(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, DataSetState eNewState) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetDataSetState((dtmMANAGERWrapper.dmLibConst.DataSetState)eNewState);
    }

    /// <summary>
    /// Forwards the flag to the bool overload of SetIsCommunicating.
    /// </summary>
    internal static unsafe void SetCommunicatingFlag(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, [MarshalAs(UnmanagedType.U1)]bool bIsCommunicating) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetIsCommunicating(bIsCommunicating);
    }

    /// <summary>
    /// Casts the status to the managed enum, so the enum overload of SetIsCommunicating is chosen
    /// rather than the bool one.
    /// </summary>
    internal static unsafe void SetCommunicatingStatus(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, CommunicatingStatus eCommunicatingStatus) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetIsCommunicating((dtmMANAGERWrapper.dmLibConst.CommunicatingStatus)eCommunicatingStatus);
    }

    /// <summary>
    /// The managed result goes through EnumToInt with the managed enum type, and its integer is
    /// cast to the native enum. That is the reverse of the cast used when setting the state.
    /// </summary>
    internal static unsafe CDTMStateMachine.DTMState GetDtmState(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        dtmMANAGERWrapper.IdmDTMStatus status = (dtmMANAGERWrapper.IdmDTMStatus)handle.Target;
        return (CDTMStateMachine.DTMState)Telnelin.Interop.MarshalHelper.EnumToInt(typeof(dtmMANAGERWrapper.CdmDTMStateMachine.DTMState), status.GetState());
    }

    /// <summary>
    /// Uses the same EnumToInt conversion for the data-set state.
    /// </summary>
    internal static unsafe DataSetState GetDataSetStateValue(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        dtmMANAGERWrapper.IdmDTMStatus status = (dtmMANAGERWrapper.IdmDTMStatus)handle.Target;
        return (DataSetState)Telnelin.Interop.MarshalHelper.EnumToInt(typeof(dtmMANAGERWrapper.dmLibConst.DataSetState), status.GetDataSetState());
    }

    /// <summary>
    /// Casts the native condition to the managed condition enum before verifying it.
    /// </summary>
    internal static unsafe void VerifyDtmCondition(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, CDTMStateMachine.DTMCondition eCondition) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).VerifyCondition((dtmMANAGERWrapper.CdmDTMStateMachine.DTMCondition)eCondition);
    }

    /// <summary>
    /// Passes the outgoing condition uncast, so the VerifyCondition overload that takes the native
    /// enum type is used.
    /// </summary>
    internal static unsafe void VerifyOutgoingCondition(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, CFdtVersionExtenderBase.DTMOutgoingCondition eCondition) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).VerifyCondition(eCondition);
    }

    /// <summary>
    /// Returns the managed object's IsBusy result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBusyStatus(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        return ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).IsBusy();
    }

    /// <summary>
    /// Forwards the busy flag to SetBusy.
    /// </summary>
    internal static unsafe void SetBusyFlag(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, [MarshalAs(UnmanagedType.U1)]bool bBusy) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetBusy(bBusy);
    }

    /// <summary>
    /// Calls the one-argument overload of CanOpenPrivateDialog to set the permission. The getter
    /// below uses the overload with no arguments.
    /// </summary>
    internal static unsafe void SetCanOpenPrivateDialog(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, [MarshalAs(UnmanagedType.U1)]bool bAllowed) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).CanOpenPrivateDialog(bAllowed);
    }

    /// <summary>
    /// Returns the result of the parameterless CanOpenPrivateDialog overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCanOpenPrivateDialog(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        return ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).CanOpenPrivateDialog();
    }

    /// <summary>
    /// Converts the managed FDT version through EnumToInt, then casts it to the native enum.
    /// </summary>
    internal static unsafe FdtVersion GetFdtVersion(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        dtmMANAGERWrapper.IdmDTMStatus status = (dtmMANAGERWrapper.IdmDTMStatus)handle.Target;
        return (FdtVersion)Telnelin.Interop.MarshalHelper.EnumToInt(typeof(dtmMANAGERWrapper.dmLibConst.FdtVersion), status.GetFdtVersion());
    }

    /// <summary>
    /// Converts the `_bstr_t` label to a managed string before forwarding it.
    /// </summary>
    internal static unsafe void SetSystemGuiLabel2(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, _bstr_t* oSystemGuiLabel) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetSystemGuiLabel(Telnelin.Interop.MarshalHelper.ToManagedString(oSystemGuiLabel));
    }

    /// <summary>
    /// Forwards the flag to SetIsModifiedInDevice.
    /// </summary>
    internal static unsafe void SetModifiedInDevice(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper, [MarshalAs(UnmanagedType.U1)]bool bIsModifiedInDevice) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).SetIsModifiedInDevice(bIsModifiedInDevice);
    }

    /// <summary>
    /// Returns the managed GetIsModifiedInDevice result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsModifiedInDevice(dtmMANAGERWrapper.CWrappedIdmDTMStatus* wrapper) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)((byte*)wrapper + 4));
        return ((dtmMANAGERWrapper.IdmDTMStatus)handle.Target).GetIsModifiedInDevice();
    }

    /// <summary>
    /// Puts a 4-byte holder containing a normal GCHandle at offset 4 of the logger wrapper, which
    /// keeps the logger from being collected until ReleaseLoggerHandle runs. It also zeroes the
    /// byte at offset 8. The finally block frees the holder only if allocating the handle fails. If
    /// `new` returns null, a null holder is stored.
    /// </summary>
    internal static unsafe void CreateLoggerHandle(dtmMANAGERWrapper.CWrappedIdmLogger* wrapper, dtmMANAGERWrapper.IdmLogger pdmLogger) {
        GCHandleHolder* memory = (GCHandleHolder*)@new(4);
        GCHandleHolder* holder;
        bool constructed = false;
        try {
            if (memory != null) {
                *(IntPtr*)memory = GCHandle.ToIntPtr(GCHandle.Alloc(pdmLogger));
                holder = memory;
            } else {
                holder = null;
            }
            constructed = true;
        } finally {
            if (!constructed)
                delete(memory);
        }
        *(GCHandleHolder**)((byte*)wrapper + 4) = holder;
        *(sbyte*)((byte*)wrapper + 8) = 0;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the stored value, then deletes the holder itself only when bit
    /// 0 of flags is set. Either way it returns the holder's address.
    /// </summary>
    internal static unsafe void* ReleaseLoggerHandle(GCHandleHolder* holder, uint flags) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)holder);
        handle.Free();
        *(IntPtr*)holder = IntPtr.Zero;
        if ((flags & 1) != 0)
            delete(holder);
        return holder;
    }
}
