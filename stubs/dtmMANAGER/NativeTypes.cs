// Stand-in for the native dtmMANAGER toolkit and the ATL/CRT/std types its C++/CLI wrapper names:
// opaque native layouts that 070 only handles through pointers. Each is sized generously so that
// every offset 070 reads or writes lies inside the block (see Module1.New in this folder).
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AllocBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AtlModuleBase { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CAtlBaseModule { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CAtlException { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CAtlModule { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CAtlReleaseManagedClassFactories { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComBSTR { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComFakeCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComModule { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComTypeInfoHolder
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct stringdispid { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CComVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CExpansionVector { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CRegKey { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CRegObject { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CRegParser
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CParseBuffer { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CharArrayHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct PointerCell { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct StringPairList
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct Wrapper { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct WideStringHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _ATL_MODULE70 { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _ATL_OBJMAP_ENTRY30 { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _ATL_REGMAP_ENTRY { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _ATL_SAFE_ALLOCA_IMPL
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AllocaBuffer { }
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AuxContAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AuxContHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ContainerIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ContainerProxyHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IteratorSlotA { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IteratorSlotB { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct VectorCore { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct VectorSpan { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Aux_cont { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Container_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Different_checked_iterator_base_type_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Fac_node { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Iterator_base_aux { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Nonscalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Range_checked_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Unchanged_checked_iterator_base_type_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _Undefined_move_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct basic_string { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct forward_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct facet { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct logic_error { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct random_access_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct runtime_error { }
}

namespace dtmMANAGERWrapper
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CWrappedIdmDTMStatus { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CWrappedIdmLogger { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CWrappedIdmPersistence { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CumJobHandlerBase { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _CBusInformation { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _CCommunicationProvider { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _CDTMBase { }
}

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ActiveXControlRef { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct AuditTrailEventSinkPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CBusAddressList { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CBusInformation { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CChannelCallbackBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CCommonJobBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDTMBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDTMInformationDocument { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDTMParameterDocument { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDTMProxy { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDTMStateMachine
{
    public enum DTMState { }
    public enum DTMCondition { }
}
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDeviceType { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDocumentation { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDtmDevice { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CDtmDeviceList { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CFdtVersionExtenderBase
{
    public enum DTMOutgoingCondition { }
}
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CFunctionBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CFunctionManager { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CIdGenerator { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CPersistenceManager { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CResponseBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CStateTracker { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CUIManager { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CUserInfo { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CallbackHandle { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ChannelPointer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CollectionPointer { }
public enum CommunicatingStatus { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CommunicationEventsPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CommunicationPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ContainerPointer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ContainerPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CumChannelCallback { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CumJobHandlerBase { }
public enum DataSetState { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct DtmPointer { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct DtmStatusHandle { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ErrorOut { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct EventSink2Ptr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct EventSinkPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct FdtAccessHandle { }
public enum FdtVersion { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct GCHandleHolder { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct HKEY__ { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct HandleSlot { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IBaseExceptionAdapter { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IFunction { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IJobHandlerBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IRegistrarBase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IStream { }
public enum LibraryNotificationCode { }
/// <summary>
/// MSXML's IXMLDOMNode and IXMLDOMDocument2 are COM interfaces with methods; here each is only an
/// opaque 64-byte struct, so nothing can be called through it.
/// </summary>
public static class MSXMLV3
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IXMLDOMNode { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IXMLDOMDocument2 { }
}
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct NodeHolder { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct NullableHandle { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct OperationPhase { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct PersistenceHandle { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct RequestItem
{
    public enum RequestType { }
}
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ScanEventSinkPtr { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _CBusInformation { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _CCommunicationProvider { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _StateObserver { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _com_error { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct GcRootString { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct tagVARIANT { }
internal partial class Module1
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IDtm { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IDtmActiveXControl { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IFdtChannel { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IFdtChannelCollection { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IFdtCommunicationEvents { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IFdtContainer { }
}
internal partial struct _bstr_t
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct Data_t { }
}

[StructLayout(LayoutKind.Sequential, Size = 16)] public unsafe partial struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IUnknown { }
namespace c
{
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct LanguageSupport { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct ThisModule { }
    public partial struct Progress
    {
        public enum State { None }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct CCommunicationProvider { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IPersistence { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IStateObserver { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IContainerServices { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe partial struct IDTMNotification { }
/// <summary>The toolkit's user levels (CUserInfo::GetUserLevel).</summary>
public enum UserLevel { Observer = 0, Operator = 1, Maintenance = 2, Planning = 3, Administrator = 4 }
