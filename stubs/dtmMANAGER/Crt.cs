// Stand-in for the C runtime, the Win32/OLE functions and the C++/CLI startup state that the
// decompiled dtmMANAGERWrapper (070) names: heap (new/delete/malloc/free/CoTaskMem*), BSTR and
// VARIANT helpers, interlocked counters, COM error raising, string helpers, and the module
// startup/exit bookkeeping. The wrapper stores native pointers in 32-bit slots, so every block
// handed out here comes from an arena mapped below 4 GB (see LowMemory).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using dtmMANAGER;

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _RTL_CRITICAL_SECTION { }

internal unsafe partial class Module1
{
    // ---- heap -------------------------------------------------------------------------------
    internal static void* @new(uint size) { return LowMemory.Alloc(Math.Max(size, NativeBlockSize)); }
    internal static void delete(void* p) { LowMemory.Free(p); }
    /// <summary>
    /// Unlike the CRT malloc, which leaves the new bytes undefined, every block from Alloc comes
    /// back zero-filled.
    /// </summary>
    internal static void* malloc(uint size) { return LowMemory.Alloc(size); }
    internal static void free(void* p) { LowMemory.Free(p); }
    internal static void DeleteArray(void* p) { LowMemory.Free(p); }
    internal static void DeleteCharArray(uint p) { LowMemory.Free((void*)p); }
    internal static void* CoTaskMemAlloc(uint size) { return LowMemory.Alloc(size); }
    internal static void CoTaskMemFree(void* p) { LowMemory.Free(p); }
    /// <summary>
    /// With size 0 and p not null, the COM CoTaskMemRealloc frees p and returns null; here a new
    /// 16-byte block is returned instead.
    /// </summary>
    internal static void* CoTaskMemRealloc(void* p, uint size) { return LowMemory.Realloc(p, size); }
    /// <summary>
    /// count * size wraps without any check, whereas the CRT _recalloc returns null when the
    /// product overflows.
    /// </summary>
    internal static void* _recalloc(void* p, uint count, uint size) { return LowMemory.Realloc(p, count * size); }

    // ---- interlocked ------------------------------------------------------------------------
    internal static int InterlockedIncrement(int* p) { return Interlocked.Increment(ref *p); }
    internal static int InterlockedDecrement(int* p) { return Interlocked.Decrement(ref *p); }
    internal static int InterlockedIncrement(int address) { return Interlocked.Increment(ref *(int*)address); }

    // ---- BSTR: a 4-byte length prefix, UTF-16 characters and a terminating NUL ----------------
    internal static char* SysAllocStringByteLen(sbyte* src, uint byteLen)
    {
        // With src null the OLE SysAllocStringByteLen leaves the characters uninitialized; here
        // they are zeros.
        byte* block = (byte*)LowMemory.Alloc(byteLen + 6);
        *(uint*)block = byteLen;
        byte* chars = block + 4;
        for (uint i = 0; i < byteLen; i++) chars[i] = src == null ? (byte)0 : ((byte*)src)[i];
        chars[byteLen] = 0; chars[byteLen + 1] = 0;
        return (char*)chars;
    }
    internal static char* SysAllocString(char* s)
    {
        if (s == null) return null;
        return SysAllocStringByteLen((sbyte*)s, (uint)lstrlenW(s) * 2);
    }
    internal static char* SysAllocString(string s)
    {
        if (s == null) return null;
        fixed (char* p = s) return SysAllocStringByteLen((sbyte*)p, (uint)s.Length * 2);
    }
    internal static uint SysStringByteLen(char* s) { return s == null ? 0u : *(uint*)((byte*)s - 4); }
    internal static uint SysStringLen(char* s) { return SysStringByteLen(s) / 2; }
    internal static void SysFreeString(char* s) { if (s != null) LowMemory.Free((byte*)s - 4); }
    internal static void SysFreeString(uint s) { SysFreeString((char*)s); }
    internal static void SysFreeString(int s) { SysFreeString((char*)(uint)s); }
    internal static string BstrToString(char* s) { return s == null ? null : new string(s, 0, (int)SysStringLen(s)); }

    /// <summary>_bstr_t from narrow text: widens it into a new BSTR.</summary>
    internal static char* ConvertStringToBstr(sbyte* s)
    {
        if (s == null) return null;
        return SysAllocString(new string(s));
    }

    /// <summary>The narrow copy that a _bstr_t keeps at offset 4 of its data block.</summary>
    internal static void DeleteNarrowCopy(uint narrow) { LowMemory.Free((void*)narrow); }

    /// <summary>Builds a _bstr_t data block holding the concatenation of two _bstr_t values.</summary>
    internal static _bstr_t.Data_t* InitBstrDataConcat(_bstr_t.Data_t* self, _bstr_t* left, _bstr_t* right)
    {
        string text = BstrText(left) + BstrText(right);
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 1;
        *(int*)self = (int)SysAllocString(text);
        return self;
    }

    /// <summary>Reads the text of a _bstr_t (its data block's BSTR at offset 0).</summary>
    internal static string BstrText(_bstr_t* b)
    {
        if (b == null) return null;
        uint data = *(uint*)b;
        return data == 0 ? null : BstrToString((char*)*(uint*)data);
    }

    /// <summary>Creates a _bstr_t (one 4-byte slot) holding a new data block for the text.</summary>
    internal static _bstr_t* NewBstr(string text)
    {
        _bstr_t* b = (_bstr_t*)LowMemory.Alloc(4);
        byte* data = (byte*)LowMemory.Alloc(12);
        *(int*)data = (int)SysAllocString(text ?? string.Empty);
        *(int*)(data + 4) = 0;
        *(int*)(data + 8) = 1;
        *(int*)b = (int)data;
        return b;
    }

    internal static void FreeBstr(_bstr_t* b)
    {
        ReleaseBstr(b);
        LowMemory.Free(b);
    }

    internal static _bstr_t* AllocateBstrArray(std.NativeCopyHolder* allocator, uint count)
    {
        return (_bstr_t*)LowMemory.Alloc(count * 4);
    }

    // ---- VARIANT: 16 bytes, the type at offset 0 --------------------------------------------
    internal static void VariantInit(tagVARIANT* v) { *(short*)v = 0; }
    /// <summary>
    /// Only a BSTR (vt 8) payload is freed; the OLE VariantClear also releases interface pointers
    /// and arrays.
    /// </summary>
    internal static int VariantClear(tagVARIANT* v)
    {
        if (*(short*)v == 8) SysFreeString(*(uint*)((byte*)v + 8));
        *(short*)v = 0;
        return 0;
    }
    /// <summary>
    /// Payloads other than a BSTR are copied bytewise, so interface pointers get no AddRef as they
    /// would in the OLE VariantCopy.
    /// </summary>
    internal static int VariantCopy(tagVARIANT* dest, tagVARIANT* src)
    {
        VariantClear(dest);
        for (int i = 0; i < 16; i++) ((byte*)dest)[i] = ((byte*)src)[i];
        if (*(short*)src == 8)
        {
            char* s = (char*)*(uint*)((byte*)src + 8);
            *(int*)((byte*)dest + 8) = (int)SysAllocStringByteLen((sbyte*)s, SysStringByteLen(s));
        }
        return 0;
    }
    internal static int VariantChangeType(tagVARIANT* dest, tagVARIANT* src, ushort flags, ushort vt)
    {
        if (*(ushort*)src == vt) return dest == src ? 0 : VariantCopy(dest, src);
        // DISP_E_TYPEMISMATCH: the stand-in converts nothing.
        return unchecked((int)0x80020005);
    }

    // ---- errors -----------------------------------------------------------------------------
    internal static void _com_issue_error(int hr) { throw new COMException("COM error", hr); }
    internal static void ThrowHResult(int hr) { throw new COMException("COM error", hr); }
    internal static void AtlThrow(int hr) { throw new COMException("ATL error", hr); }
    internal static void ThrowVectorTooLong() { throw new OverflowException("vector<T> too long"); }
    internal static void _invalid_parameter_noinfo() { throw new ArgumentException("invalid parameter"); }
    /// <summary>
    /// flags, argc and args are ignored and this always throws, while the Win32 RaiseException can
    /// return when a handler continues a continuable exception.
    /// </summary>
    internal static void RaiseException(uint code, uint flags, uint argc, uint* args) { throw new SEHException("native exception 0x" + code.ToString("X8")); }
    internal static uint GetLastError() { return (uint)Marshal.GetLastWin32Error(); }
    /// <summary>
    /// Always returns 0 and writes nothing, which the Win32 FormatMessageW uses to report failure.
    /// </summary>
    internal static uint FormatMessageW(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments) { return 0; }
    internal static void abort() { Environment.FailFast("abort"); }

    // ---- wide strings -----------------------------------------------------------------------
    internal static int lstrlenW(char* s) { int n = 0; if (s != null) while (s[n] != '\0') n++; return n; }
    /// <summary>
    /// Compares ordinally and case-blind, whereas the Win32 lstrcmpiW follows the user locale's
    /// linguistic order.
    /// </summary>
    internal static int lstrcmpiW(char* a, char* b)
    {
        return string.Compare(a == null ? "" : new string(a), b == null ? "" : new string(b), StringComparison.OrdinalIgnoreCase);
    }
    internal static char* CharNextW(char* p) { return *p == '\0' ? p : p + 1; }
    internal static char* FindSubstring(char* s, char* sub)
    {
        int i = new string(s).IndexOf(new string(sub), StringComparison.Ordinal);
        return i < 0 ? null : s + i;
    }
    /// <summary>
    /// Returns 22 or 34 without invoking the invalid parameter handler that the CRT wcsncpy_s
    /// calls, and count gets no _TRUNCATE case, so a source too long for dest gives an empty dest
    /// and 34 rather than a truncated copy.
    /// </summary>
    internal static int wcsncpy_s(char* dest, uint size, char* src, uint count)
    {
        if (dest == null || src == null) return 22;
        uint n = 0;
        while (n < count && src[n] != '\0') { if (n + 1 >= size) { dest[0] = '\0'; return 34; } dest[n] = src[n]; n++; }
        dest[n] = '\0';
        return 0;
    }
    /// <summary>
    /// Where the CRT memcpy_s clears dest on a null src or a too small destSize, dest is left
    /// unchanged here.
    /// </summary>
    internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count == 0) return 0;
        if (dest == null || src == null) return 22;
        if (destSize < count) return 34;
        Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }
    internal static int AppendChars(ATL.CRegParser.CParseBuffer* self, char* pch, int count)
    {
        return 0;
    }

    // ---- registry (no registry here: every call reports ERROR_CALL_NOT_IMPLEMENTED) ---------
    internal static int RegCloseKey(HKEY__* key) { return 0; }
    internal static int RegDeleteValueW(HKEY__* key, char* name) { return 120; }
    internal static int RegSetValueExW(HKEY__* key, char* name, uint reserved, uint type, byte* data, uint size) { return 120; }
    internal static int UpdateRegistryFromResource(ATL.CAtlModule* module, uint resId, int register, ATL._ATL_REGMAP_ENTRY* entries) { return 0; }
    internal static int UpdateRegistryFromResource(ATL.CAtlModule* module, char* res, int register, ATL._ATL_REGMAP_ENTRY* entries) { return 0; }

    // ---- ATL module and critical sections ---------------------------------------------------
    internal static bool AtlInitFailed;
    internal static bool EnabledFlag;
    internal static void ConstructAtlModule(ATL.CAtlModule* module) { *(int*)((byte*)module + 8) = 0; }
    internal static void DestroyAtlModule(ATL.CAtlModule* module) { }
    internal static int ComModuleInit(ATL.CComModule* module, ATL._ATL_OBJMAP_ENTRY30* map, HINSTANCE__* instance, _GUID* libId) { return 0; }
    internal static void ComModuleTerm(ATL.CComModule* module) { }
    internal static int GetExpansionVectorCount(ATL.CExpansionVector* v) { return *(int*)((byte*)v + 8); }
    /// <summary>
    /// Empty, unlike the Win32 call, which sets up a lock in the block.
    /// </summary>
    internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* cs) { }
    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs) { }
    internal static void AdvanceIterator(std.ContainerIterator* it, int offset) { *(int*)((byte*)it + 4) += offset * 4; }

    // ---- C++/CLI module startup and exit bookkeeping ----------------------------------------
    internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
    internal static __enative_startup_state __native_startup_state;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static bool InitializedPerProcess, InitializedNative, ModuleInitialized, InitializedNativeFromCctor, IsActive;
    internal static int LoadedDomainCount, Generation, Counter, ThreadIndex;
    internal static c.Progress.State LastState, StateBackup, PendingState, ProgressState;
    internal static FiberSlot FiberHandle;
    internal static delegate*<void>* __onexitbegin_m, __onexitend_m, __onexitbegin_app_domain, __onexitend_app_domain;
    internal static uint __exit_list_size, __exit_list_size_app_domain;
    internal static std._Fac_node* _Fac_head;
    private static object s_lockObject;
    private static readonly object s_facetLock = new object();
    private static readonly List<IntPtr> s_exitFunctions = new List<IntPtr>();

    internal sealed class FiberSlot
    {
        private readonly int m_value;
        private FiberSlot(int value) { m_value = value; }
        public static implicit operator FiberSlot(int value) { return new FiberSlot(value); }
        public static implicit operator int(FiberSlot slot) { return slot.m_value; }
    }

    internal static object GetLockObject() { return s_lockObject; }
    internal static void SetLockObject(object value) { s_lockObject = value; }
    internal static void ClearLockObject() { s_lockObject = null; }
    internal static bool HasPerProcess() { return false; }
    internal static bool HasNative() { return false; }
    internal static void InitializeDefaultDomain() { ModuleInitialized = true; }
    internal static void InitializeLanguageSupport(c.LanguageSupport* support) { ModuleInitialized = true; }
    internal static void UninitializeDefaultDomain() { }
    internal static void AddDomainUnloadHandler(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
    internal static void ThrowModuleLoadException(string message, Exception inner) { throw new TypeInitializationException(message, inner); }
    internal static void ThrowNestedModuleLoadException(Exception inner, Exception cleanup) { throw new AggregateException(inner ?? cleanup, cleanup ?? inner); }
    /// <summary>
    /// Returns p unchanged, unlike the CRT's _encode_pointer, which encodes it.
    /// </summary>
    internal static void* _encode_pointer(void* p) { return p; }
    internal static int _atexit_m_appdomain(delegate*<void> pf) { lock (s_exitFunctions) s_exitFunctions.Add((IntPtr)pf); return 0; }
    internal static int _atexit_m(delegate*<void> pf) { return _atexit_m_appdomain(pf); }
    internal static void _app_exit_callback() { _exit_callback(); }
    internal static void _exit_callback()
    {
        IntPtr[] functions;
        lock (s_exitFunctions) { functions = s_exitFunctions.ToArray(); s_exitFunctions.Clear(); }
        for (int i = functions.Length - 1; i >= 0; i--) ((delegate*<void>)functions[i])();
    }
    /// <summary>
    /// Empty, while the CRT _cexit runs the registered exit functions; those added by _atexit_m run
    /// only in _exit_callback.
    /// </summary>
    internal static void _cexit() { }
    internal static void CleanupAtExit() { }
    internal static sbyte* StringCStr(std.basic_string* s) { return (sbyte*)*(uint*)s; }
    /// <summary>
    /// lockId is ignored and every id shares one monitor, whereas the MSVC std::_Lockit keeps a
    /// separate lock for each kind.
    /// </summary>
    internal static void EnterLockit(int lockId) { Monitor.Enter(s_facetLock); }
    internal static void ExitLockit(int lockId) { Monitor.Exit(s_facetLock); }
    internal static void DestructFacetNode(std._Fac_node* node) { }
}

namespace dtmMANAGER
{
    /// <summary>
    /// Heap for the native stand-in blocks. The wrapper keeps pointers in 32-bit int slots, so
    /// the blocks come from regions mapped below 4 GB (mmap with an address hint); each block has
    /// an 8-byte header with its size, and freed blocks are kept for reuse by size.
    /// </summary>
    internal static unsafe class LowMemory
    {
        private const int ChunkSize = 16 << 20;
        private static readonly object s_lock = new object();
        private static readonly Dictionary<uint, Stack<IntPtr>> s_free = new Dictionary<uint, Stack<IntPtr>>();
        private static byte* s_next;
        private static byte* s_end;
        private static long s_hint = 0x10000000;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        private static void NewChunk(uint atLeast)
        {
            long size = Math.Max(ChunkSize, atLeast + 16);
            IntPtr p = IntPtr.Zero;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                while (s_hint < 0xF0000000L)
                {
                    // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS|MAP_FIXED_NOREPLACE
                    p = mmap(new IntPtr(s_hint), new UIntPtr((ulong)size), 3, 0x02 | 0x20 | 0x100000, -1, IntPtr.Zero);
                    s_hint += size;
                    if (p != new IntPtr(-1) && (ulong)p.ToInt64() + (ulong)size <= 0xFFFFFFFFUL) break;
                    p = IntPtr.Zero;
                }
            }
            if (p == IntPtr.Zero) p = Marshal.AllocHGlobal(new IntPtr(size));
            s_next = (byte*)p;
            s_end = s_next + size;
        }

        public static void* Alloc(uint size)
        {
            uint rounded = (size + 15u) & ~15u;
            if (rounded == 0) rounded = 16;
            byte* block;
            lock (s_lock)
            {
                Stack<IntPtr> list;
                if (s_free.TryGetValue(rounded, out list) && list.Count > 0)
                {
                    block = (byte*)list.Pop();
                }
                else
                {
                    if (s_next == null || s_next + rounded + 16 > s_end) NewChunk(rounded);
                    block = s_next;
                    s_next += rounded + 16;
                }
            }
            *(uint*)block = rounded;
            byte* user = block + 16;
            for (uint i = 0; i < rounded; i++) user[i] = 0;
            return user;
        }

        public static void Free(void* p)
        {
            if (p == null) return;
            byte* block = (byte*)p - 16;
            uint rounded = *(uint*)block;
            lock (s_lock)
            {
                Stack<IntPtr> list;
                if (!s_free.TryGetValue(rounded, out list)) s_free[rounded] = list = new Stack<IntPtr>();
                list.Push((IntPtr)block);
            }
        }

        public static void* Realloc(void* p, uint size)
        {
            void* q = Alloc(size);
            if (p != null)
            {
                uint old = *(uint*)((byte*)p - 16);
                Buffer.MemoryCopy(p, q, size, Math.Min(old, size));
                Free(p);
            }
            return q;
        }
    }
}
