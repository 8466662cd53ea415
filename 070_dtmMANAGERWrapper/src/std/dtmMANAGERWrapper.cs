/*
 * Lets native DTM-manager code and managed code call each other, and holds the constants both
 * sides share. Native job-handler callbacks find their managed IdmJobHandlerBase through a
 * GCHandle. They pass it the call's strings as managed strings and write its bool back as a
 * VARIANT_BOOL. A handle slot is used in a fixed order: allocate, set the target, read it while
 * needed, then free. The Cdm* classes each keep one native pointer and pass their work to Module1
 * functions, handing over other wrappers' native pointers as arguments. MarshalHelper converts
 * BSTRs, VARIANT_BOOLs, GUIDs and enum values, and the enums give numeric codes, many under
 * several alias names.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Telnelin.Interop;

internal unsafe partial class Module1
{
    /// <summary>
    /// Native entry point for a cancel request. The managed handler is found through the GCHandle
    /// value stored as a 32-bit int four bytes into the native job handler. The invoke id is passed
    /// on as a managed string. pChannelAttachment is never read: the handler always gets null. The
    /// method returns 0 whenever it completes. If the handler throws, *result is left unwritten.
    /// </summary>
    internal static unsafe int CancelAction(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* invokeId, short* result, void* pChannelAttachment)
    {
        // Starts false, so a handler that never assigns it makes *result 0.
        bool bResult = false;
        // A zero value at this offset makes GCHandle.FromIntPtr throw InvalidOperationException.
        // The slot must hold a handle made by AllocHandle or an equivalent.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        // The cast throws InvalidCastException for a target of another type. A handle whose target
        // was never set yields null, and the next call then throws NullReferenceException.
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._CancelAction(MarshalHelper.ToManagedString(invokeId), ref bResult, null);
        *result = MarshalHelper.ToVARIANT_BOOL(bResult);
        return 0;
    }

    /// <summary>
    /// Same path as CancelAction, except that the channel attachment is turned into a managed
    /// object and passed to the handler.
    /// </summary>
    internal static unsafe int ScanRequest(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* invokeId, short* result, void* pChannelAttachment)
    {
        object channelAttachment = null;
        bool bResult = false;
        // A null attachment pointer means there is no attachment, and the handler receives null.
        if (pChannelAttachment != null)
        {
            // Here the pointer value itself is the GCHandle. For the job handler, the handle is
            // instead read from inside the native object.
            GCHandle attachmentHandle = GCHandle.FromIntPtr(new IntPtr(pChannelAttachment));
            channelAttachment = attachmentHandle.Target;
        }
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._ScanRequest(MarshalHelper.ToManagedString(invokeId), ref bResult, channelAttachment);
        *result = MarshalHelper.ToVARIANT_BOOL(bResult);
        return 0;
    }

    /// <summary>
    /// Has no result out-parameter. The fieldbus frame string is forwarded, and the attachment is
    /// ignored. Returns 0 once the handler returns.
    /// </summary>
    internal static unsafe int Abort(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* fieldbusFrame, void* pChannelAttachment)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._Abort(MarshalHelper.ToManagedString(fieldbusFrame));
        return 0;
    }

    /// <summary>
    /// Same lookup and VARIANT_BOOL conversion as the calls above. The handler's _SequenceBegin
    /// takes no attachment, so pChannelAttachment is dropped.
    /// </summary>
    internal static unsafe int SequenceBegin(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* fieldbusFrame, short* result, void* pChannelAttachment)
    {
        bool bResult = false;
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._SequenceBegin(MarshalHelper.ToManagedString(fieldbusFrame), ref bResult);
        *result = MarshalHelper.ToVARIANT_BOOL(bResult);
        return 0;
    }

    /// <summary>
    /// Mirrors SequenceBegin, ending a sequence through _SequenceEnd. The attachment is not passed
    /// on.
    /// </summary>
    internal static unsafe int SequenceEnd(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* fieldbusFrame, short* result, void* pChannelAttachment)
    {
        bool bResult = false;
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._SequenceEnd(MarshalHelper.ToManagedString(fieldbusFrame), ref bResult);
        *result = MarshalHelper.ToVARIANT_BOOL(bResult);
        return 0;
    }

    /// <summary>
    /// Mirrors SequenceBegin for _SequenceStart. bResult false maps to 0 and true maps to -1.
    /// </summary>
    internal static unsafe int SequenceStart(dtmMANAGERWrapper.CumJobHandlerBase* pJobHandler, char* fieldbusFrame, short* result, void* pChannelAttachment)
    {
        bool bResult = false;
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)pJobHandler + 4)));
        dtmMANAGERWrapper.IdmJobHandlerBase handler = (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
        handler._SequenceStart(MarshalHelper.ToManagedString(fieldbusFrame), ref bResult);
        *result = MarshalHelper.ToVARIANT_BOOL(bResult);
        return 0;
    }

    /// <summary>
    /// First step of a slot's life. It allocates a Normal GCHandle with a null target, so nothing
    /// is kept alive yet. The handle value goes into the slot's first four bytes, and the same slot
    /// pointer is returned so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocHandle(HandleSlot* pSlot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)pSlot = (int)handle.ToPointer();
        return pSlot;
    }

    /// <summary>
    /// Last step of a slot's life. After the handle is freed the slot is zeroed. A later
    /// FreeHandle, SetHandleTarget or GetHandleTarget on it then throws, because
    /// GCHandle.FromIntPtr rejects zero.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(HandleSlot* pSlot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)pSlot));
        handle.Free();
        *(int*)pSlot = 0;
    }

    /// <summary>
    /// Replaces the target in place. The handle value in the slot stays the same, so any copy of
    /// that int, such as the one the callbacks read, now reaches the new target. Passing null drops
    /// the reference but keeps the handle allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleTarget(HandleSlot* pSlot, dtmMANAGERWrapper.IdmJobHandlerBase target)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)pSlot));
        handle.Target = target;
        return pSlot;
    }

    /// <summary>
    /// Returns null if no target has been set since AllocHandle. Otherwise it returns the object
    /// last given to SetHandleTarget.
    /// </summary>
    internal static unsafe dtmMANAGERWrapper.IdmJobHandlerBase GetHandleTarget(HandleSlot* pSlot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)pSlot));
        return (dtmMANAGERWrapper.IdmJobHandlerBase)handle.Target;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe partial struct _bstr_t
{
    /// <summary>
    /// Makes pThis share pOther's data block. The block pointer is copied, and the address eight
    /// bytes into the block is passed to Module1.InterlockedIncrement. Both values must later go
    /// through Release. A zero pointer copies as empty, with no increment.
    /// </summary>
    public static unsafe void AddRefCopy(_bstr_t* pThis, _bstr_t* pOther)
    {
        int data = *(int*)pOther;
        *(int*)pThis = data;
        if (data != 0)
            Module1.InterlockedIncrement(data + 8);
    }

    /// <summary>
    /// Hands a non-empty block to Module1.ReleaseBstrRef and zeroes the field. A second Release on
    /// the same value therefore does nothing.
    /// </summary>
    public static unsafe void Release(_bstr_t* pThis)
    {
        int data = *(int*)pThis;
        if (data != 0)
        {
            Module1.ReleaseBstrRef((Data_t*)data);
            *(int*)pThis = 0;
        }
    }
}

/// <summary>
/// Holds one GCHandle value as a 32-bit int. Each copy owns its own handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ManagedHandleRef
{
    /// <summary>
    /// Allocates a fresh handle to the same target rather than copying the int. Destructing one
    /// copy leaves the other valid, and each copy needs its own Destruct.
    /// </summary>
    public static unsafe void CopyConstruct(ManagedHandleRef* pThis, ManagedHandleRef* pOther)
    {
        GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(int*)pOther));
        IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
        *(int*)pThis = (int)copy.ToPointer();
    }

    /// <summary>
    /// Frees this copy's handle and zeroes it. A second Destruct on the zeroed value throws,
    /// because GCHandle.FromIntPtr rejects zero.
    /// </summary>
    public static unsafe void Destruct(ManagedHandleRef* pThis)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)pThis));
        handle.Free();
        *(int*)pThis = 0;
    }
}

namespace std
{
    internal unsafe struct NativeCopyBlock
    {
        /// <summary>
        /// All copying is done by Module1.CopyBufferRef, which receives the destination first and
        /// the source second.
        /// </summary>
        public static unsafe void CopyAssign(NativeCopyBlock* pThis, NativeCopyBlock* pOther)
        {
            Module1.CopyBufferRef(pThis, pOther);
        }
    }
}
namespace Telnelin.Interop
{
    /// <summary>
    /// Static conversions between COM-style native values and .NET types.
    /// </summary>
    internal unsafe class MarshalHelper
    {
        /// <summary>
        /// Private, so the class serves only as a holder for its static members.
        /// </summary>
        private MarshalHelper()
        {
        }
        /// <summary>
        /// Marshal.PtrToStringBSTR uses the BSTR's length prefix rather than scanning for a
        /// terminator, so embedded null characters are kept.
        /// </summary>
        public static unsafe string ToManagedString(char* bstr)
        {
            return Marshal.PtrToStringBSTR((IntPtr)bstr);
        }
        /// <summary>
        /// The _bstr_t overload gets its text from Module1.BstrText instead of reading a raw BSTR.
        /// </summary>
        public static unsafe string ToManagedString(_bstr_t* bstr)
        {
            return Module1.BstrText(bstr);
        }
        /// <summary>
        /// Only -1 (VARIANT_TRUE) counts as true. For example, 1 gives false even though it is
        /// non-zero.
        /// </summary>
        public static bool ToBoolean(short b)
        {
            return b == -1;
        }
        /// <summary>
        /// Inverse of ToBoolean: true becomes -1 with all bits set, and false becomes 0.
        /// </summary>
        public static short ToVARIANT_BOOL(bool b)
        {
            return b ? (short)-1 : (short)0;
        }
        /// <summary>
        /// Reads the native GUID layout: a 4-byte field, two 2-byte fields, then eight single bytes
        /// at offsets 8 to 15. The multi-byte fields are read in machine byte order, which is what
        /// this Guid constructor takes.
        /// </summary>
        public static unsafe Guid ToGuid(_GUID* guid)
        {
            byte* pBytes = (byte*)guid;
            return new Guid(*(uint*)pBytes, *(ushort*)(pBytes + 4), *(ushort*)(pBytes + 6),
                pBytes[8], pBytes[9], pBytes[10], pBytes[11], pBytes[12], pBytes[13], pBytes[14], pBytes[15]);
        }
        /// <summary>
        /// Returns the value's number only if it equals a defined member. Enum.Equals also compares
        /// types, so the value must be boxed as that same enum. For example, LogLevel.LOG_INFO
        /// gives 3, while a boxed int 3 or an undefined (LogLevel)9 gives -1. UserLevel.Invalid
        /// also gives -1, so that value cannot be told apart from "not found".
        /// </summary>
        public static int EnumToInt(Type type, object value)
        {
            foreach (object item in Enum.GetValues(type))
            {
                if (item.Equals(value))
                    return Convert.ToInt32(value);
            }
            return -1;
        }
    }
}
namespace dtmMANAGERWrapper
{
    /// <summary>
    /// Groups the shared constant sets. Where aliases share a value, Enum.ToString returns one of
    /// the names, and which one is not specified.
    /// </summary>
    public unsafe class dmLibConst
    {
        [Flags]
        public enum ApplicationId : int
        {
            AppId_fdtNetworkManagement = 0x00000010, 
            AppId_fdtMainOperation = 0x0000000F,
            AppId_fdtCalibration = 0x0000000E,
            AppId_fdtIdentify = 0x0000000D,
            AppId_fdtOnlineParameterize = 0x0000000C,
            AppId_fdtOnlineCompare = 0x0000000B,
            AppId_fdtOfflineParameterize = 0x0000000A,
            AppId_fdtOfflineCompare = 0x00000009,
            AppId_fdtObserve = 0x00000008,
            AppId_fdtManagement = 0x00000007,
            AppId_fdtForce = 0x00000006,
            AppId_fdtDiagnosis = 0x00000005,
            AppId_fdtConfiguration = 0x00000004,
            AppId_fdtAuditTrail = 0x00000003,
            AppId_fdtAssetManagement = 0x00000002,
            AppId_fdtAdjustSetValue = 0x00000001,
            AppId_notSupported = 0,
            // The DTMs' own names: the configuration view, the main operation view, identification, observation, diagnosis, management, help (no FDT application: 0).
            fdtConfiguration = AppId_fdtConfiguration, Configuration = AppId_fdtConfiguration, ExtendedInterface = AppId_fdtConfiguration, dmApplicationId_UnsignedCommunicationTest = AppId_fdtConfiguration, PlutoDtm = AppId_fdtConfiguration, OEMSoftware = AppId_fdtConfiguration, APPLICATION_ID_FDT_CONFIGURE_DEV_PARAM_GRAPHICAL = AppId_fdtConfiguration, fdtMainOperation = AppId_fdtMainOperation, MainOperation = AppId_fdtMainOperation, ExternalUI = AppId_fdtMainOperation, dmApplicationId_Operate = AppId_fdtMainOperation, Service = AppId_fdtMainOperation, APPLICATION_ID_FDT_OPERATE_DEV_PARAM_GRAPHICAL = AppId_fdtMainOperation, APPLICATION_ID_FDT_ACTIVATE_REFERENCE_PARAM_GRAPHICAL = AppId_fdtOfflineParameterize, APPLICATION_ID_FDT_IDENT_MANAGER_DEVICE = AppId_fdtIdentify, BusMonitor = AppId_fdtObserve, BurntableMemory = AppId_fdtDiagnosis, LeApplet = AppId_fdtManagement, Info = AppId_notSupported, APPLICATION_ID_FDT_LOCAL_ONLINE_HELP = AppId_notSupported,
            compositeApplication_32 = AppId_fdtConfiguration, customComponent = AppId_fdtMainOperation, // 105's names
        }
        /// <summary>
        /// The three main members are distinct bits, so they combine. For example,
        /// Channel_ProcessValue | Channel_Communication is 5.
        /// </summary>
        [Flags]
        public enum ChannelMode : int
        {
            Channel_ProcessValue = 0x00000004,
            Channel_ModuleSlot = 0x00000002,
            Channel_Communication = 0x00000001,
            CM_PACKET_CHANNEL = Channel_Communication, // 090's name
        }
        [Flags]
        public enum CommunicatingStatus : int
        {
            CommunicatingUpdate = 0x00000003,
            CommunicatingActive = 0x00000002,
            NotCommunicating = 0x00000001,
            Idle = NotCommunicating, CommunicatingNone = NotCommunicating, IsNotCommunicating = NotCommunicating, eNotCommunicating = NotCommunicating, Busy = CommunicatingActive, Communicating = CommunicatingActive, CommunicatingInProgress = CommunicatingActive, IsCommunicating = CommunicatingActive, eDevice = CommunicatingActive, // the DTMs' names
            isNotCommunicating = NotCommunicating, isCommunicatingSync = CommunicatingActive, // 105's names
        }
        [Flags]
        public enum CommunicationType : int
        {
            Communication_SupportedAndRequired = 0x00000002,
            Communication_Required = 0x00000001,
            Communication_Supported = 0,
        }
        [Flags]
        public enum DataSetState : int
        {
            Default = 0x00000000,
            AllDataLoaded = 0x00000003,
            InvalidModified = 0x00000002,
            ValidModified = 0x00000001,
        }
        [Flags]
        public enum DeviceGraphicState : int
        {
            DevGraphicState_Unknown = 0x00000003,
            DevGraphicState_None = 0x00000003,
            DevGraphicState_Oem = 0x00000002,
            DevGraphicState_Diagnosis = 0x00000001,
            DevGraphicState_Device = 0,
        }
        [Flags]
        public enum DocumentClassification : int
        {
            DocClassification_Miscellaneous = 0x00000003,
            DocClassification_OrderingInformation = 0x00000002,
            DocClassification_TechnicalDocumentation = 0x00000001,
            DocClassification_Help = 0,
        }
        [Flags]
        public enum DocumentType : int
        {
            DocType_Exe = 0x00000002,
            DocType_Url = 0x00000001,
            DocType_File = 0,
        }
        [Flags]
        public enum ErrorInfo : int
        {
            ErrorInfo_DtmSpecificError = 0x00000004,
            ErrorInfo_Cancelled = 0x00000003,
            ErrorInfo_FailedDuplicateAddress = 0x00000002,
            ErrorInfo_FailedToSet = 0x00000001,
            ErrorInfo_Ok = 0,
        }
        [Flags]
        public enum FdtCommunicationError : int
        {
            CommSequenceTimeExpired = 0x0000000B,
            CommUnknown = 0x0000000A,
            CommDtmSpecific = 0x00000009,
            CommNoPendingRequest = 0x00000008,
            CommTimeout = 0x00000007,
            CommNoParallelServices = 0x00000006,
            CommBusy = 0x00000005,
            CommNotSupportedFeature = 0x00000004,
            CommInvalidCommunicationReference = 0x00000003,
            CommNoConnection = 0x00000002,
            CommAbort = 0x00000001,
            CommNoError = 0,
        }
        [Flags]
        public enum FdtDataType : int
        {
            DT_dtmSpecific = 0x00000014,
            DT_structured = 0x00000013,
            DT_binary = 0x00000012,
            DT_duration = 0x00000011,
            DT_dateAndTime = 0x00000010,
            DT_time = 0x0000000F,
            DT_date = 0x0000000E,
            DT_hexString = 0x0000000D,
            DT_bitString = 0x0000000C,
            DT_password = 0x0000000B,
            DT_packedAscii = 0x0000000A,
            DT_ascii = 0x00000009,
            DT_index = 0x00000008,
            DT_bitEnumerator = 0x00000007,
            DT_enumerator = 0x00000006,
            DT_unsigned = 0x00000005,
            DT_int = 0x00000004,
            DT_double = 0x00000003,
            DT_float = 0x00000002,
            DT_byte = 0x00000001,
            DT_unknown = 0,
        }
        [Flags]
        public enum FdtStatusFlag : int
        {
            StatusFlag_invalid = 0x00000004,
            StatusFlag_error = 0x00000003,
            StatusFlag_warning = 0x00000002,
            StatusFlag_ok = 0x00000001,
            StatusFlag_None = 0,
        }
        [Flags]
        public enum FdtVersion : int
        {
            FDT_1_2_1 = 0x00000001,
            FDT_1_2 = 0,
        }
        [Flags]
        public enum ItemErrorDescripton : int
        {
            ItemError_InvalidValue = 0x00000004,
            ItemError_OutOfResources = 0x00000003,
            ItemError_NotLongerValid = 0x00000002,
            ItemError_NoLock = 0x00000001,
            ItemError_DtmSpecific = 0,
        }
        [Flags]
        public enum ItemKind : int
        {
            ItemKind_Others = 0x0000001A,
            ItemKind_Tune = 0x00000019,
            ItemKind_Service = 0x00000018,
            ItemKind_SensorCorrection = 0x00000017,
            ItemKind_Output = 0x00000016,
            ItemKind_Operate = 0x00000015,
            ItemKind_LocalDisplay = 0x00000014,
            ItemKind_Local = 0x00000013,
            ItemKind_Input = 0x00000012,
            ItemKind_Hart = 0x00000011,
            ItemKind_FrequencyOutput = 0x00000010,
            ItemKind_FrequencyInput = 0x0000000F,
            ItemKind_Frequency = 0x0000000E,
            ItemKind_Dynamic = 0x0000000D,
            ItemKind_DiscreteOutput = 0x0000000C,
            ItemKind_DiscreteInput = 0x0000000B,
            ItemKind_Discrete = 0x0000000A,
            ItemKind_DigitalOutput = 0x00000009,
            ItemKind_DigitalInput = 0x00000008,
            ItemKind_Diagnostic = 0x00000007,
            ItemKind_Device = 0x00000006,
            ItemKind_Correction = 0x00000005,
            ItemKind_Contained = 0x00000004,
            ItemKind_Computation = 0x00000003,
            ItemKind_AnalogOutput = 0x00000002,
            ItemKind_AnalogInput = 0x00000001,
            ItemKind_Alarm = 0,
        }
        [Flags]
        public enum ItemType : int
        {
            ItemType_Specific = 0x00000001,
            ItemType_Standard = 0,
        }
        [Flags]
        public enum LevelOfSupport : int
        {
            LevelOfSupport_Partial = 0x00000001,
            LevelOfSupport_Full = 0,
        }
        [Flags]
        public enum LimitBits : int
        {
            LimitBits_Constant = 0x00000003,
            LimitBits_High = 0x00000002,
            LimitBits_Low = 0x00000001,
            LimitBits_None = 0,
        }
        [Flags]
        public enum LogCategory : int
        {
            LOG_CATEGORY_COMMUNICATION = 0x00000002,
            LOG_CATEGORY_DIRECT = 0x00000001,
            LOG_CATEGORY_DEFAULT = 0,
        }
        [Flags]
        public enum LogFormat : int
        {
            LOG_FORMAT_XML = 0x00000002,
            LOG_FORMAT_CSV = 0x00000001,
        }
        [Flags]
        public enum LogLevel : int
        {
            LOG_LEVEL_LIBRARY_TRACE = 0x00000005,
            LOG_LEVEL_TRACE = 0x00000004,
            LOG_LEVEL_INFO = 0x00000003,
            LOG_LEVEL_WARNING = 0x00000002,
            LOG_LEVEL_ERROR = 0x00000001,
            LOG_TRACE = LOG_LEVEL_LIBRARY_TRACE, LOG_DEBUG = LOG_LEVEL_TRACE, LOG_INFO = LOG_LEVEL_INFO, LOG_WARN = LOG_LEVEL_WARNING, LOG_ERROR = LOG_LEVEL_ERROR,
        }
        [Flags]
        public enum LogXmlStyle : int
        {
            LOG_XMLSTYLE_LOG4NET = 0x00000001,
            LOG_XMLSTYLE_DEFAULT = 0,
        }
        [Flags]
        public enum MessageButtons : int
        {
            ButtonsAbortRetryIgnore = 0,
            ButtonsYesNoCancel = 5,
            ButtonsYesNo = 4,
            ButtonsRetryCancel = 3,
            ButtonsOkCancel = 2,
            ButtonsOk = 1,
        }
        [Flags]
        public enum MessageDefault : int
        {
            ButtonNo = 6,
            ButtonYes = 5,
            ButtonCancel = 4,
            ButtonOk = 3,
            ButtonIgnore = 2,
            ButtonRetry = 1,
            ButtonAbort = 0,
        }
        [Flags]
        public enum MessageType : int
        {
            MessageStop = 3,
            MessageQuestion = 2,
            MessageInformation = 1,
            MessageExclamation = 0,
        }
        [Flags]
        public enum OperationPhase : int
        {
            Service = 0x00000004,
            Runtime = 0x00000003,
            Commissioning = 0x00000002,
            Engineering = 0x00000001,
            NotSupported = 0,
        }
        [Flags]
        public enum QualityBits : int
        {
            QualityBits_GoodLocalOverride = 0x0000000F,
            QualityBits_Good = 0x0000000E,
            QualityBits_UncertainSubNormal = 0x0000000D,
            QualityBits_UncertainEUExceeded = 0x0000000C,
            QualityBits_UncertainSensorNotAccurate = 0x0000000B,
            QualityBits_UncertainLastUsableValue = 0x0000000A,
            QualityBits_Uncertain = 0x00000009,
            QualityBits_BadWaitingForInitialData = 0x00000008,
            QualityBits_BadOutOfService = 0x00000007,
            QualityBits_BadCommFailure = 0x00000006,
            QualityBits_BadLastKnownValue = 0x00000005,
            QualityBits_BadSensorFailure = 0x00000004,
            QualityBits_BadDeviceFailure = 0x00000003,
            QualityBits_BadNotConnected = 0x00000002,
            QualityBits_BadConfigurationError = 0x00000001,
            QualityBits_Bad = 0,
        }
        [Flags]
        public enum ResultMessage : int
        {
            ResultMessageButtonNo = 0x00000007,
            ResultMessageButtonYes = 0x00000006,
            ResultMessageButtonCancel = 0x00000005,
            ResultMessageButtonOk = 0x00000004,
            ResultMessageButtonIgnore = 0x00000003,
            ResultMessageButtonRetry = 0x00000002,
            ResultMessageButtonAbort = 0x00000001,
            ResultMessageNoButton = 0,
        }
        [Flags]
        public enum ResultStatus : int
        {
            ResultStatusOk = 0x00000003,
            ResultStatusSystemResponse = 0x00000002,
            ResultStatusDenied = 0x00000001,
            ResultStatusNotSupported = 0,
        }
        [Flags]
        public enum ScanMode : int
        {
            BusAddressRanges = 0x00000003,
            OpenGUI = 0x00000002,
            AllAddresses = 0x00000001,
            Old_FDT_12_Scanning = 0,
        }
        [Flags]
        public enum ShowUserInterface : int
        {
            SetNextValidAddress = 0x00000002,
            NoUserInterface = 0x00000001,
            OpenUserInterface = 0,
        }
        [Flags]
        public enum StorageState : int
        {
            Transient = 0x00000001,
            Persistent = 0,
            Saved = Persistent, CopyOfCentral = Persistent, KeinZustand = Persistent, NoData = Persistent, STORAGE_UNLOCKED = Persistent, StorageIsNotLocked = Persistent, eNone = Persistent, // the DTMs' names for the saved state
            dmStorageStatePublished = Persistent, // 105's name
        }
        /// <summary>
        /// The only enum here without [Flags]. Invalid is -1, below Observer at 0, and the levels
        /// rise to Administrator at 4.
        /// </summary>
        public enum UserLevel : int
        {
            Invalid = -1,
            Administrator = 0x00000004,
            PlanningEngineer = 0x00000003,
            Maintenance = 0x00000002,
            Operator = 0x00000001,
            Observer = 0,
        }
        [Flags]
        public enum ViewState : int
        {
            ViewState_InsecureValue = 0x00000005,
            ViewState_InvalidModified = 0x00000004,
            ViewState_ValidModified = 0x00000003,
            ViewState_InstanceDataSet = 0x00000002,
            ViewState_DynamicValue = 0x00000001,
            ViewState_Default = 0,
        }
        [Flags]
        public enum eInternalUpdate : int
        {
            DownloadRequest = 0x00000066,
            UploadOnConnectRequest = 0x00000065,
            UploadRequest = 0x00000064,
            BusInformationChanged = 0x0000001D,
            OnAfterSave = 0x0000001C,
            ChecksumChanged = 0x0000001B,
            ConfigurationChanged = 0x0000001A,
            ParameterValueChanged = 0x00000019,
            TypeIdentificationChanged = 0x00000018,
            FinishedULChangeCB = 0x00000017,
            UserLevelChanged = 0x00000016,
            ConnectionStateChanged = 0x00000015,
            TransactionCB = 0x00000014,
            UpdateReasonUser = 0x0000000C,
            TraceOutput = 0x00000003,
            DTMTagChanged = 0x00000002,
            DTMStatusChanged = 0x00000001,
            EditModelChanged = 0,
        }
    }
    public unsafe partial class CdmBusInformation : IDisposable
    {
        /// <summary>
        /// Native bus-information pointer. GetUnmanagedObject returns it reinterpreted as
        /// CBusInformation*.
        /// </summary>
        private _CBusInformation*  m_pBusInformation;
        public unsafe CdmBusInformation(CBusInformation* pBusInformation)
        {
        }
        /// <summary>
        /// A pointer cast only, with no conversion or copy. CdmDTMProxy passes the result straight
        /// to native calls.
        /// </summary>
        public CBusInformation* GetUnmanagedObject()
        {
            return (CBusInformation*) m_pBusInformation;
        }
        public virtual void Parse(string oBusInformation)
        {
        }
        public virtual string GetXML()
        {
            return "";
        }
        public virtual bool CompareTo(CdmBusInformation oBusInformation)
        {
            return false;
        }
        public virtual CdmBusInformation Clone()
        {
            return this;
        }
        /// <summary>
        /// Runs the bool overload with true, then GC.SuppressFinalize so that no finalizer runs for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public unsafe class CdmBusInformationFactory : IDisposable
    {
        /// <summary>
        /// Private, so instances can only be created from inside this class.
        /// </summary>
        private CdmBusInformationFactory()
        {
        }
        /// <summary>
        /// Empty in this class. Dispose() still runs it with true before suppressing finalization.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public unsafe partial class CdmDTMParameterDocument
    {
        /// <summary>
        /// Stored exactly as given. Nothing in this class frees it.
        /// </summary>
        private CDTMParameterDocument*      m_pDTMParameterDocument;
        public unsafe CdmDTMParameterDocument(CDTMParameterDocument* pDTMParameterDocument)
        {
           m_pDTMParameterDocument = pDTMParameterDocument;
        }
        public CDTMParameterDocument* GetUnmanagedObject()
        {
            return m_pDTMParameterDocument;
        }
    }
    public unsafe partial class CdmDTMProxy
    {
        /// <summary>
        /// Native proxy that every method below forwards to. It is stored as given, and nothing
        /// here frees it.
        /// </summary>
        private CDTMProxy*      m_pDTMProxy;
        public unsafe CdmDTMProxy(CDTMProxy* pProxy)
        {
            m_pDTMProxy = pProxy;
        }
        public CDTMProxy* GetUnmanagedObject()
        {
            return m_pDTMProxy;
        }
        /// <summary>
        /// The caller supplies the wrapper. Its native pointer is what
        /// Module1.DtmProxyGetBusInformation works on. A null argument throws
        /// NullReferenceException before any native call.
        /// </summary>
        public void GetBusInformation(CdmBusInformation oBusInfo)
        {
            Module1.DtmProxyGetBusInformation(m_pDTMProxy, oBusInfo.GetUnmanagedObject());
        }
        /// <summary>
        /// Opposite direction to GetBusInformation, using the same pointer passing. Passing null
        /// throws before the native call.
        /// </summary>
        public void SetBusInformation(CdmBusInformation oBusInfo)
        {
            Module1.DtmProxySetBusInformation(m_pDTMProxy, oBusInfo.GetUnmanagedObject());
        }
        /// <summary>
        /// Passes the given document's native pointer to Module1.DtmProxyGetParameterDocument. A
        /// null argument throws NullReferenceException.
        /// </summary>
        public void GetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            Module1.DtmProxyGetParameterDocument(m_pDTMProxy, oParameterDocument.GetUnmanagedObject());
        }
        /// <summary>
        /// Passes the document's native pointer to Module1.DtmProxySetParameterDocument. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public void SetParameterDocument(CdmDTMParameterDocument oParameterDocument)
        {
            Module1.DtmProxySetParameterDocument(m_pDTMProxy, oParameterDocument.GetUnmanagedObject());
        }
        /// <summary>
        /// m_pDTMProxy keeps its value after this call. Later calls still pass the same pointer to
        /// native code.
        /// </summary>
        public void ReleaseDTM()
        {
            Module1.DtmProxyReleaseDtm(m_pDTMProxy);
        }
    }
}
namespace dtmMANAGERWrapper
{
    public unsafe partial class CdmBusAddressList : IDisposable
    {
        /// <summary>
        /// Native list built by the constructor. It is null if the allocation returned null.
        /// </summary>
        private CBusAddressList*      m_pBusAddressList;
        public unsafe CdmBusAddressList()
        {
            // Raw allocation of 28 bytes through Module1.@new. The native constructor runs on this
            // memory next.
            CBusAddressList* pNewList = (CBusAddressList*)Module1.@new(28u);
            // Set only after BusAddressListConstruct returns. If that call throws, the flag stays
            // false and the finally block deletes the raw memory.
            bool bConstructed = false;
            CBusAddressList* pBusAddressList;
            try
            {
                // A null allocation is not an error here. The field simply stays null, and
                // GetCount and other uses then receive a null pointer.
                if (pNewList != null)
                {
                    pBusAddressList = Module1.BusAddressListConstruct(pNewList);
                    bConstructed = true;
                }
                else
                {
                    pBusAddressList = null;
                    bConstructed = true;
                }
            }
            finally
            {
                // Runs only when construction threw. The exception still propagates after the
                // memory is deleted.
                if (!bConstructed)
                    Module1.delete(pNewList);
            }
            m_pBusAddressList = pBusAddressList;
        }
        public CBusAddressList* GetUnmanagedObject()
        {
            return m_pBusAddressList;
        }
        /// <summary>
        /// Returns the native count as uint. CdmDTMDeviceList.GetCount returns int.
        /// </summary>
        public uint GetCount()
        {
            return Module1.BusAddressListGetCount(m_pBusAddressList);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public unsafe partial class CdmDTMDevice
    {
        private CDtmDevice*      m_pDTMDevice;
        public unsafe CdmDTMDevice(CDtmDevice* pDTMDevice)
        {
            m_pDTMDevice = pDTMDevice;
        }
        public CDtmDevice* GetUnmanagedObject()
        {
            return m_pDTMDevice;
        }
        /// <summary>
        /// Makes a new empty list and hands its native pointer to
        /// Module1.DtmDeviceGetBusAddressList to fill. The caller receives the list, which is
        /// IDisposable.
        /// </summary>
        public CdmBusAddressList GetBusAddressList()
        {
            CdmBusAddressList oAddressList = new CdmBusAddressList();
            Module1.DtmDeviceGetBusAddressList(m_pDTMDevice, oAddressList.GetUnmanagedObject());
            return oAddressList;
        }
    }
    public unsafe class CdmDTMDeviceList
    {
        /// <summary>
        /// Native device list stored as given. The methods below read devices from it by index.
        /// </summary>
        private CDtmDeviceList*      m_pDTMDeviceList;
        public unsafe CdmDTMDeviceList(CDtmDeviceList* pDTMDeviceList)
        {
           m_pDTMDeviceList = pDTMDeviceList;
        }
        public CDtmDeviceList* GetUnmanagedObject()
        {
            return m_pDTMDeviceList;
        }
        public int GetCount()
        {
            return Module1.DtmDeviceListGetCount(m_pDTMDeviceList);
        }
        /// <summary>
        /// Each call wraps the returned native pointer in a new CdmDTMDevice. Two calls with the
        /// same index therefore return different wrapper objects.
        /// </summary>
        public CdmDTMDevice GetDtmDeviceByIndex(uint nIndex)
        {
            return new CdmDTMDevice(Module1.DtmDeviceListGetDeviceByIndex(m_pDTMDeviceList, nIndex));
        }
    }
    /// <summary>
    /// Only stores the native pointer. No method reads it.
    /// </summary>
    public unsafe class CdmChannelCallbackBase
    {
        private CChannelCallbackBase*      m_pChannelCallbackBase;
        public unsafe CdmChannelCallbackBase(CChannelCallbackBase* pChannelCallbackBase)
        {
            m_pChannelCallbackBase = pChannelCallbackBase;
        }
    }
    /// <summary>
    /// Only stores the native pointer given to the constructor.
    /// </summary>
    public unsafe class CdmCommonJobBase
    {
        private CCommonJobBase*      m_pCommonJobBase;
        public unsafe CdmCommonJobBase(CCommonJobBase* pCommonJobBase)
        {
            m_pCommonJobBase = pCommonJobBase;
        }
    }
    public unsafe class CdmDTMStateMachine
    {
        private CDTMStateMachine*      m_pStateMachine;
        /// <summary>
        /// Built once in the constructor. GetStateTracker returns this same instance on every call.
        /// </summary>
        private CdmStateTracker      _pdmStateTracker;
        public unsafe CdmDTMStateMachine(CDTMStateMachine* pStateMachine)
        {
            m_pStateMachine = pStateMachine;
            _pdmStateTracker = new CdmStateTracker(Module1.StateMachineGetStateTracker(pStateMachine));
        }
        /// <summary>
        /// The managed condition is cast by number to the native enum. This relies on both enums
        /// using the same codes.
        /// </summary>
        public bool VerifyCondition(CdmDTMStateMachine.DTMCondition condtion)
        {
            return Module1.StateMachineVerifyCondition(m_pStateMachine, (CDTMStateMachine.DTMCondition)condtion);
        }
        public CdmDTMStateMachine.DTMState GetState()
        {
            return (CdmDTMStateMachine.DTMState)Module1.StateMachineGetState(m_pStateMachine);
        }
        /// <summary>
        /// Static overload for any state value, cast by number to the native DTMState. It does not
        /// need an instance.
        /// </summary>
        public static bool IsCommunicationSetOrHigher(CdmDTMStateMachine.DTMState eState)
        {
            return Module1.StateMachineIsCommunicationSetOrHigher((CDTMStateMachine.DTMState)eState);
        }
        /// <summary>
        /// Instance overload that asks about this machine's current native state.
        /// </summary>
        public bool IsCommunicationSetOrHigher()
        {
            return Module1.StateMachineIsCommunicationSetOrHigher(m_pStateMachine);
        }
        public CdmStateTracker GetStateTracker()
        {
            return _pdmStateTracker;
        }
        /// <summary>
        /// The codes cover 0 to 0x39 without gaps. They are listed here grouped by interface rather
        /// than in numeric order.
        /// </summary>
        [Flags]
        public enum DTMCondition : int
        {
            IFdtCommunicationEvents2 = 0x0000002F,
            IDtmHardwareIdentification = 0x0000002E,
            IDtmInformation2 = 0x0000002D,
            IFdtFunctionBlockData = 0x0000002A,
            IFdtChannelActiveXInformation = 0x0000001C,
            IFdtChannel = 0x0000001B,
            IFdtEvents = 0x0000001A,
            IFdtCommunicationEvents = 0x00000019,
            IDtmParameter = 0x00000018,
            IDtmOnlineParameter = 0x00000017,
            IDtmOnlineDiagnosis = 0x00000016,
            IDtmImportExport = 0x00000015,
            IDtmInformation = 0x00000014,
            IDtmDiagnosis = 0x00000013,
            IDtmDocumentation = 0x00000012,
            IDtmChannel = 0x00000011,
            IDtmApplication = 0x00000010,
            IDtmActiveXInformation = 0x0000000F,
            IDtmSingleDeviceDataAccess_WriteRequest = 0x00000039,
            IDtmSingleDeviceDataAccess_ReadRequest = 0x00000038,
            IDtmSingleDeviceDataAccess_ItemListRequest = 0x00000037,
            IDtmSingleDeviceDataAccess_CancelRequest = 0x00000036,
            IDtmSingleInstanceDataAccess_Write = 0x00000035,
            IDtmSingleInstanceDataAccess_Read = 0x00000034,
            IDtmSingleInstanceDataAccess_GetItemList = 0x00000033,
            IFdtChannelScan_CancelAction = 0x00000032,
            IFdtChannelScan_ScanRequest = 0x00000031,
            IFdtChannelSubTopology2_SetChildrenAddresses = 0x00000030,
            IDtm2_SetSystemGuiLabel = 0x0000002C,
            IDtm2_Environment2 = 0x0000002B,
            IFdtCommunication_SequenceEnd = 0x00000029,
            IFdtCommunication_SequenceStart = 0x00000028,
            IFdtCommunication_SequenceBegin = 0x00000027,
            IFdtCommunication_GetSupportedProtocols = 0x00000026,
            IFdtCommunication_TransactionRequest = 0x00000025,
            IFdtCommunication_DisconnectRequest = 0x00000024,
            IFdtCommunication_ConnectRequest = 0x00000023,
            IFdtCommunication_Abort = 0x00000022,
            IFdtChannelSubTopology_ValidateRemoveChild = 0x00000021,
            IFdtChannelSubTopology_ValidateAddChild = 0x00000020,
            IFdtChannelSubTopology_ScanRequest = 0x0000001F,
            IFdtChannelSubTopology_OnRemoveChild = 0x0000001E,
            IFdtChannelSubTopology_OnAddChild = 0x0000001D,
            IDtm_GetFunctions = 0x0000000E,
            IDtm_PrivateDialogEnabled = 0x0000000D,
            IDtm_PrepareToReleaseCommunication = 0x0000000C,
            IDtm_InvokeFunctionRequest = 0x0000000B,
            IDtm_SetLanguage = 0x0000000A,
            IDtm_PrepareToRelease = 0x00000009,
            IDtm_PrepareToDelete = 0x00000008,
            IDtm_ReleaseCommunication = 0x00000007,
            IDtm_SetCommunication = 0x00000006,
            IDtm_Config = 0x00000005,
            IDtm_InitNew = 0x00000004,
            IDtm_Environment = 0x00000003,
            IPersistXXX_Save = 0x00000002,
            IPersistXXX_Load = 0x00000001,
            IPersistXXX_InitNew = 0,
        }
        [Flags]
        public enum DTMState : int
        {
            Zombie = 0x0000000B,
            CommunicationSet = 0x0000000A,
            Destroyed = 0x00000009,
            GoingOnline = 0x00000008,
            Online = 0x00000007,
            GoingOffline = 0x00000006,
            Configured = 0x00000005,
            Running = 0x00000004,
            ExistingCreated = 0x00000003,
            NewEnabled = 0x00000002,
            NewCreated = 0x00000001,
            Up = 0,
            STATE_ONLINE_ACTIVE = Online, STATE_PREPARE_TO_RELEASE_COMMUNICATION = GoingOffline, STATE_WAIT_FOR_ANSWER = GoingOnline, DTM_ONLINE_COMMEND_INACTIVE = CommunicationSet, DTM_ONLINE_COMMEND_NO_DEVICE_COMM = Online, PREPARE_TO_COMM_RELEASE_IS_RUNNING = GoingOffline, DTM_RELEASE_COMM_TERMINATED = Configured, // 085's and 090's names
        }
    }
    public unsafe class CdmLibraryNotificationCode
    {
        public CdmLibraryNotificationCode()
        {
        }
        [Flags]
        public enum LibraryNotificationCode : int
        {
            OnStateChanged = 0x00000001,
            CountOfNofificationCodes = 0x00000007,
            OnSystemGuiLabelChanged = 0x00000006,
            OnEndExportingDataSet = 0x00000005,
            OnBeginExportingDataSet = 0x00000004,
            OnEndImportingDataSet = 0x00000003,
            OnBeginImportingDataSet = 0x00000002,
        }
    }
}
