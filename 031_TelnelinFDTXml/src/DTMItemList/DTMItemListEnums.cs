/*
 * Maps item error reasons, item kinds, item types, limit states and quality states to the exact
 * text names XmlSerializer reads and writes. None of these enums has [Flags], so a field holds one
 * named value. An undefined integer cast to one of these types makes serialization throw
 * InvalidOperationException. Names are matched case-sensitively on read, so an unknown or
 * differently cased value fails the whole deserialization.
 */
namespace Telnelin.FDT.Xml.DTMItemList
{
    /// <summary>
    /// DtmSpecific is 0, so a description that is never set serializes as "dtmSpecific".
    /// </summary>
    public enum EnumItemErrorDescription
    {
        [System.Xml.Serialization.XmlEnumAttribute("dtmSpecific")]
        DtmSpecific,
        
        [System.Xml.Serialization.XmlEnumAttribute("noLock")]
        NoLock,
        
        [System.Xml.Serialization.XmlEnumAttribute("notLongerValid")]
        NotLongerValid,
 
        [System.Xml.Serialization.XmlEnumAttribute("outOfResources")]
        OutOfResources,
        
        [System.Xml.Serialization.XmlEnumAttribute("invalidValue")]
        InvalidValue,
    }

    /// <summary>
    /// Members follow the alphabetical order of their XML names, except Others, which is placed
    /// last. Inserting a kind in that order shifts the integer of every later member but changes no
    /// XML text, which matters only where code stores or casts the numbers.
    /// </summary>
    public enum EnumItemKind
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("alarm")]
        Alarm,
        
        [System.Xml.Serialization.XmlEnumAttribute("analogInput")]
        AnalogInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("analogOutput")]
        AnalogOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("computation")]
        Computation,
        
        [System.Xml.Serialization.XmlEnumAttribute("contained")]
        Contained,
        
        [System.Xml.Serialization.XmlEnumAttribute("correction")]
        Correction,
        
        [System.Xml.Serialization.XmlEnumAttribute("device")]
        Device,
        
        [System.Xml.Serialization.XmlEnumAttribute("diagnostic")]
        Diagnostic,

        [System.Xml.Serialization.XmlEnumAttribute("digitalInput")]
        DigitalInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalOutput")]
        DigitalOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("discrete")]
        Discrete,
        
        [System.Xml.Serialization.XmlEnumAttribute("discreteInput")]
        DiscreteInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("discreteOutput")]
        DiscreteOutput,
        
        [System.Xml.Serialization.XmlEnumAttribute("dynamic")]
        Dynamic,
        
        [System.Xml.Serialization.XmlEnumAttribute("frequency")]
        Frequency,
        
        [System.Xml.Serialization.XmlEnumAttribute("frequencyInput")]
        FrequencyInput,
        
        [System.Xml.Serialization.XmlEnumAttribute("frequencyOutput")]
        FrequencyOutput,
        
        /// <summary>
        /// Written as lowercase "hart"; the C# casing Hart is not accepted when reading.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("hart")]
        Hart,
        
        [System.Xml.Serialization.XmlEnumAttribute("input")]
        Input,
        
        [System.Xml.Serialization.XmlEnumAttribute("local")]
        Local,
        
        [System.Xml.Serialization.XmlEnumAttribute("localDisplay")]
        LocalDisplay,
        
        [System.Xml.Serialization.XmlEnumAttribute("operate")]
        Operate,
        
        [System.Xml.Serialization.XmlEnumAttribute("output")]
        Output,
        
        [System.Xml.Serialization.XmlEnumAttribute("sensorCorrection")]
        SensorCorrection,
        
        [System.Xml.Serialization.XmlEnumAttribute("service")]
        Service,
        
        [System.Xml.Serialization.XmlEnumAttribute("tune")]
        Tune,
        
        [System.Xml.Serialization.XmlEnumAttribute("others")]
        Others,
    }

    /// <summary>
    /// Standard is 0 and so is the value of an item type that was never set.
    /// </summary>
    public enum EnumItemType
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("standard")]
        Standard,
        
        [System.Xml.Serialization.XmlEnumAttribute("specific")]
        Specific,
    }

    /// <summary>
    /// Values run None 0, Low 1, High 2 and Constant 3. OR-ing Low and High gives 3, which the
    /// serializer writes as "constant", so such a combination cannot be told apart from Constant.
    /// </summary>
    public enum EnumLimitBits
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("low")]
        Low,
        
        [System.Xml.Serialization.XmlEnumAttribute("high")]
        High,
        
        [System.Xml.Serialization.XmlEnumAttribute("constant")]
        Constant,
    }

    /// <summary>
    /// Members fall into three groups by XML prefix, bad, uncertain and good, in that order,
    /// numbered 0 through 15. Bad is 0, so a quality that is never set serializes as "bad" rather
    /// than "good".
    /// </summary>
    public enum EnumQualityBits
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("bad")]
        Bad,
        
        [System.Xml.Serialization.XmlEnumAttribute("badConfigurationError")]
        BadConfigurationError,
        
        [System.Xml.Serialization.XmlEnumAttribute("badNotConnected")]
        BadNotConnected,
        
        [System.Xml.Serialization.XmlEnumAttribute("badDeviceFailure")]
        BadDeviceFailure,
        
        [System.Xml.Serialization.XmlEnumAttribute("badSensorFailure")]
        BadSensorFailure,
        
        [System.Xml.Serialization.XmlEnumAttribute("badLastKnownValue")]
        BadLastKnownValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("badCommFailure")]
        BadCommFailure,
        
        [System.Xml.Serialization.XmlEnumAttribute("badOutOfService")]
        BadOutOfService,
        
        [System.Xml.Serialization.XmlEnumAttribute("badWaitingForInitialData")]
        BadWaitingForInitialData,
        
        /// <summary>
        /// Uncertain is 9 and Good is 14, so the bad states occupy 0 to 8 and the good ones 14 and
        /// 15; moving a member changes the result of any code that compares these numbers.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("uncertain")]
        Uncertain,
        
        [System.Xml.Serialization.XmlEnumAttribute("uncertainLastUsableValue")]
        UncertainLastUsableValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("uncertainSensorNotAccurate")]
        UncertainSensorNotAccurate,
        
        [System.Xml.Serialization.XmlEnumAttribute("uncertainEUExceeded")]
        UncertainEUExceeded,
        
        [System.Xml.Serialization.XmlEnumAttribute("uncertainSubNormal")]
        UncertainSubNormal,
        
        [System.Xml.Serialization.XmlEnumAttribute("good")]
        Good,
        
        [System.Xml.Serialization.XmlEnumAttribute("goodLocalOverride")]
        GoodLocalOverride,
    }

}
