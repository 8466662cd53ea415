/*
 * Connects native objects to managed code and provides the raw-memory helpers that native code
 * calls. Native objects reach managed objects through GCHandle values kept in pointer-sized cells:
 * each Alloc call must be matched by one Free call, and a copy allocates a new handle to the same
 * target. The remaining helpers work directly on fixed byte offsets: a vector of reference-counted
 * string slots, a key/value list kept in two parallel arrays with a count, parse and scratch
 * buffers, and thin wrappers over the registry, the COM allocator and string functions. The
 * offsets used here must match the native layouts exactly.
 */
using System;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
#pragma warning disable 501
internal partial class Module1
{

    /// <summary>
    /// The native object holds, at byte offset 36, a GCHandle to its managed CdmDTMBase
    /// counterpart. The handle is turned back into the managed object, and the system tag is
    /// converted to a managed string before the call is forwarded. The handle must still be
    /// allocated when this runs.
    /// </summary>
    internal static unsafe void OnChildParameterChanged(dtmMANAGERWrapper._CDTMBase* self, _bstr_t* oSystemTag)
    {
        nint handlePointer = new System.IntPtr(*(int*)((nint)self + 36));
        GCHandle handle = (GCHandle)handlePointer;
        ((dtmMANAGERWrapper.CdmDTMBase)handle.Target).Callback_OnChildParameterChanged(Telnelin.Interop.MarshalHelper.ToManagedString(oSystemTag));
    }

    /// <summary>
    /// Uses the same handle at offset 36 as the child-parameter callback. The managed result is
    /// marshalled as a one-byte bool for the native caller, and the stream pointer is passed
    /// through unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ImportPrivateData(dtmMANAGERWrapper._CDTMBase* self, IStream* pStream)
    {
        nint handlePointer = new System.IntPtr(*(int*)((nint)self + 36));
        GCHandle handle = (GCHandle)handlePointer;
        return ((dtmMANAGERWrapper.CdmDTMBase)handle.Target).Callback_ImportPrivateData(pStream);
    }

    /// <summary>
    /// Mirrors the import callback. It resolves the same GCHandle and hands the same kind of stream
    /// pointer to the managed export method.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExportPrivateData(dtmMANAGERWrapper._CDTMBase* self, IStream* pStream)
    {
        nint handlePointer = new System.IntPtr(*(int*)((nint)self + 36));
        GCHandle handle = (GCHandle)handlePointer;
        return ((dtmMANAGERWrapper.CdmDTMBase)handle.Target).Callback_ExportPrivateData(pStream);
    }

    /// <summary>
    /// The pointer cell holds the interface pointer at offset 0. It is returned without a null
    /// check and without changing any reference count.
    /// </summary>
    internal static unsafe IDtm* GetDtm(DtmPointer* self)
    {
        return *(IDtm**)self;
    }

    /// <summary>
    /// Zeroes the cell before checking the flag. A nonzero flag therefore still leaves the cell
    /// cleared before the COM error is issued.
    /// </summary>
    internal static unsafe ErrorOut* ClearErrorOut(ErrorOut* self, int @null)
    {
        *(int*)self = 0;
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return self;
    }

    /// <summary>
    /// Allocates a normal GCHandle so the observer stays reachable while native code holds the
    /// cell. FreeObserverHandle must later free this handle.
    /// </summary>
    internal static unsafe GcHandleWrapper* AllocObserverHandle(GcHandleWrapper* self, dtmMANAGERWrapper.StateObserverWrapper target)
    {
        System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(target);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleWrapper* CopyObserverHandle(GcHandleWrapper* self, GcHandleWrapper* other)
    {
        // The source cell is read as a 32-bit value, which assumes 32-bit pointers, the same
        // layout that every 4-byte offset in this class relies on.
        nint sourcePointer = new System.IntPtr(*(int*)other);
        System.IntPtr copy;
        GCHandle source = (GCHandle)sourcePointer;
        // A new handle is allocated instead of copying the source handle value. Each cell
        // therefore owns its own handle, and freeing one cell leaves the other valid.
        copy = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(void**)self = copy.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the cell. Calling this twice on the same cell would pass a zero
    /// handle to the conversion, so each cell must be freed only once.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeObserverHandle(GcHandleWrapper* self)
    {
        nint handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Works the same way as the observer version but for CdmDTMBase targets. Its cells are freed
    /// by FreeDtmHandle and read by GetDtmTarget.
    /// </summary>
    internal static unsafe GcHandleCell* AllocDtmHandle(GcHandleCell* self, dtmMANAGERWrapper.CdmDTMBase target)
    {
        System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(target);
        *(void**)self = handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a second, independent handle to the same DTM object, so both cells must be freed
    /// separately.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleCell* CopyDtmHandle(GcHandleCell* self, GcHandleCell* other)
    {
        nint sourcePointer = new System.IntPtr(*(int*)other);
        System.IntPtr copy;
        GCHandle source = (GCHandle)sourcePointer;
        copy = (System.IntPtr)GCHandle.Alloc(source.Target);
        *(void**)self = copy.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeDtmHandle(GcHandleCell* self)
    {
        nint handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Returns the managed object that the cell's handle points to. The handle must still be
    /// allocated.
    /// </summary>
    internal static unsafe dtmMANAGERWrapper.CdmDTMBase GetDtmTarget(GcHandleCell* self)
    {
        nint handlePointer = new System.IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)handlePointer;
        return (dtmMANAGERWrapper.CdmDTMBase)handle.Target;
    }

    internal static unsafe IFdtContainer* GetContainer(ContainerPointer* self)
    {
        return *(IFdtContainer**)self;
    }

    /// <summary>
    /// Issues a COM error when the stored pointer is null. Because of this, callers get either a
    /// non-null pointer or an error, unlike GetContainer.
    /// </summary>
    internal static unsafe IFdtContainer* GetContainerChecked(ContainerPointer* self)
    {
        IFdtContainer* container = *(IFdtContainer**)self;
        if (container == null)
        {
            _com_issue_error(-2147467261);
        }
        return container;
    }

    internal static unsafe IFdtChannel* GetChannel(ChannelPointer* self)
    {
        return *(IFdtChannel**)self;
    }

    /// <summary>
    /// Nulls the stored pointer. Nothing is released, so any interface pointer held before is
    /// dropped without a release call.
    /// </summary>
    internal static unsafe CollectionPointer* ResetCollection(CollectionPointer* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe IFdtChannelCollection* GetChannelCollection(CollectionPointer* self)
    {
        return *(IFdtChannelCollection**)self;
    }

    /// <summary>
    /// The flag is checked first. Without an error, the method returns true when the stored pointer
    /// is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyChecked(CollectionPointer* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return *(int*)self != 0;
    }

    /// <summary>
    /// Deletes the object whose address is stored at offset 0 of the holder.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.ContainerProxyHolder* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// Both allocator helpers return self and do nothing else, because the allocator carries no
    /// state to copy.
    /// </summary>
    internal static unsafe std.NativeCopyHolder* GetAllocator(std.NativeCopyHolder* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeCopyHolder* AssignAllocator(std.NativeCopyHolder* self, std.NativeCopyHolder* other)
    {
        return self;
    }

    /// <summary>
    /// The vector keeps first, last and end pointers at offsets 12, 16 and 20, and its allocator at
    /// offset 8. All three are zeroed first, so a zero capacity leaves the vector empty and returns
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveCapacity(std.VectorCore* self, uint _Capacity)
    {
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // Each slot is 4 bytes, so the limit of 1073741823 keeps capacity times 4 within 32 bits.
        if (1073741823u < _Capacity)
        {
            ThrowVectorTooLong();
        }
        // first and last both point to the start, so the vector is empty. end marks the capacity
        // in bytes: for a capacity of 3, end is storage plus 12.
        _bstr_t* storage = AllocateBstrArray((std.NativeCopyHolder*)((nint)self + 8), _Capacity);
        *(_bstr_t**)((nint)self + 12) = storage;
        *(_bstr_t**)((nint)self + 16) = storage;
        *(_bstr_t**)((nint)self + 20) = (_bstr_t*)((nint)storage + (int)_Capacity * 4);
        return true;
    }

    /// <summary>
    /// Destroys the live slots between first and last, then deletes the block and zeroes all three
    /// pointers. An already-empty vector only has its pointers zeroed.
    /// </summary>
    internal static unsafe void ReleaseStorage(std.VectorCore* self)
    {
        _bstr_t* first = *(_bstr_t**)((nint)self + 12);
        if (first != null)
        {
            std._Nonscalar_ptr_iterator_tag tag = default;
            DestroyBstrRangeImpl(first, *(_bstr_t**)((nint)self + 16), (std.NativeCopyHolder*)((nint)self + 8), tag);
            delete(*(void**)((nint)self + 12));
        }
        *(int*)((nint)self + 12) = 0;
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Allocates a 4-byte auxiliary record that points back to the holder, then stores the record
    /// in the holder. If the allocation returns null, the holder stores null.
    /// </summary>
    internal static unsafe std.ContainerProxyHolder* AllocateContainerAux(std.ContainerProxyHolder* self, std.NativeCopyHolder* _Al)
    {
        void* memory = @new(4u);
        std._Aux_cont* aux;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = self;
                aux = (std._Aux_cont*)memory;
            }
            else
            {
                aux = null;
            }
            // The flag is set only after the record is constructed. The finally block therefore
            // undoes the allocation only when an exception interrupted construction.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, memory);
            }
        }
        *(std._Aux_cont**)self = aux;
        return self;
    }

    internal static unsafe void ReleaseContPointer(std.AuxContHolder* self)
    {
        delete(*(void**)self);
    }

    /// <summary>
    /// This is the opposite test from IsEmptyChecked: after the same flag check, it returns true
    /// when the stored value is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsZeroChecked(CollectionPointer* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }
        return *(int*)self == 0;
    }

    /// <summary>
    /// The count is ignored, because the whole block is deleted in one call.
    /// </summary>
    internal static unsafe void DeallocateBstr(std.NativeCopyHolder* self, _bstr_t* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Matches the limit in ReserveCapacity, where the largest element count whose byte size, at 4
    /// bytes per element, fits in 32 bits.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.VectorCore* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// The vector's allocator at offset 8 is passed along so that slot destruction goes through the
    /// same allocator that created the storage.
    /// </summary>
    internal static unsafe void DestroyRange(std.VectorCore* self, _bstr_t* _First, _bstr_t* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        DestroyBstrRangeImpl(_First, _Last, (std.NativeCopyHolder*)((nint)self + 8), tag);
    }

    /// <summary>
    /// The same steps as AllocateContainerAux, but for an AuxContHolder.
    /// </summary>
    internal static unsafe std.AuxContHolder* AllocateAuxCont(std.AuxContHolder* self, std.NativeCopyHolder* _Al)
    {
        void* memory = @new(4u);
        std._Aux_cont* aux;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = self;
                aux = (std._Aux_cont*)memory;
            }
            else
            {
                aux = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, memory);
            }
        }
        *(std._Aux_cont**)self = aux;
        return self;
    }

    internal static unsafe uint GetAllocatorMaxSize(std.NativeCopyHolder* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Forwards to the implementation with a default tag. The tag only chooses the overload and
    /// carries no data.
    /// </summary>
    internal static unsafe void DestroyBstrRange(_bstr_t* _First, _bstr_t* _Last, std.NativeCopyHolder* _Al)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        DestroyBstrRangeImpl(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Returns self unchanged; converting from another allocator copies nothing.
    /// </summary>
    internal static unsafe std.AuxContAllocator* ReturnAllocatorBase(std.AuxContAllocator* self, std.NativeCopyHolder* other)
    {
        return self;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag MakeIteratorTag(_bstr_t** first, _bstr_t** last)
    {
        return default;
    }

    /// <summary>
    /// Each 4-byte slot points to a shared record laid out as a wide string at offset 0, a narrow
    /// copy at offset 4 and a reference count at offset 8. The record's count is decremented for
    /// every non-null slot. Only the release that brings it to zero frees both strings and the
    /// record. Each slot is nulled either way, so repeating the walk does nothing.
    /// </summary>
    internal static unsafe void DestroyBstrRangeImpl(_bstr_t* _First, _bstr_t* _Last, std.NativeCopyHolder* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                _bstr_t.Data_t* data = *(_bstr_t.Data_t**)_First;
                if (data != null)
                {
                    // Other slots can share the same record, so freeing it at any nonzero count
                    // would leave those slots dangling.
                    if (InterlockedDecrement((int*)((nint)data + 8)) == 0 && data != null)
                    {
                        char* wideString = *(char**)data;
                        if (wideString != null)
                        {
                            SysFreeString(wideString);
                        }
                        void* narrowString = *(void**)((nint)data + 4);
                        if (narrowString != null)
                        {
                            DeleteArray(narrowString);
                        }
                        delete(data);
                    }
                    *(int*)_First = 0;
                }
                // Advances by one 4-byte slot. The loop relies on last being an exact multiple of
                // 4 bytes past first.
                _First = (_bstr_t*)((nint)_First + 4);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Releases one reference through ReleaseBstrRef and nulls the slot, so a second call has no
    /// effect.
    /// </summary>
    internal static unsafe void FreeBstr(std.NativeCopyHolder* self, _bstr_t* _Ptr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)_Ptr;
        if (data != null)
        {
            ReleaseBstrRef(data);
            *(int*)_Ptr = 0;
        }
    }

    internal static unsafe void FreeBstrPointer(_bstr_t* _Ptr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)_Ptr;
        if (data != null)
        {
            ReleaseBstrRef(data);
            *(int*)_Ptr = 0;
        }
    }

    /// <summary>
    /// Releases the string's reference. When bit 1 of flags is set, it also deletes the _bstr_t's
    /// own memory; either way the original address is returned.
    /// </summary>
    internal static unsafe void* DeleteBstr(_bstr_t* self, uint flags)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)self;
        if (data != null)
        {
            ReleaseBstrRef(data);
            *(int*)self = 0;
        }
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Stores the container back-pointer at offset 0 of the auxiliary record.
    /// </summary>
    internal static unsafe std._Aux_cont* SetContainerBase(std._Aux_cont* self, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)self = _Pcont;
        return self;
    }

    /// <summary>
    /// Placement delete has nothing to free, because placement storage belongs to the caller.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Placement new only returns the given address; the size is ignored.
    /// </summary>
    internal static unsafe void* PlacementAlloc(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe std._Container_base_aux* GetContainerBase(std._Container_base_aux* self)
    {
        return self;
    }

    /// <summary>
    /// Deletes the record; the count is ignored.
    /// </summary>
    internal static unsafe void DeallocateAuxCont(std.AuxContAllocator* self, std._Aux_cont* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* self)
    {
    }

    /// <summary>
    /// Initializes a record with no narrow copy, a reference count of 1 and a newly converted wide
    /// string.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* self, sbyte* s)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 1;
        *(char**)self = ConvertStringToBstr(s);
        return self;
    }

    /// <summary>
    /// Allocates a 12-byte record matching the layout used by DestroyBstrRangeImpl and fills it in
    /// place, as InitBstrData does.
    /// </summary>
    internal static unsafe _bstr_t* CreateBstr(_bstr_t* self, sbyte* s)
    {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12u);
        bool constructed = false;
        _bstr_t.Data_t* data;
        try
        {
            if (memory != null)
            {
                *(int*)((nint)memory + 4) = 0;
                *(int*)((nint)memory + 8) = 1;
                *(char**)memory = ConvertStringToBstr(s);
                data = memory;
            }
            else
            {
                data = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }
        *(_bstr_t.Data_t**)self = data;
        // The slot is written before this check, so when allocation fails the slot holds null
        // before the COM error is issued.
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        return self;
    }

    /// <summary>
    /// Passes every argument straight to the wide-character FormatMessageW.
    /// </summary>
    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
    {
        return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }

    /// <summary>
    /// Adding 2147220992 shifts the accepted range to start at zero. For example, hr equal to
    /// -2147220992 gives 0 and hr equal to -2147220991 gives 1. Values that land beyond 65023,
    /// including positive results, give 0.
    /// </summary>
    internal static ushort HresultToWord(int hr)
    {
        int code;
        if ((uint)(hr + 2147220992) <= 65023u)
        {
            code = (ushort)(hr + 2147220992);
        }
        else
        {
            code = 0;
        }
        return (ushort)code;
    }

    /// <summary>
    /// Reads the error code at offset 4 of the error object and applies the same mapping as
    /// HresultToWord.
    /// </summary>
    internal static unsafe ushort ComErrorToWord(_com_error* self)
    {
        int hr = *(int*)((nint)self + 4);
        int code;
        if ((uint)(hr + 2147220992) <= 65023u)
        {
            code = (ushort)(hr + 2147220992);
        }
        else
        {
            code = 0;
        }
        return (ushort)code;
    }

    /// <summary>
    /// The result starts as a failure code and becomes 0 only if InitializeCriticalSection returns.
    /// One specific structured exception code maps to a different failure code. Any other exception
    /// is not caught here.
    /// </summary>
    internal static unsafe int InitCriticalSectionSafe(ATL.CComCriticalSection* self)
    {
        int result = -2147467259;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
            result = 0;
        }
        catch when (-1073741801 == Marshal.GetExceptionCode())
        {
            result = -2147024882;
        }
        return result;
    }

    internal static void EmptyModuleInit()
    {
    }

    /// <summary>
    /// Runs the module constructor on the base pointer and returns that same pointer.
    /// </summary>
    internal static unsafe ATL.AtlModuleBase* InitAtlModule(ATL.AtlModuleBase* self)
    {
        ConstructAtlModule((ATL.CAtlModule*)self);
        return self;
    }

    internal static unsafe void NoOpCriticalSection(ATL.CComCriticalSection* self)
    {
    }

    internal static unsafe void NoOpAtlModule(ATL._ATL_MODULE70* self)
    {
    }

    /// <summary>
    /// Both release helpers run the same module destructor. The base version only casts the pointer
    /// first.
    /// </summary>
    internal static unsafe void ReleaseAtlModule(ATL.CAtlModule* self)
    {
        DestroyAtlModule(self);
    }

    internal static unsafe void ReleaseAtlModuleBase(ATL.AtlModuleBase* self)
    {
        DestroyAtlModule((ATL.CAtlModule*)self);
    }

    /// <summary>
    /// Returns the count after the atomic increment, reinterpreted as unsigned.
    /// </summary>
    internal static unsafe uint IncrementRef(int* target)
    {
        return (uint)InterlockedIncrement(target);
    }

    /// <summary>
    /// The module lock count is at offset 8 and is changed atomically. GetModuleRefCount reads it
    /// without synchronization.
    /// </summary>
    internal static unsafe int IncrementModuleRef(ATL.CAtlModule* self)
    {
        return InterlockedIncrement((int*)((nint)self + 8));
    }

    internal static unsafe uint DecrementRef(int* target)
    {
        return (uint)InterlockedDecrement(target);
    }

    internal static unsafe int DecrementModuleRef(ATL.CAtlModule* self)
    {
        return InterlockedDecrement((int*)((nint)self + 8));
    }

    internal static unsafe int GetModuleRefCount(ATL.CAtlModule* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Both overloads return the same failure code without touching the registry. Only
    /// RegisterModuleWithMap performs the update.
    /// </summary>
    internal static unsafe int RegisterModuleById(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return -2147467259;
    }

    internal static unsafe int RegisterModuleByName(ATL.CComModule* self, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return -2147467259;
    }

    internal static unsafe int RegisterModuleWithMap(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return UpdateRegistryFromResource((ATL.CAtlModule*)self, nResID, bRegister, pMapEntries);
    }

    internal static unsafe IUnknown* AsUnknown(IUnknown* self)
    {
        return self;
    }

    internal static unsafe IRegistrarBase* AsRegistrarBase(IRegistrarBase* self)
    {
        return self;
    }

    /// <summary>
    /// Sets the keys pointer, the values pointer and the count to zero, which is the state
    /// AddMapEntry expects when it starts growing the list.
    /// </summary>
    internal static unsafe ATL.StringPairList* InitStringList(ATL.StringPairList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Zeroes the same three fields for the expansion vector.
    /// </summary>
    internal static unsafe ATL.CExpansionVector* InitExpansionVector(ATL.CExpansionVector* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Always returns a failure code and never writes to ppv.
    /// </summary>
    internal static unsafe int QueryRegObjectInterface(ATL.CRegObject* self, _GUID* riid, void** ppv)
    {
        return -2147467263;
    }

    /// <summary>
    /// AddRef always returns 1 and Release always returns 0. No count is kept, so these calls never
    /// decide the object's lifetime.
    /// </summary>
    internal static unsafe uint AddRefRegObject(ATL.CRegObject* self)
    {
        return 1u;
    }

    internal static unsafe uint ReleaseRegObject(ATL.CRegObject* self)
    {
        return 0u;
    }

    /// <summary>
    /// Frees both arrays with free, to match the _recalloc calls in AddMapEntry, then zeroes the
    /// count. The strings the arrays point to are not freed here.
    /// </summary>
    internal static unsafe void ClearStringList(ATL.StringPairList* self)
    {
        void* keys = *(void**)self;
        if (keys != null)
        {
            free(keys);
            *(int*)self = 0;
        }
        void* values = *(void**)((nint)self + 4);
        if (values != null)
        {
            free(values);
            *(int*)((nint)self + 4) = 0;
        }
        *(int*)((nint)self + 8) = 0;
    }

    internal static unsafe int GetStringListCount(ATL.StringPairList* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Returns the address of the key slot, with each slot 4 bytes wide. An out-of-range index
    /// raises a structured exception with a fixed code, and null is returned only if that raise
    /// returns.
    /// </summary>
    internal static unsafe char** GetStringListItemPtr(ATL.StringPairList* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (char**)(*(nint*)self + nIndex * 4);
        }

        RaiseException(3221225612u, 1u, 0u, null);
        return null;
    }

    internal static unsafe void ResetStringList(ATL.StringPairList* self)
    {
        void* keys = *(void**)self;
        if (keys != null)
        {
            free(keys);
            *(int*)self = 0;
        }
        void* values = *(void**)((nint)self + 4);
        if (values != null)
        {
            free(values);
            *(int*)((nint)self + 4) = 0;
        }
        *(int*)((nint)self + 8) = 0;
    }

    /// <summary>
    /// The expansion vector sits at offset 4 of the registration object.
    /// </summary>
    internal static unsafe int GetRegObjectCount(ATL.CRegObject* self)
    {
        return GetExpansionVectorCount((ATL.CExpansionVector*)((nint)self + 4));
    }

    internal static unsafe int NoOpFakeLock(ATL.CComFakeCriticalSection* self)
    {
        return 0;
    }

    internal static unsafe int GetRegObjectZero(ATL.CRegObject* self)
    {
        return 0;
    }

    /// <summary>
    /// Reads the module instance handle stored at offset 4.
    /// </summary>
    internal static unsafe HINSTANCE__* GetBaseModuleHandle(ATL.CAtlBaseModule* self)
    {
        return *(HINSTANCE__**)((nint)self + 4);
    }

    /// <summary>
    /// Copies text while doubling every single quote, with a fixed room of destSizeInChars minus 1
    /// characters and a terminator always written. For a size of 6 and input a'b, the quote counts
    /// twice, so the output is a''b followed by the terminator. A size of 0 writes nothing, and a
    /// size of 1 writes only the terminator.
    /// </summary>
    internal static unsafe void CopyQuotedString(char* lpDest, uint destSizeInChars, char* lp)
    {
        if (destSizeInChars != 0u)
        {
            uint copied = 0u;
            char current;
            uint limit = destSizeInChars - 1u;
            if (0u < limit)
            {
                do
                {
                    current = *lp;
                    if (current == '\0')
                    {
                        break;
                    }
                    *lpDest = current;
                    lpDest++;
                    // The counter is raised before the extra quote is written, so the added quote
                    // uses up capacity. If room runs out, the second quote is dropped.
                    if (*lp == '\'')
                    {
                        copied = copied + 1u;
                        if (copied < destSizeInChars - 1u)
                        {
                            *lpDest = '\'';
                            lpDest++;
                        }
                    }

                    lp++;
                    copied = copied + 1u;
                } while (copied < limit);
            }

            *lpDest = '\0';
        }
    }

    /// <summary>
    /// Copies the string with its terminator. The size is given in characters and turned into
    /// bytes: for abc, 8 bytes are copied, which fits when maxSize is 4 or more. Returns true only
    /// when memcpy_s returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CopyStringSafe(char* dest, uint maxSize, char* src)
    {
        int length = lstrlenW(src);
        return 0 == memcpy_s(dest, maxSize << 1, src, (uint)(length * 2 + 2));
    }

    internal static unsafe int ocslen(char* x)
    {
        return lstrlenW(x);
    }

    /// <summary>
    /// The holder keeps one character-array pointer at offset 0.
    /// </summary>
    internal static unsafe ATL.CharArrayHolder* InitBstrHolder(ATL.CharArrayHolder* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Both release methods delete the array and null the pointer, so calling either one again only
    /// deletes null.
    /// </summary>
    internal static unsafe void ReleaseBstrHolder(ATL.CharArrayHolder* self)
    {
        DeleteArray(*(void**)self);
        *(int*)self = 0;
    }

    internal static unsafe void ClearBstrHolder(ATL.CharArrayHolder* self)
    {
        DeleteArray(*(void**)self);
        *(int*)self = 0;
    }

    /// <summary>
    /// Stores the pointer without freeing any previous one. Callers must release or detach the old
    /// pointer first.
    /// </summary>
    internal static unsafe void SetBstrHolder(ATL.CharArrayHolder* self, char* p)
    {
        *(char**)self = p;
    }

    /// <summary>
    /// Acts as placement allocation: returns the slot address and ignores the size.
    /// </summary>
    internal static unsafe void* AllocFromPointer(uint size, char** p)
    {
        return p;
    }

    internal static unsafe void NoOpDestroyItem(void* memory, char** item)
    {
    }

    /// <summary>
    /// Copies the string pointer, not the characters.
    /// </summary>
    internal static unsafe ATL.StringPairList.Wrapper* CopyMapItem(ATL.StringPairList.Wrapper* self, char** _t)
    {
        *(char**)self = *_t;
        return self;
    }

    /// <summary>
    /// Writes the key into the keys array and the value into the values array at the same index,
    /// using 4 bytes per slot. The index must be within the newly grown arrays. The cleanup
    /// branches call a no-op, so a failed store frees nothing.
    /// </summary>
    internal static unsafe void SetMapEntry(ATL.StringPairList* self, int nIndex, char** key, char** val)
    {
        int offset = nIndex * 4;
        ATL.StringPairList.Wrapper* keySlot = (ATL.StringPairList.Wrapper*)(*(nint*)self + offset);
        bool keyStored = false;
        try
        {
            if (keySlot != null)
            {
                *(char**)keySlot = *key;
            }
            keyStored = true;
        }
        finally
        {
            if (!keyStored)
            {
                NoOpDestroyItem(keySlot, (char**)(*(nint*)self + nIndex * 4));
            }
        }

        ATL.StringPairList.Wrapper* valueSlot = (ATL.StringPairList.Wrapper*)(*(nint*)((nint)self + 4) + offset);
        bool valueStored = false;
        try
        {
            if (valueSlot != null)
            {
                *(char**)valueSlot = *val;
            }
            valueStored = true;
        }
        finally
        {
            if (!valueStored)
            {
                NoOpDestroyItem(valueSlot, (char**)(*(nint*)((nint)self + 4) + nIndex * 4));
            }
        }
    }

    /// <summary>
    /// Grows each array to count plus 1 slots, fills the new last slot, and only then raises the
    /// count. If the values array cannot grow, the method returns 0 after the keys array has
    /// already been replaced, but the count is unchanged, so the listed entries stay paired.
    /// </summary>
    internal static unsafe int AddMapEntry(ATL.StringPairList* self, char** key, char** val)
    {
        char** values;
        char** keys = (char**)_recalloc(*(void**)self, (uint)(*(int*)((nint)self + 8) + 1), 4u);
        if (keys == null)
        {
            return 0;
        }

        *(char***)self = keys;
        values = (char**)_recalloc(*(void**)((nint)self + 4), (uint)(*(int*)((nint)self + 8) + 1), 4u);
        if (values == null)
        {
            return 0;
        }

        *(char***)((nint)self + 4) = values;
        SetMapEntry(self, *(int*)((nint)self + 8), key, val);
        *(int*)((nint)self + 8) = *(int*)((nint)self + 8) + 1;
        return 1;
    }

    /// <summary>
    /// Returns the pointer and clears the holder, so the caller takes ownership and a later release
    /// frees nothing.
    /// </summary>
    internal static unsafe char* DetachBstr(ATL.CharArrayHolder* self)
    {
        char* detached = *(char**)self;
        *(int*)self = 0;
        return detached;
    }

    internal static unsafe char* T2COLE_EX(char* lp, uint unused)
    {
        return lp;
    }

    /// <summary>
    /// Stores the registration object at offset 4 and clears the field at offset 0.
    /// </summary>
    internal static unsafe ATL.CRegParser* InitRegParser(ATL.CRegParser* self, ATL.CRegObject* pRegObj)
    {
        *(ATL.CRegObject**)((nint)self + 4) = pRegObj;
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// The holder keeps a pointer at offset 0, followed by an inline buffer at offset 4.
    /// </summary>
    internal static unsafe ATL.WideStringHolder* InitBuffer(ATL.WideStringHolder* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void FreeBuffer(ATL.WideStringHolder* self)
    {
        free(*(void**)self);
    }

    /// <summary>
    /// Frees the buffer only when the pointer does not point at the inline buffer, which would be
    /// inside the holder itself.
    /// </summary>
    internal static unsafe void FreeBufferIfHeap(ATL.WideStringHolder* self)
    {
        if (!(*(nint*)self == (nint)self + 4))
        {
            FreeBuffer(self);
        }
    }

    /// <summary>
    /// A failed malloc throws, so the pointer is stored only after a successful allocation.
    /// </summary>
    internal static unsafe void AllocHeapBuffer(ATL.WideStringHolder* self, uint nBytes)
    {
        char* memory = (char*)malloc(nBytes);
        if (memory == null)
        {
            ThrowHResult(-2147024882);
        }
        *(char**)self = memory;
    }

    /// <summary>
    /// Requests of up to 1024 bytes use the inline buffer, and larger ones use the heap. A request
    /// of 1000 bytes stays inline, while 1200 bytes is malloc'ed and must be released through
    /// FreeBufferIfHeap.
    /// </summary>
    internal static unsafe char* GetBufferForBytes(ATL.WideStringHolder* self, uint nBytes)
    {
        if (nBytes > 1024u)
        {
            AllocHeapBuffer(self, nBytes);
        }
        else
        {
            *(nint*)self = (nint)self + 4;
        }
        return *(char**)self;
    }

    /// <summary>
    /// Converts the count of two-byte characters into bytes, with a 64-bit overflow check, before
    /// applying the same 1024-byte rule. For example, 500 characters fit inline, while 600
    /// characters need 1200 bytes and go to the heap.
    /// </summary>
    internal static unsafe char* GetBufferForElements(ATL.WideStringHolder* self, uint nElements)
    {
        uint bytes = default;
        ulong product = nElements * 2ul;
        if (product <= 4294967295ul)
        {
            bytes = (uint)product;
        }
        else
        {
            ThrowHResult(-2147024809);
        }
        if (bytes > 1024u)
        {
            AllocHeapBuffer(self, bytes);
        }
        else
        {
            *(nint*)self = (nint)self + 4;
        }
        return *(char**)self;
    }

    /// <summary>
    /// Zero and values that are negative as a signed int are returned unchanged. Any other code
    /// keeps its low 16 bits combined with 2147942400. For example, 5 becomes 2147942405, which is
    /// -2147024891 as an int.
    /// </summary>
    internal static int GetLastHResult()
    {
        uint error = GetLastError();
        uint result;
        if ((int)error <= 0)
        {
            result = error;
        }
        else
        {
            result = error & 65535u | 2147942400u;
        }
        return (int)result;
    }

    /// <summary>
    /// The product is computed in 64 bits. 65536 times 65536 is 4294967296, which is over the
    /// 32-bit limit, so the method returns null instead of allocating too little.
    /// </summary>
    internal static unsafe void* CoAllocArray(uint nCount, uint nSize)
    {
        ulong product = nCount * (ulong)nSize;
        uint bytes;
        if (product <= 4294967295ul)
        {
            bytes = (uint)product;
        }
        else
        {
            return null;
        }
        return CoTaskMemAlloc(bytes);
    }

    /// <summary>
    /// The layout is a length at offset 0, the element count the buffer holds at offset 4, and the
    /// buffer pointer at offset 8. Requests under 100 are raised to 1000 characters, so the default
    /// buffer is 2000 bytes.
    /// </summary>
    internal static unsafe ATL.CRegParser.CParseBuffer* InitParseBuffer(ATL.CRegParser.CParseBuffer* self, int nInitial)
    {
        if (nInitial < 100)
        {
            nInitial = 1000;
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = nInitial;
        void* buffer;
        ulong product = (uint)nInitial * 2ul;
        if (product <= 4294967295ul)
        {
            buffer = CoTaskMemAlloc((uint)product);
        }
        else
        {
            buffer = null;
        }
        *(void**)((nint)self + 8) = buffer;
        // An empty terminated string is written only when allocation succeeded. A null buffer is
        // stored as is.
        if (buffer != null)
        {
            *(char*)buffer = '\0';
        }
        return self;
    }

    /// <summary>
    /// Frees the buffer pointer. After DetachParseBuffer that pointer is null, and CoTaskMemFree
    /// does nothing with null.
    /// </summary>
    internal static unsafe void FreeParseBuffer(ATL.CRegParser.CParseBuffer* self)
    {
        CoTaskMemFree(*(void**)((nint)self + 8));
    }

    /// <summary>
    /// A null output pointer returns a failure code. Otherwise the static EnabledFlag is copied out
    /// and 0 is returned.
    /// </summary>
    internal static unsafe int GetEnabledFlag(bool* pbEnabled)
    {
        if (pbEnabled == null)
        {
            return -2147467261;
        }

        *pbEnabled = EnabledFlag;
        return 0;
    }

    internal static unsafe char* wcsstr(char* _Str, char* _SubStr)
    {
        return FindSubstring(_Str, _SubStr);
    }

    internal static unsafe int FakeLockInit(ATL.CComFakeCriticalSection* self)
    {
        return 0;
    }

    /// <summary>
    /// Compares the strings without regard to case using lstrcmpiW; only a result of 0 counts as
    /// equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsIgnoreCase(char* k1, char* k2)
    {
        return lstrcmpiW(k1, k2) == 0;
    }

    /// <summary>
    /// The same range check and exception as the key accessor, but reads the values array at offset
    /// 4.
    /// </summary>
    internal static unsafe char** GetStringListValuePtr(ATL.StringPairList* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (char**)(*(nint*)((nint)self + 4) + nIndex * 4);
        }

        RaiseException(3221225612u, 1u, 0u, null);
        return null;
    }

    internal static unsafe int FakeLockDelete(ATL.CComFakeCriticalSection* self)
    {
        return 0;
    }

    internal static unsafe char* OLE2CT_EX(char* lp, uint unused)
    {
        return lp;
    }

    /// <summary>
    /// Multiplies in 64 bits and writes the result only when it fits in 32 bits. On overflow it
    /// returns a failure code and leaves the output untouched.
    /// </summary>
    internal static unsafe int MultiplyUintChecked(uint* piResult, uint iLeft, uint iRight)
    {
        ulong product = iLeft * (ulong)iRight;
        if (product > 4294967295ul)
        {
            return -2147024809;
        }

        *piResult = (uint)product;
        return 0;
    }

    /// <summary>
    /// Returns null on overflow without calling CoTaskMemRealloc, so the original block stays valid
    /// and owned by the caller.
    /// </summary>
    internal static unsafe void* ReallocArray(void* pvMemory, uint nCount, uint nSize)
    {
        ulong product = nCount * (ulong)nSize;
        uint bytes;
        if (product <= 4294967295ul)
        {
            bytes = (uint)product;
        }
        else
        {
            return null;
        }
        return CoTaskMemRealloc(pvMemory, bytes);
    }

    /// <summary>
    /// memcpy_s results 0 and 80 both count as success. Result 12 throws one failure code; 22 and
    /// 34 throw another; any other result throws a general failure.
    /// </summary>
    internal static unsafe void CopyMemoryChecked(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        int error = memcpy_s(_S1, _S1max, _S2, _N);
        if (error == 0 || error == 80)
        {
            return;
        }
        if (error == 12)
        {
            ThrowHResult(-2147024882);
        }
        if (error == 12 || error == 22 || error == 34)
        {
            ThrowHResult(-2147024809);
        }
        ThrowHResult(-2147467259);
    }

    /// <summary>
    /// Appends one character by passing a count of 1.
    /// </summary>
    internal static unsafe int AppendChar(ATL.CRegParser.CParseBuffer* self, char* pch)
    {
        return AppendChars(self, pch, 1);
    }

    /// <summary>
    /// Hands the buffer to the caller and zeroes the length, the element count and the pointer, so
    /// the parse buffer no longer owns or frees it.
    /// </summary>
    internal static unsafe char* DetachParseBuffer(ATL.CRegParser.CParseBuffer* self)
    {
        char* buffer = *(char**)((nint)self + 8);
        *(int*)((nint)self + 8) = 0;
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return buffer;
    }

    /// <summary>
    /// The open key handle is at offset 0 of the key object.
    /// </summary>
    internal static unsafe int DeleteRegValue(ATL.CRegKey* self, char* lpszValue)
    {
        return RegDeleteValueW(*(HKEY__**)self, lpszValue);
    }

    /// <summary>
    /// Walks the string with CharNextW and returns the position of the first matching character. A
    /// null input returns null, and so does reaching the terminator first.
    /// </summary>
    internal static unsafe char* FindCharNext(char* lpsz, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        char current;
        char* found = null;
        if (lpsz == null)
        {
            return null;
        }
        current = *lpsz;
        while (current != '\0')
        {
            if (current == ch)
            {
                found = lpsz;
                break;
            }
            lpsz = CharNextW(lpsz);
            current = *lpsz;
        }

        return found;
    }

    /// <summary>
    /// A null value returns 13 without calling the registry. Otherwise the byte size includes the
    /// terminator: for abc it is 8.
    /// </summary>
    internal static unsafe int SetRegStringValue(ATL.CRegKey* self, char* pszValueName, char* pszValue, uint dwType)
    {
        if (pszValue == null)
        {
            return 13;
        }

        return RegSetValueExW(*(HKEY__**)self, pszValueName, 0u, dwType, (byte*)pszValue, (uint)(lstrlenW(pszValue) * 2 + 2));
    }

    /// <summary>
    /// Follows the same layout as WideStringHolder, a pointer at offset 0 and an inline buffer at
    /// offset 4, but with a 256-byte inline limit.
    /// </summary>
    internal static unsafe ATL.PointerCell* InitLocalBuffer(ATL.PointerCell* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void FreeLocalBuffer(ATL.PointerCell* self)
    {
        free(*(void**)self);
    }

    /// <summary>
    /// Frees the buffer only when the pointer has left the inline buffer for the heap.
    /// </summary>
    internal static unsafe void FreeLocalBufferIfHeap(ATL.PointerCell* self)
    {
        if (!(*(nint*)self == (nint)self + 4))
        {
            FreeLocalBuffer(self);
        }
    }

    internal static unsafe void AllocLocalHeap(ATL.PointerCell* self, uint nBytes)
    {
        char* memory = (char*)malloc(nBytes);
        if (memory == null)
        {
            ThrowHResult(-2147024882);
        }
        *(char**)self = memory;
    }

    /// <summary>
    /// Requests of up to 256 bytes use the inline buffer, and larger ones use malloc. For example,
    /// 200 bytes stay inline and 300 bytes go to the heap.
    /// </summary>
    internal static unsafe char* GetLocalBufferForBytes(ATL.PointerCell* self, uint nBytes)
    {
        if (nBytes > 256u)
        {
            AllocLocalHeap(self, nBytes);
        }
        else
        {
            *(nint*)self = (nint)self + 4;
        }
        return *(char**)self;
    }

    /// <summary>
    /// Converts the character count to bytes with an overflow check, then applies the 256-byte
    /// rule. For example, 128 characters (256 bytes) stay inline, while 129 characters go to the
    /// heap.
    /// </summary>
    internal static unsafe char* GetLocalBufferForElements(ATL.PointerCell* self, uint nElements)
    {
        uint bytes = default;
        ulong product = nElements * 2ul;
        if (product <= 4294967295ul)
        {
            bytes = (uint)product;
        }
        else
        {
            ThrowHResult(-2147024809);
        }
        if (bytes > 256u)
        {
            AllocLocalHeap(self, bytes);
        }
        else
        {
            *(nint*)self = (nint)self + 4;
        }
        return *(char**)self;
    }
}

#pragma warning restore 501
