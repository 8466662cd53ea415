/*
 * Defines the value lists of the FDT XML data types, and XmlEnumAttribute ties each member to the
 * camelCase string that XmlSerializer reads and writes. Only the aliases at the end of
 * EnumDocumentClassification have explicit numbers. Every other member's value is its position
 * from 0, so the first member is what an unset field holds and writes. The XML carries only the
 * strings: renaming a member leaves the XML unchanged, while changing a string changes it.
 * Reordering members keeps the XML but changes the integers that code stores, casts or compares.
 * XmlSerializer throws when it reads a string that matches no member, or writes a value that has
 * no member.
 */
namespace Telnelin.FDT.Xml.FDTDataTypes
{
    /// <summary>
    /// The integers run HighHighAlarm = 0 through LowAlarm = 3, and this order is not ascending
    /// severity. Compare values by member, not by numeric order.
    /// </summary>
    public enum EnumAlarmType
    {
        
        /// <summary>
        /// HighHighAlarm = 0 is what an unset alarm type holds. HighAlarm is 1, LowLowAlarm 2 and
        /// LowAlarm 3.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("highHighAlarm")]
        HighHighAlarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("highAlarm")]
        HighAlarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("lowLowAlarm")]
        LowLowAlarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("lowAlarm")]
        LowAlarm,
    }

    /// <summary>
    /// Communication = 0 is the default value.
    /// </summary>
    public enum EnumChannelMode
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("communication")]
        Communication,
        
        /// <summary>
        /// ModuleSlot = 1 and ProcessValue = 2.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("moduleSlot")]
        ModuleSlot,
        
        [System.Xml.Serialization.XmlEnumAttribute("processValue")]
        ProcessValue,
    }

    /// <summary>
    /// Each domain appears here only as a wire string. This enum does not link any member to the
    /// EnumClassificationId members.
    /// </summary>
    public enum EnumClassificationDomainId
    {
        
        /// <summary>
        /// PowerDistribution = 0 is the default. The values run up to ModulesAndControllers = 4.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("powerDistribution")]
        PowerDistribution,
        
        [System.Xml.Serialization.XmlEnumAttribute("motionControl")]
        MotionControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("measurement")]
        Measurement,
        
        [System.Xml.Serialization.XmlEnumAttribute("operatorInterface")]
        OperatorInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("modulesAndControllers")]
        ModulesAndControllers,
    }

    /// <summary>
    /// This is the largest list in the file, 60 members long. Every value after an insertion point
    /// would shift, so append new members at the end.
    /// </summary>
    public enum EnumClassificationId
    {
        
        /// <summary>
        /// Flow = 0 is the default classification. The values follow declaration order up to
        /// ProgrammableController = 60.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("flow")]
        Flow,
        
        [System.Xml.Serialization.XmlEnumAttribute("level")]
        Level,
        
        [System.Xml.Serialization.XmlEnumAttribute("pressure")]
        Pressure,
        
        [System.Xml.Serialization.XmlEnumAttribute("temperature")]
        Temperature,
        
        /// <summary>
        /// Valve = 4 and ControlValve = 38 are separate values with separate wire strings.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("valve")]
        Valve,
        
        [System.Xml.Serialization.XmlEnumAttribute("positioner")]
        Positioner,
        
        [System.Xml.Serialization.XmlEnumAttribute("actuator")]
        Actuator,
        
        /// <summary>
        /// The wire string keeps its underscore. XmlSerializer matches "nc_rc" exactly.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("nc_rc")]
        Nc_rc,
        
        [System.Xml.Serialization.XmlEnumAttribute("encoder")]
        Encoder,
        
        /// <summary>
        /// SpeedDrive = 9 and Drive = 35 are distinct values, each with its own string.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("speedDrive")]
        SpeedDrive,
        
        [System.Xml.Serialization.XmlEnumAttribute("hmi")]
        Hmi,
        
        [System.Xml.Serialization.XmlEnumAttribute("analogInput")]
        AnalogInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("analogOutput")]
        AnalogOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalInput")]
        DigitalInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalOutput")]
        DigitalOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("electrochemicalAnalyser")]
        ElectrochemicalAnalyser,
        
        /// <summary>
        /// "dtmSpecific" appears in several enums in this namespace with different integer values:
        /// 16 here, 8 in EnumCommunicationError and 19 in EnumDataType.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("dtmSpecific")]
        DtmSpecific,
        
        [System.Xml.Serialization.XmlEnumAttribute("universal")]
        Universal,
        
        [System.Xml.Serialization.XmlEnumAttribute("analyser")]
        Analyser,
        
        [System.Xml.Serialization.XmlEnumAttribute("remoteIO")]
        RemoteIO,
        
        [System.Xml.Serialization.XmlEnumAttribute("analogCombinedIO")]
        AnalogCombinedIO,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalCombinedIO")]
        DigitalCombinedIO,
        
        [System.Xml.Serialization.XmlEnumAttribute("recorder")]
        Recorder,
        
        /// <summary>
        /// Controller = 23 and ProgrammableController = 60 are distinct values.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("controller")]
        Controller,
        
        [System.Xml.Serialization.XmlEnumAttribute("angle")]
        Angle,
        
        [System.Xml.Serialization.XmlEnumAttribute("limitSwitch")]
        LimitSwitch,
        
        [System.Xml.Serialization.XmlEnumAttribute("converter")]
        Converter,
        
        [System.Xml.Serialization.XmlEnumAttribute("motor")]
        Motor,
        
        [System.Xml.Serialization.XmlEnumAttribute("switchboard")]
        Switchboard,
        
        [System.Xml.Serialization.XmlEnumAttribute("circuitBreaker")]
        CircuitBreaker,
        
        [System.Xml.Serialization.XmlEnumAttribute("powerMonitoring")]
        PowerMonitoring,
        
        [System.Xml.Serialization.XmlEnumAttribute("distributionPanel")]
        DistributionPanel,
        
        [System.Xml.Serialization.XmlEnumAttribute("contactor")]
        Contactor,
        
        [System.Xml.Serialization.XmlEnumAttribute("protectionStarter")]
        ProtectionStarter,
        
        [System.Xml.Serialization.XmlEnumAttribute("softStarter")]
        SoftStarter,
        
        [System.Xml.Serialization.XmlEnumAttribute("drive")]
        Drive,
        
        [System.Xml.Serialization.XmlEnumAttribute("axisControl")]
        AxisControl,
        
        [System.Xml.Serialization.XmlEnumAttribute("motorControlCenter")]
        MotorControlCenter,
        
        [System.Xml.Serialization.XmlEnumAttribute("controlValve")]
        ControlValve,
        
        [System.Xml.Serialization.XmlEnumAttribute("electrical")]
        Electrical,
        
        [System.Xml.Serialization.XmlEnumAttribute("density")]
        Density,
        
        [System.Xml.Serialization.XmlEnumAttribute("quality")]
        Quality,
        
        [System.Xml.Serialization.XmlEnumAttribute("speedOrRotaryFrequency")]
        SpeedOrRotaryFrequency,
        
        [System.Xml.Serialization.XmlEnumAttribute("radiation")]
        Radiation,
        
        [System.Xml.Serialization.XmlEnumAttribute("weightMass")]
        WeightMass,
        
        [System.Xml.Serialization.XmlEnumAttribute("distanceOrPositionPresence")]
        DistanceOrPositionPresence,
        
        [System.Xml.Serialization.XmlEnumAttribute("pushButton")]
        PushButton,
        
        [System.Xml.Serialization.XmlEnumAttribute("joystick")]
        Joystick,
        
        [System.Xml.Serialization.XmlEnumAttribute("keypad")]
        Keypad,
        
        [System.Xml.Serialization.XmlEnumAttribute("pilotLight")]
        PilotLight,
        
        [System.Xml.Serialization.XmlEnumAttribute("stackLight")]
        StackLight,
        
        [System.Xml.Serialization.XmlEnumAttribute("display")]
        Display,
        
        [System.Xml.Serialization.XmlEnumAttribute("combinedButtonsAndLights")]
        CombinedButtonsAndLights,
        
        [System.Xml.Serialization.XmlEnumAttribute("operatorStation")]
        OperatorStation,
        
        /// <summary>
        /// GeneralInput = 54, GeneralOutput = 55 and CombinedInputOutput = 56 are plain members.
        /// Since the enum has no Flags attribute, CombinedInputOutput is not the two others ORed
        /// together.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("generalInput")]
        GeneralInput,
        [System.Xml.Serialization.XmlEnumAttribute("generalOutput")]
        GeneralOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("combinedInputOutput")]
        CombinedInputOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("relay")]
        Relay,
        [System.Xml.Serialization.XmlEnumAttribute("timer")]
        Timer,
        
        [System.Xml.Serialization.XmlEnumAttribute("scanner")]
        Scanner,
        
        /// <summary>
        /// The last member, 60. A member appended after it gets 61.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("programmableController")]
        ProgrammableController,
    }

    /// <summary>
    /// Abort = 0, so an unset error field serializes as "abort".
    /// </summary>
    public enum EnumCommunicationError
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("abort")]
        Abort,
        
        [System.Xml.Serialization.XmlEnumAttribute("busy")]
        Busy,
        
        [System.Xml.Serialization.XmlEnumAttribute("invalidCommunicationReference")]
        InvalidCommunicationReference,
        
        [System.Xml.Serialization.XmlEnumAttribute("noConnection")]
        NoConnection,
        
        [System.Xml.Serialization.XmlEnumAttribute("noParallelServices")]
        NoParallelServices,
        
        [System.Xml.Serialization.XmlEnumAttribute("noPendingRequest")]
        NoPendingRequest,
        
        [System.Xml.Serialization.XmlEnumAttribute("unknownError")]
        UnknownError,

        /// <summary>
        /// Timeout = 7 follows UnknownError = 6. DtmSpecific = 8, NotSupportedFeature = 9 and
        /// SequenceTimeExpired = 10 come after it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("timeout")]
        Timeout,
        
        [System.Xml.Serialization.XmlEnumAttribute("dtmSpecific")]
        DtmSpecific,

        [System.Xml.Serialization.XmlEnumAttribute("notSupportedFeature")]
        NotSupportedFeature,

        [System.Xml.Serialization.XmlEnumAttribute("sequenceTimeExpired")]
        SequenceTimeExpired,
    }

    /// <summary>
    /// Supported = 0 is the default.
    /// </summary>
    public enum EnumCommunicationType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("supported")]
        Supported,
        
        /// <summary>
        /// Required = 1.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("required")]
        Required,
    }

    /// <summary>
    /// The default member also has the wire string "default", so an unset field writes "default".
    /// </summary>
    public enum EnumDataSetState
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("default")]
        Default,
        
        /// <summary>
        /// ValidModified = 1, InvalidModified = 2 and AllDataLoaded = 3.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("validModified")]
        ValidModified,
        
        [System.Xml.Serialization.XmlEnumAttribute("invalidModified")]
        InvalidModified,
        
        [System.Xml.Serialization.XmlEnumAttribute("allDataLoaded")]
        AllDataLoaded,
    }

    /// <summary>
    /// These member names shadow C# keywords such as Byte, Float and Int only as identifiers.
    /// Qualify them with the enum name.
    /// </summary>
    public enum EnumDataType
    {
        
        /// <summary>
        /// Byte = 0 is what an unset data type holds.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("byte")]
        Byte,
        
        [System.Xml.Serialization.XmlEnumAttribute("float")]
        Float,
        
        [System.Xml.Serialization.XmlEnumAttribute("double")]
        Double,
        
        [System.Xml.Serialization.XmlEnumAttribute("int")]
        Int,
        
        [System.Xml.Serialization.XmlEnumAttribute("unsigned")]
        Unsigned,
        
        [System.Xml.Serialization.XmlEnumAttribute("enumerator")]
        Enumerator,
        
        [System.Xml.Serialization.XmlEnumAttribute("bitEnumerator")]
        BitEnumerator,
        
        [System.Xml.Serialization.XmlEnumAttribute("index")]
        Index,
        
        /// <summary>
        /// Ascii = 8 and PackedAscii = 9 are separate values with separate strings.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("ascii")]
        Ascii,
        
        [System.Xml.Serialization.XmlEnumAttribute("packedAscii")]
        PackedAscii,
        
        [System.Xml.Serialization.XmlEnumAttribute("password")]
        Password,
        
        [System.Xml.Serialization.XmlEnumAttribute("bitString")]
        BitString,
        
        [System.Xml.Serialization.XmlEnumAttribute("hexString")]
        HexString,
        
        /// <summary>
        /// Date = 13, Time = 14, DateAndTime = 15 and Duration = 16 are separate members.
        /// DateAndTime is not Date and Time combined.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("date")]
        Date,
        
        [System.Xml.Serialization.XmlEnumAttribute("time")]
        Time,
        
        [System.Xml.Serialization.XmlEnumAttribute("dateAndTime")]
        DateAndTime,
        
        [System.Xml.Serialization.XmlEnumAttribute("duration")]
        Duration,
        
        [System.Xml.Serialization.XmlEnumAttribute("binary")]
        Binary,
        
        [System.Xml.Serialization.XmlEnumAttribute("structured")]
        Structured,
        
        [System.Xml.Serialization.XmlEnumAttribute("dtmSpecific")]
        DtmSpecific,
    }

    /// <summary>
    /// Device = 0 is the default graphic state.
    /// </summary>
    public enum EnumDeviceGraphicState
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("device")]
        Device,
        
        [System.Xml.Serialization.XmlEnumAttribute("diagnosis")]
        Diagnosis,
        
        /// <summary>
        /// Oem = 2.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("oem")]
        Oem,
    }

    /// <summary>
    /// Help = 0 is the default.
    /// </summary>
    public enum EnumDocumentClassification
    {
        
        /// <summary>
        /// Only the four members up to Miscellaneous carry XmlEnum strings. The names below reuse
        /// their values.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("help")]
        Help,
        
        [System.Xml.Serialization.XmlEnumAttribute("technicalDocumentation")]
        TechnicalDocumentation,
        
        [System.Xml.Serialization.XmlEnumAttribute("orderingInformation")]
        OrderingInformation,
        
        [System.Xml.Serialization.XmlEnumAttribute("miscellaneous")]
        Miscellaneous,
        /// <summary>
        /// Each of these names carries XmlIgnore and takes the value of Help (0) or Miscellaneous
        /// (3). Enum.Parse on a name such as DtmHelp or Other gives the same value as Help or
        /// Miscellaneous. Enum.ToString on 0 or 3 may return any of the names that share that
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] help = Help, [System.Xml.Serialization.XmlIgnore] DtmHelp = Help, [System.Xml.Serialization.XmlIgnore] HelpFile = Help, [System.Xml.Serialization.XmlIgnore] DeviceType = Help, [System.Xml.Serialization.XmlIgnore] DtmIntroduction = Miscellaneous, [System.Xml.Serialization.XmlIgnore] UserDocumentation = Miscellaneous, [System.Xml.Serialization.XmlIgnore] Information = Miscellaneous, [System.Xml.Serialization.XmlIgnore] Other = Miscellaneous, // the DTMs' names
        /// <summary>
        /// HELP and the help above differ from Help only in case, which C# allows. An Enum.Parse
        /// that ignores case and is given "help" matches several names, all with value 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] HELP = Help, [System.Xml.Serialization.XmlIgnore] INTRODUCTION = Miscellaneous, // 100's names
        /// <summary>
        /// IntroductionHtml equals Miscellaneous, so a switch cannot give it its own case: C#
        /// rejects two case labels with the same value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] IntroductionHtml = Miscellaneous, // 105's name
    }

    /// <summary>
    /// CommunicationSet = 0. The declaration order does not follow the connect and disconnect
    /// sequence, because GoingOffline comes before Online.
    /// </summary>
    public enum EnumDtmStateMachine
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("communicationSet")]
        CommunicationSet,
        
        /// <summary>
        /// GoingOnline = 1, GoingOffline = 2 and Online = 3, so a test such as state &gt;=
        /// GoingOnline also matches GoingOffline.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("goingOnline")]
        GoingOnline,
        
        [System.Xml.Serialization.XmlEnumAttribute("goingOffline")]
        GoingOffline,
        
        [System.Xml.Serialization.XmlEnumAttribute("online")]
        Online,
    }
    
    /// <summary>
    /// Full = 0, so an unset field claims full support.
    /// </summary>
    public enum EnumLevelOfSupport
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("full")]
        Full,
        
        /// <summary>
        /// Partial = 1.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("partial")]
        Partial,
    }

    /// <summary>
    /// Input = 0 is the default.
    /// </summary>
    public enum EnumSignalType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("input")]
        Input,
        
        /// <summary>
        /// Output = 1.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("output")]
        Output,
    }

    /// <summary>
    /// Ok = 0 is the default. This is a different type from DTMOnlineCompare.EnumStatusFlag.
    /// </summary>
    public enum EnumStatusFlag
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("ok")]
        Ok,
        
        /// <summary>
        /// Warning = 1, Error = 2 and Invalid = 3 follow in declaration order.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("warning")]
        Warning,
        
        [System.Xml.Serialization.XmlEnumAttribute("error")]
        Error,
        
        [System.Xml.Serialization.XmlEnumAttribute("invalid")]
        Invalid,
    }
    
    /// <summary>
    /// Persistent = 0 is the default.
    /// </summary>
    public enum EnumStorageState
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("persistent")]
        Persistent,
        
        /// <summary>
        /// Transient = 1.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("transient")]
        Transient,
    }

    /// <summary>
    /// LastValue = 0 is the default.
    /// </summary>
    public enum EnumSubstituteType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("lastValue")]
        LastValue,
        
        /// <summary>
        /// LastValidValue = 1, UpperRange = 2 and LowerRange = 3.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("lastValidValue")]
        LastValidValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("upperRange")]
        UpperRange,
        
        [System.Xml.Serialization.XmlEnumAttribute("lowerRange")]
        LowerRange,
    }

}
