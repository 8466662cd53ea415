/*
 * Connects native code to managed objects. Native structures keep a GCHandle in a 32-bit word, and
 * the Alloc, Set, Get and Free helpers create, retarget, read and release that handle, so Alloc
 * comes first and Free last. The Forward* methods and InvokeStateTransition read such a handle
 * from the word at offset 4 of a native callback object, convert BSTR, proxy and list arguments to
 * managed values, and call the managed handler. The other helpers work directly on the memory of
 * vector spans and iterators, reference-counted _bstr_t slots, CComBSTR, CComVariant, CHandle and
 * CRegKey values. They check iterator ranges and raise or lower the reference count at offset 8 of
 * shared string data.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dtmMANAGERWrapper;
using Telnelin.Interop;

internal partial class Module1
{
	/// <summary>
	/// Creates a normal GCHandle with no target yet and stores its value in the handle's first
	/// word. SetPersistence fills in the target later, and FreePersistenceHandle releases the
	/// handle.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe PersistenceHandle* AllocPersistenceHandle(PersistenceHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)value.ToPointer();
		return handle;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the word, so GetPersistence and SetPersistence must not be
	/// used on this handle afterwards.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreePersistenceHandle(PersistenceHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)handle = 0;
	}

	/// <summary>
	/// Retargets the existing GCHandle instead of allocating a new one, so the word stored in the
	/// native handle does not change.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe PersistenceHandle* SetPersistence(PersistenceHandle* handle, IdmPersistence persistence)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Target = persistence;
		return handle;
	}

	/// <summary>
	/// Returns null until SetPersistence has stored an object, because the handle was allocated
	/// with a null target.
	/// </summary>
	internal static unsafe IdmPersistence GetPersistence(PersistenceHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmPersistence)gcHandle.Target;
	}

	/// <summary>
	/// Follows the same Alloc, Set, Get and Free lifecycle as the persistence helpers above, for an
	/// IdmDTMStatus target.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe DtmStatusHandle* AllocDtmStatusHandle(DtmStatusHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeDtmStatusHandle(DtmStatusHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe DtmStatusHandle* SetDtmStatus(DtmStatusHandle* handle, IdmDTMStatus status)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Target = status;
		return handle;
	}

	internal static unsafe IdmDTMStatus GetDtmStatus(DtmStatusHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmDTMStatus)gcHandle.Target;
	}

	/// <summary>
	/// Follows the same lifecycle again, for an IdmFdtInterfaceAccess target.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe FdtAccessHandle* AllocFdtAccessHandle(FdtAccessHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeFdtAccessHandle(FdtAccessHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe FdtAccessHandle* SetFdtAccess(FdtAccessHandle* handle, IdmFdtInterfaceAccess access)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Target = access;
		return handle;
	}

	internal static unsafe IdmFdtInterfaceAccess GetFdtAccess(FdtAccessHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmFdtInterfaceAccess)gcHandle.Target;
	}

	/// <summary>
	/// Unlike the other Alloc helpers, this one stores the logger as the target at allocation, so
	/// there is no separate setter. FreeLoggerHandle releases the handle.
	/// </summary>
	internal static unsafe GCHandleHolder* AllocLoggerHandle(GCHandleHolder* holder, IdmLogger logger)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(logger);
		*(int*)holder = (int)value.ToPointer();
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeLoggerHandle(GCHandleHolder* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)holder = 0;
	}

	internal static unsafe IdmLogger GetLogger(GCHandleHolder* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmLogger)gcHandle.Target;
	}

	/// <summary>
	/// Reads the same slot as GetLogger and returns the same object.
	/// </summary>
	internal static unsafe IdmLogger GetLoggerFromHandle(GCHandleHolder* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmLogger)gcHandle.Target;
	}

	/// <summary>
	/// Detects wraparound: an unsigned sum smaller than an operand means the true sum exceeded
	/// uint.MaxValue. For example, 0xFFFFFFFF + 2 wraps to 1, which is below 2, so the method
	/// returns -1 and leaves *puResult unchanged. On success it returns 0.
	/// </summary>
	internal static unsafe int AddUInt32Checked(uint uAugend, uint uAddend, uint* puResult)
	{
		uint sum = uAddend + uAugend;
		if (sum < uAddend)
		{
			return -1;
		}

		*(int*)puResult = (int)sum;
		return 0;
	}

	/// <summary>
	/// Widens to 64 bits so the product cannot wrap, then accepts it only if it fits in 32 bits.
	/// For example, 65536 × 65536 = 4294967296 exceeds uint.MaxValue, so the method returns -1 and
	/// leaves *puResult untouched.
	/// </summary>
	internal static unsafe int MultiplyUInt32Checked(uint uMultiplicand, uint uMultiplier, uint* puResult)
	{
		ulong product = uMultiplicand * (ulong)uMultiplier;
		if (product <= uint.MaxValue)
		{
			*(int*)puResult = (int)product;
			return 0;
		}

		return -1;
	}

	/// <summary>
	/// The observer's word at offset 4 holds a GCHandle to a StateObserverWrapper. The states are
	/// cast between two enum types, which relies on their numeric values matching. The error BSTR
	/// is converted to a managed string before the call.
	/// </summary>
	internal static unsafe void InvokeStateTransition(_StateObserver* observer, CDTMStateMachine.DTMState eFrom, CDTMStateMachine.DTMState eTo, _bstr_t* oCommunicationError)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)observer + 4));
		GCHandle gcHandle = (GCHandle)value;
		((StateObserverWrapper)gcHandle.Target).GetStateObserver().OnStateTransition((CdmDTMStateMachine.DTMState)eFrom, (CdmDTMStateMachine.DTMState)eTo, MarshalHelper.ToManagedString(oCommunicationError));
	}

	internal static unsafe StateObserverWrapper GetStateObserverWrapper(GcHandleWrapper* wrapper)
	{
		IntPtr value = new IntPtr(*(int*)wrapper);
		GCHandle gcHandle = (GCHandle)value;
		return (StateObserverWrapper)gcHandle.Target;
	}

	internal static unsafe IDtmActiveXControl* GetActiveXControlPointer(ActiveXControlRef* control)
	{
		return (IDtmActiveXControl*)(*(int*)control);
	}

	/// <summary>
	/// Builds a span owned by the container word at offset 0 and positioned at the front pointer at
	/// offset 12. If the front lies above the back pointer at offset 16, _invalid_parameter_noinfo
	/// is called. The span's container word is zeroed before the check.
	/// </summary>
	internal static unsafe std.VectorSpan* CreateVectorSpanFront(std.VectorCore* vector, std.VectorSpan* span)
	{
		_bstr_t* value = (_bstr_t*)(*(int*)((byte*)vector + 12));
		*(int*)span = 0;
		if (!((uint)value <= (uint)(*(int*)((byte*)vector + 16))))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)span = *(int*)vector;
		*(int*)((byte*)span + 4) = (int)value;
		return span;
	}

	/// <summary>
	/// Mirrors CreateVectorSpanFront but positions the span at the back pointer (offset 16), with
	/// the same front-not-above-back check.
	/// </summary>
	internal static unsafe std.VectorSpan* CreateVectorSpanBack(std.VectorCore* vector, std.VectorSpan* span)
	{
		_bstr_t* value = (_bstr_t*)(*(int*)((byte*)vector + 16));
		*(int*)span = 0;
		if (!((uint)(*(int*)((byte*)vector + 12)) <= (uint)value))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)span = *(int*)vector;
		*(int*)((byte*)span + 4) = (int)value;
		return span;
	}

	/// <summary>
	/// Clears both words, leaving the span attached to no container.
	/// </summary>
	internal static unsafe std.VectorSpan* ResetVectorSpan(std.VectorSpan* span)
	{
		*(int*)span = 0;
		*(int*)((byte*)span + 4) = 0;
		return span;
	}

	/// <summary>
	/// Both iterators must belong to one non-null container, meaning their first words are equal
	/// and non-zero; otherwise _invalid_parameter_noinfo is called. The ordering is then an
	/// unsigned comparison of the element pointers at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorLess(std.ContainerIterator* iterator, std.ContainerIterator* _Right)
	{
		uint container = *(uint*)iterator;
		int hasContainer;
		if (container == 0)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}

		if ((byte)hasContainer == 0 || (byte)((container == *(uint*)_Right) ? 1 : 0) == 0)
		{
			_invalid_parameter_noinfo();
		}

		return (byte)(((uint)(*(int*)((byte*)iterator + 4)) < (uint)(*(int*)((byte*)_Right + 4))) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Returns 0 when the front pointer at offset 12 is null. Otherwise it returns the byte
	/// distance to the pointer at offset 20 divided by 4, because each element is a 4-byte slot;
	/// for example, 0x1000 and 0x1020 give 32 &gt;&gt; 2 = 8.
	/// </summary>
	internal static unsafe uint GetVectorSize(std.VectorCore* vector)
	{
		uint first = *(uint*)((byte*)vector + 12);
		int size;
		if (first == 0)
		{
			size = 0;
		}
		else
		{
			size = (*(int*)((byte*)vector + 20) - (int)first) >> 2;
		}

		return (uint)size;
	}

	/// <summary>
	/// Builds the front position the same way as CreateVectorSpanFront, but as a ContainerIterator.
	/// </summary>
	internal static unsafe std.ContainerIterator* CreateIteratorFront(std.VectorCore* vector, std.ContainerIterator* iterator)
	{
		_bstr_t* value = (_bstr_t*)(*(int*)((byte*)vector + 12));
		*(int*)iterator = 0;
		if (!((uint)value <= (uint)(*(int*)((byte*)vector + 16))))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = *(int*)vector;
		*(int*)((byte*)iterator + 4) = (int)value;
		return iterator;
	}

	/// <summary>
	/// Builds the back position the same way as CreateVectorSpanBack, but as a ContainerIterator.
	/// </summary>
	internal static unsafe std.ContainerIterator* CreateIteratorBack(std.VectorCore* vector, std.ContainerIterator* iterator)
	{
		_bstr_t* value = (_bstr_t*)(*(int*)((byte*)vector + 16));
		*(int*)iterator = 0;
		if (!((uint)(*(int*)((byte*)vector + 12)) <= (uint)value))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = *(int*)vector;
		*(int*)((byte*)iterator + 4) = (int)value;
		return iterator;
	}

	/// <summary>
	/// Counts elements between the front (offset 12) and back (offset 16), 4 bytes each. There is
	/// no null test, and when both pointers are null the result is 0.
	/// </summary>
	internal static unsafe uint GetVectorLength(std.VectorCore* vector)
	{
		return (uint)(*(int*)((byte*)vector + 16) - *(int*)((byte*)vector + 12) >> 2);
	}

	/// <summary>
	/// Requires a non-null container whose range from offset 12 to offset 16 contains _Ptr,
	/// inclusive at both ends, so the back position itself is accepted. Otherwise
	/// _invalid_parameter_noinfo is called.
	/// </summary>
	internal static unsafe std.VectorSpan* CreateCheckedSpan(std.VectorSpan* span, _bstr_t* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)span = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)span = *(int*)_Pvector;
		*(int*)((byte*)span + 4) = (int)_Ptr;
		return span;
	}

	internal static unsafe std.ContainerIterator* ResetIterator(std.ContainerIterator* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((byte*)iterator + 4) = 0;
		return iterator;
	}

	internal static unsafe std.IteratorSlotA* ResetIteratorSlotA(std.IteratorSlotA* slot)
	{
		*(int*)slot = 0;
		return slot;
	}

	internal static unsafe std.IteratorSlotB* ResetIteratorSlotB(std.IteratorSlotB* slot)
	{
		*(int*)slot = 0;
		return slot;
	}

	/// <summary>
	/// Applies the same range check as CreateCheckedSpan and produces an iterator instead.
	/// </summary>
	internal static unsafe std.ContainerIterator* CreateCheckedIterator(std.ContainerIterator* iterator, _bstr_t* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)iterator = *(int*)_Pvector;
		*(int*)((byte*)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	/// <summary>
	/// Requires both iterators to share one non-null container. The byte distance between their
	/// element pointers is shifted right by 2 to count 4-byte slots: 0x1010 − 0x1000 = 16 gives 4.
	/// A negative distance stays negative because the shift is arithmetic on an int.
	/// </summary>
	internal static unsafe int IteratorDifference(std.ContainerIterator* iterator, std.ContainerIterator* _Right)
	{
		uint container = *(uint*)iterator;
		int hasContainer;
		if (container == 0)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}

		if ((byte)hasContainer == 0 || (byte)((container == *(uint*)_Right) ? 1 : 0) == 0)
		{
			_invalid_parameter_noinfo();
		}

		return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) >> 2;
	}

	/// <summary>
	/// Passes the span on as a ContainerIterator, which works because both keep the container word
	/// at offset 0 and the element pointer at offset 4.
	/// </summary>
	internal static unsafe std.VectorSpan* AdvanceSpan(std.VectorSpan* span, int _Off)
	{
		AdvanceIterator((std.ContainerIterator*)span, _Off);
		return span;
	}

	internal static unsafe void FillRange(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Val)
	{
		FillRangeImpl(_First, _Last, _Val);
	}

	internal static unsafe _bstr_t* DereferenceIterator(_bstr_t** _It)
	{
		return (_bstr_t*)(*(int*)_It);
	}

	/// <summary>
	/// Assigns *_Val to every 4-byte slot in [_First, _Last). Each slot's old data is released
	/// first by decrementing the count at offset 8. When the count reaches zero, the wide string at
	/// offset 0 goes to SysFreeString, the narrow buffer at offset 4 goes to DeleteCharArray, and
	/// the block is deleted. The slot then shares _Val's data and increments its count. An empty
	/// range changes nothing.
	/// </summary>
	internal static unsafe void FillRangeImpl(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				// Skips a slot that is _Val itself; releasing it here would drop the source before
				// it is read.
				if (_First != _Val)
				{
					uint current = *(uint*)_First;
					if (current != 0)
					{
						_bstr_t.Data_t* data = (_bstr_t.Data_t*)current;
						if (InterlockedDecrement((int*)((byte*)data + 8)) == 0 && data != null)
						{
							uint wideString = *(uint*)data;
							if (wideString != 0)
							{
								SysFreeString((char*)wideString);
							}

							uint narrowString = *(uint*)((byte*)data + 4);
							if (narrowString != 0)
							{
								DeleteCharArray(narrowString);
							}

							delete(data);
						}

						*(int*)_First = 0;
					}

					uint valueData = *(uint*)_Val;
					*(uint*)_First = valueData;
					if (valueData != 0)
					{
						InterlockedIncrement((int*)(valueData + 8));
					}
				}

				_First = (_bstr_t*)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Returns the tag unchanged without reading the iterator arguments.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* IdentityIteratorTag(std.random_access_iterator_tag* tag, _bstr_t** first, _bstr_t** last)
	{
		return tag;
	}

	/// <summary>
	/// Returns an empty tag value whose type is all a caller can use.
	/// </summary>
	internal static unsafe std._Undefined_move_tag UndefinedMoveTag(_bstr_t** iterator)
	{
		return default(std._Undefined_move_tag);
	}

	/// <summary>
	/// Fills an uninitialized slot, so nothing is released first; the slot shares _Val's data and
	/// raises its reference count. A null _Ptr does nothing.
	/// </summary>
	internal static unsafe void ConstructBstrSlot(std.NativeCopyHolder* holder, _bstr_t* _Ptr, _bstr_t* _Val)
	{
		if (_Ptr != null)
		{
			uint valueData = *(uint*)_Val;
			*(uint*)_Ptr = valueData;
			if (valueData != 0)
			{
				InterlockedIncrement((int*)(valueData + 8));
			}
		}
	}

	/// <summary>
	/// Reads the element pointer kept at offset 4 of the iterator.
	/// </summary>
	internal static unsafe _bstr_t* GetIteratorPointer(std.ContainerIterator* _It)
	{
		return (_bstr_t*)(*(int*)((byte*)_It + 4));
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarIteratorTag(std.ContainerIterator* iterator, _bstr_t** pointer)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe _bstr_t* DereferenceCheckedIterator(_bstr_t** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		return (_bstr_t*)(*(int*)_It);
	}

	/// <summary>
	/// Performs the same copy as ConstructBstrSlot, without the holder argument.
	/// </summary>
	internal static unsafe void ConstructBstrFromValue(_bstr_t* _Ptr, _bstr_t* _Val)
	{
		if (_Ptr != null)
		{
			uint valueData = *(uint*)_Val;
			*(uint*)_Ptr = valueData;
			if (valueData != 0)
			{
				InterlockedIncrement((int*)(valueData + 8));
			}
		}
	}

	internal static unsafe _bstr_t* GetCheckedIteratorPointer(std.ContainerIterator* _It, std._Different_checked_iterator_base_type_tag tag)
	{
		return (_bstr_t*)(*(int*)((byte*)_It + 4));
	}

	/// <summary>
	/// Copies [_First, _Last) backward, filling the destination from its last slot down, with _Dest
	/// pointing one past its end. This allows a destination that overlaps the source from above.
	/// Each slot is released and reassigned as in FillRangeImpl. The method returns the first slot
	/// written: 3 slots copied into a destination ending at 0x2010 return 0x2004.
	/// </summary>
	internal static unsafe _bstr_t* CopyBackwardBstr(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCheck)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (_bstr_t*)((byte*)_Last - 4);
				_Dest = (_bstr_t*)((byte*)_Dest - 4);
				// Equal pointers mean the slot would be assigned to itself, so the release and
				// re-add are skipped.
				if (_Dest != _Last)
				{
					uint current = *(uint*)_Dest;
					if (current != 0)
					{
						_bstr_t.Data_t* data = (_bstr_t.Data_t*)current;
						if (InterlockedDecrement((int*)((byte*)data + 8)) == 0 && data != null)
						{
							uint wideString = *(uint*)data;
							if (wideString != 0)
							{
								SysFreeString((char*)wideString);
							}

							uint narrowString = *(uint*)((byte*)data + 4);
							if (narrowString != 0)
							{
								DeleteCharArray(narrowString);
							}

							delete(data);
						}

						*(int*)_Dest = 0;
					}

					uint valueData = *(uint*)_Last;
					*(uint*)_Dest = valueData;
					if (valueData != 0)
					{
						InterlockedIncrement((int*)(valueData + 8));
					}
				}
			}
			while (_Last != _First);
		}

		return _Dest;
	}

	internal static unsafe _bstr_t* GetIteratorPointerAlt(std.ContainerIterator* iterator)
	{
		return (_bstr_t*)(*(int*)((byte*)iterator + 4));
	}

	/// <summary>
	/// Skips self-assignment. Otherwise it releases the target's old data through ReleaseBstrRef,
	/// zeroes the slot, shares the source's data and increments its count. It returns target.
	/// </summary>
	internal static unsafe _bstr_t* AssignBstrFrom(_bstr_t* target, _bstr_t* source)
	{
		if (target != source)
		{
			uint data = *(uint*)target;
			if (data != 0)
			{
				ReleaseBstrRef((_bstr_t.Data_t*)data);
				*(int*)target = 0;
			}

			uint valueData = *(uint*)source;
			*(uint*)target = valueData;
			if (valueData != 0)
			{
				InterlockedIncrement((int*)(valueData + 8));
			}
		}

		return target;
	}

	/// <summary>
	/// Copies the container word, attaching the iterator to the same container.
	/// </summary>
	internal static unsafe void InitIteratorBase(std._Iterator_base_aux* iterator, std._Container_base_aux* _Pcont)
	{
		*(int*)iterator = *(int*)_Pcont;
	}

	internal static unsafe std._Iterator_base_aux* ResetIteratorBase(std._Iterator_base_aux* iterator)
	{
		*(int*)iterator = 0;
		return iterator;
	}

	internal static unsafe std._Container_base_aux* GetContainerBase(std._Aux_cont* container)
	{
		return (std._Container_base_aux*)(*(int*)container);
	}

	/// <summary>
	/// Two iterators are equal when their container words match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std._Iterator_base_aux* iterator, std._Iterator_base_aux* _Other)
	{
		return (byte)((*(int*)iterator == *(int*)_Other) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorIsNonNull(std._Iterator_base_aux* iterator)
	{
		int isNonNull;
		if (*(int*)iterator == 0)
		{
			isNonNull = 0;
		}
		else
		{
			isNonNull = 1;
		}

		return (byte)isNonNull != 0;
	}

	/// <summary>
	/// Returns null for a null BSTR. Otherwise it allocates a new BSTR by byte length, so embedded
	/// zero characters and odd byte lengths are kept.
	/// </summary>
	internal static unsafe char* DuplicateBstr(ATL.CComBSTR* bstr)
	{
		uint value = *(uint*)bstr;
		if ((byte)((value == 0) ? 1 : 0) != 0)
		{
			return null;
		}

		return SysAllocStringByteLen((sbyte*)(*(int*)bstr), SysStringByteLen((char*)value));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool BstrIsEmpty(ATL.CComBSTR* bstr)
	{
		return (byte)((*(uint*)bstr == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes a copy of src into target. A null src gives a null target with no error. A non-null
	/// src whose copy fails leads to ThrowHResult with the code shown.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CComBSTR* AssignBstr(ATL.CComBSTR* target, ATL.CComBSTR* src)
	{
		char* ptr;
		uint value = *(uint*)src;
		if ((byte)((value == 0) ? 1 : 0) != 0)
		{
			ptr = null;
		}
		else
		{
			ptr = SysAllocStringByteLen((sbyte*)(*(int*)src), SysStringByteLen((char*)value));
		}

		*(int*)target = (int)ptr;
		if ((byte)((*(int*)src == 0) ? 1 : 0) == 0 && (byte)((ptr == null) ? 1 : 0) != 0)
		{
			ThrowHResult(-2147024882);
		}

		return target;
	}

	/// <summary>
	/// Frees the old BSTR and stores src. If src is already the stored pointer, nothing happens, so
	/// the string being attached is not freed.
	/// </summary>
	internal static unsafe void AttachBstr(ATL.CComBSTR* bstr, char* src)
	{
		uint value = *(uint*)bstr;
		if (value != (uint)src)
		{
			SysFreeString((char*)value);
			*(int*)bstr = (int)src;
		}
	}

	internal static unsafe ATL.CComBSTR* ResetBstr(ATL.CComBSTR* bstr)
	{
		*(int*)bstr = 0;
		return bstr;
	}

	/// <summary>
	/// Clears the type word to 0 first, so VariantCopy, which clears its destination, finds a valid
	/// empty one. On failure it stores type code 10 and the HRESULT at offset 8 before throwing.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CComVariant* AssignVariant(ATL.CComVariant* variant, ATL.CComVariant* varSrc)
	{
		*(short*)variant = 0;
		int hr = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)variant = 10;
			*(int*)((byte*)variant + 8) = hr;
			ThrowHResult(hr);
		}

		return variant;
	}

	/// <summary>
	/// Returns the HRESULT instead of throwing. The destination is not cleared beforehand, so it
	/// must already hold a valid variant.
	/// </summary>
	internal static unsafe int CopyVariant(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)variant, pSrc);
	}

	/// <summary>
	/// Throwing form of CopyVariant; it records a failure in the variant the same way as
	/// AssignVariant.
	/// </summary>
	internal static unsafe void CopyVariantOrThrow(ATL.CComVariant* variant, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)variant, pSrc);
		if (hr < 0)
		{
			*(short*)variant = 10;
			*(int*)((byte*)variant + 8) = hr;
			ThrowHResult(hr);
		}
	}

	/// <summary>
	/// Transfers ownership: the source is zeroed, so only the target holds the handle value
	/// afterwards.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CHandle* MoveAssignHandle(ATL.CHandle* target, ATL.CHandle* source)
	{
		void* value = (void*)(*(int*)source);
		*(int*)source = 0;
		*(int*)target = (int)value;
		return target;
	}

	internal static unsafe void AttachHandle(ATL.CHandle* handle, void* value)
	{
		*(int*)handle = (int)value;
	}

	/// <summary>
	/// Returns the stored value and zeroes the slot, leaving the value with the caller.
	/// </summary>
	internal static unsafe void* DetachHandle(ATL.CHandle* handle)
	{
		void* result = (void*)(*(int*)handle);
		*(int*)handle = 0;
		return result;
	}

	internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReleaseFactoriesSelf(ATL.CAtlReleaseManagedClassFactories* factories)
	{
		return factories;
	}

	/// <summary>
	/// Registers CleanupAtExit through _atexit_m as an exit-time callback.
	/// </summary>
	internal static unsafe void RegisterExitCleanup()
	{
		_atexit_m((delegate*<void>)(&CleanupAtExit));
	}

	/// <summary>
	/// Moves the key value to target and zeroes both of key's words. Target's second word is set to
	/// 0 rather than copied from key.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CRegKey* MoveAssignRegKey(ATL.CRegKey* target, ATL.CRegKey* key)
	{
		HKEY__* value = (HKEY__*)(*(int*)key);
		*(int*)key = 0;
		*(int*)((byte*)key + 4) = 0;
		*(int*)target = (int)value;
		*(int*)((byte*)target + 4) = 0;
		return target;
	}

	/// <summary>
	/// Frees the BSTR held in the entry's first word.
	/// </summary>
	internal static unsafe void FreeDispIdString(ATL.CComTypeInfoHolder.stringdispid* entry)
	{
		SysFreeString((char*)(*(int*)entry));
	}

	/// <summary>
	/// Calls VariantInit so VariantCopy has a valid destination, and reports failure through
	/// _com_issue_error.
	/// </summary>
	[SpecialName]
	internal static unsafe _variant_t* AssignVariantWithError(_variant_t* variant, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)variant);
		int hr = VariantCopy((tagVARIANT*)variant, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}

		return variant;
	}

	/// <summary>
	/// Returns the first argument without reading other.
	/// </summary>
	internal static unsafe IBaseExceptionAdapter* ReturnExceptionAdapter(IBaseExceptionAdapter* adapter, IBaseExceptionAdapter* other)
	{
		return adapter;
	}

	/// <summary>
	/// The callback's word at offset 4 holds a GCHandle to an IdmChannelCallbackBase. The three
	/// BSTRs become managed strings, and the handler's answer is returned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ForwardSetChannelParameters(CumChannelCallback* callback, _bstr_t* oChannelId, _bstr_t* oProtocolId, _bstr_t* oChannelParameters)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)callback + 4));
		GCHandle gcHandle = (GCHandle)value;
		return ((IdmChannelCallbackBase)gcHandle.Target).Callback_SetChannelParameters(MarshalHelper.ToManagedString(oChannelId), MarshalHelper.ToManagedString(oProtocolId), MarshalHelper.ToManagedString(oChannelParameters));
	}

	/// <summary>
	/// Wraps oChildDTM in a new CdmDTMProxy on every call.
	/// </summary>
	internal static unsafe void ForwardTopologyChanged(CumChannelCallback* callback, _bstr_t* oChannelId, CDTMProxy* oChildDTM, [MarshalAs(UnmanagedType.U1)] bool bAddOrRemove)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)callback + 4));
		GCHandle gcHandle = (GCHandle)value;
		((IdmChannelCallbackBase)gcHandle.Target).Callback_TopologyChanged(MarshalHelper.ToManagedString(oChannelId), new CdmDTMProxy(oChildDTM), bAddOrRemove);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ForwardValidateChild(CumChannelCallback* callback, _bstr_t* oChannelId, CDTMProxy* oChildDTM, [MarshalAs(UnmanagedType.U1)] bool bAddOrRemove)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)callback + 4));
		GCHandle gcHandle = (GCHandle)value;
		return ((IdmChannelCallbackBase)gcHandle.Target).Callback_ValidateChild(MarshalHelper.ToManagedString(oChannelId), new CdmDTMProxy(oChildDTM), bAddOrRemove);
	}

	/// <summary>
	/// Wraps the device list in a new CdmDTMDeviceList on every call.
	/// </summary>
	internal static unsafe void ForwardSetChildrenAddresses(CumChannelCallback* callback, _bstr_t* oChannelId, CDtmDeviceList* oDtmDeviceList)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)callback + 4));
		GCHandle gcHandle = (GCHandle)value;
		((IdmChannelCallbackBase)gcHandle.Target).Callback_SetChildrenAddresses(MarshalHelper.ToManagedString(oChannelId), new CdmDTMDeviceList(oDtmDeviceList));
	}

	/// <summary>
	/// Follows the same handle lifecycle as the helpers above, for an IdmChannelCallbackBase
	/// target.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe CallbackHandle* AllocCallbackHandle(CallbackHandle* handle)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)handle = (int)value.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeCallbackHandle(CallbackHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Free();
		*(int*)handle = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe CallbackHandle* SetCallbackObject(CallbackHandle* handle, IdmChannelCallbackBase callback)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		gcHandle.Target = callback;
		return handle;
	}

	internal static unsafe IdmChannelCallbackBase GetCallbackObject(CallbackHandle* handle)
	{
		IntPtr value = new IntPtr(*(int*)handle);
		GCHandle gcHandle = (GCHandle)value;
		return (IdmChannelCallbackBase)gcHandle.Target;
	}

	/// <summary>
	/// Accepts every set of channel parameters by returning true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DefaultSetChannelParameters(CChannelCallbackBase* callback, _bstr_t* oChannelId, _bstr_t* oProtocolId, _bstr_t* oChannelParameters)
	{
		return true;
	}

	internal static unsafe void NoOpTopologyChanged(CChannelCallbackBase* callback, _bstr_t* oChannelId, CDTMProxy* oChildDTM, [MarshalAs(UnmanagedType.U1)] bool bAddOrRemove)
	{
	}

	/// <summary>
	/// Accepts every child by returning true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DefaultValidateChild(CChannelCallbackBase* callback, _bstr_t* oChannelId, CDTMProxy* oChildDTM, [MarshalAs(UnmanagedType.U1)] bool bAddOrRemove)
	{
		return true;
	}

	internal static unsafe void NoOpSetChildrenAddresses(CChannelCallbackBase* callback, _bstr_t* oChannelId, CDtmDeviceList* oDtmDeviceList)
	{
	}

	/// <summary>
	/// Passes bSendOnAbort to the managed handler found through the GCHandle at offset 4.
	/// </summary>
	internal static unsafe void AbortAllConnectionsForward(CumJobHandlerBase* jobHandler, [MarshalAs(UnmanagedType.U1)] bool bSendOnAbort)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)jobHandler + 4));
		GCHandle gcHandle = (GCHandle)value;
		((IdmJobHandlerBase)gcHandle.Target).AbortAllConnections(bSendOnAbort);
	}

	/// <summary>
	/// A non-null pChannelAttachment is read as a GCHandle and its target is passed on; a null one
	/// passes null. The raw callBack pointer is wrapped as a managed IFdtCommunicationEvents. The
	/// handler sets suppressTransactionProcessing, and *result becomes -1 when it is true and 0
	/// (~-1) when false. The method always returns 0.
	/// </summary>
	internal static unsafe int ForwardConnectRequest(CumJobHandlerBase* jobHandler, IFdtCommunicationEvents* callBack, char* invokeId, char* protocolId, char* fieldbusFrame, short* result, void* pChannelAttachment)
	{
		object channelAttachment = null;
		if (pChannelAttachment != null)
		{
			IntPtr attachmentPointer = new IntPtr(pChannelAttachment);
			GCHandle attachmentHandle = GCHandle.FromIntPtr(attachmentPointer);
			channelAttachment = attachmentHandle.Target;
		}

		IntPtr pointer = (IntPtr)(void*)callBack;
		IntPtr value = new IntPtr(*(int*)((byte*)jobHandler + 4));
		GCHandle gcHandle = (GCHandle)value;
		bool suppressTransactionProcessing = default(bool);
		((IdmJobHandlerBase)gcHandle.Target)._ConnectRequest((Jigfdt.Fdt100.IFdtCommunicationEvents)Marshal.GetTypedObjectForIUnknown(pointer, typeof(Jigfdt.Fdt100.IFdtCommunicationEvents)), MarshalHelper.ToManagedString(invokeId), MarshalHelper.ToManagedString(protocolId), MarshalHelper.ToManagedString(fieldbusFrame), ref suppressTransactionProcessing, channelAttachment);
		int resultCode = -1;
		if (!suppressTransactionProcessing)
		{
			resultCode = ~resultCode;
		}

		*result = (short)resultCode;
		return 0;
	}

	/// <summary>
	/// Maps the result the same way as ForwardConnectRequest; this handler call receives no channel
	/// attachment.
	/// </summary>
	internal static unsafe int ForwardTransactionRequest(CumJobHandlerBase* jobHandler, char* invokeId, char* fieldbusFrame, short* result, void* pChannelAttachment)
	{
		IntPtr value = new IntPtr(*(int*)((byte*)jobHandler + 4));
		GCHandle gcHandle = (GCHandle)value;
		bool suppressTransactionProcessing = default(bool);
		((IdmJobHandlerBase)gcHandle.Target)._TransactionRequest(MarshalHelper.ToManagedString(invokeId), MarshalHelper.ToManagedString(fieldbusFrame), ref suppressTransactionProcessing);
		int resultCode = -1;
		if (!suppressTransactionProcessing)
		{
			resultCode = ~resultCode;
		}

		*result = (short)resultCode;
		return 0;
	}

	/// <summary>
	/// Handles the attachment and result as ForwardConnectRequest does, passing the scan request on
	/// to _ScanRequest.
	/// </summary>
	internal static unsafe int ForwardScanRequest(CumJobHandlerBase* jobHandler, char* invokeId, char* scanRequest, short* result, void* pChannelAttachment)
	{
		object channelAttachment = null;
		if (pChannelAttachment != null)
		{
			IntPtr attachmentPointer = new IntPtr(pChannelAttachment);
			GCHandle attachmentHandle = GCHandle.FromIntPtr(attachmentPointer);
			channelAttachment = attachmentHandle.Target;
		}

		IntPtr value = new IntPtr(*(int*)((byte*)jobHandler + 4));
		GCHandle gcHandle = (GCHandle)value;
		bool suppressTransactionProcessing = default(bool);
		((IdmJobHandlerBase)gcHandle.Target)._ScanRequest(MarshalHelper.ToManagedString(invokeId), MarshalHelper.ToManagedString(scanRequest), ref suppressTransactionProcessing, channelAttachment);
		int resultCode = -1;
		if (!suppressTransactionProcessing)
		{
			resultCode = ~resultCode;
		}

		*result = (short)resultCode;
		return 0;
	}
}
