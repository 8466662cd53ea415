using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
 /// <summary>
 ///  Teleobject representation of CCidentParams struct.
 /// This structure is used to describe the combination 
 /// of hardware and firmware, the configuration and
 /// its versions, limit values, supported function blocks, 
 /// and functional features of the CC601.
 /// 
 /// Specifies currently available functionality in a system
 /// and might be used for licensing concepts.
 /// 
 /// </summary>
 public class CIdentParams
 {
   /// <summary>
   /// Nested objects are created here so a caller can set ComConfig, FwVersion or Features fields
   /// without a null check first.
   /// </summary>
   public CIdentParams()
   {
     Features = new CFeatures();
     HwVariant = string.Empty;
     HwVersion = string.Empty;
     InterfCpuFwVersion = string.Empty;
     FieldbCpuFwVersion = string.Empty;
     ComFwVersion = string.Empty;
     FwVersion = new CFwVersion();
     ConBoxVersion = string.Empty;
     ConBoxType = string.Empty;
     // SafetyExtraDistance and InternalConfigTime start at zero, the same as their type defaults.
     SafetyExtraDistance = 0;
     MachineId = string.Empty;
     RespPers = string.Empty;
     Signature = string.Empty;     
     ConfigTimeDisplay = string.Empty;
     // A tick count of zero turns into DateTime.MinValue through ConfigTime.
     InternalConfigTime = 0;
     ConfigName = string.Empty;
     ServiceNameDevice = string.Empty;
     ServiceName = string.Empty;
     ComConfig = new CComConfig();
     EthMac = string.Empty;
     ChecksumPnIm = string.Empty;
     ChecksumPnComm = string.Empty;
     ChecksumComm = string.Empty;
     ChecksumMisc = string.Empty;
     ChecksumConfig = string.Empty;
     OemId = string.Empty;
     ParVersion = string.Empty;
     DevType = string.Empty;
     DevFamily = string.Empty;     
     StatorSnr = string.Empty;
     ConBoxSnr = string.Empty;

     // PcMac and UsbMac are set last but are still written in property order, not in the order
     // used here.
     PcMac = string.Empty;
     UsbMac = string.Empty;
   }
    # region XmlSerialization Members
    // Members of this section are used for serialization.

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ConBoxSnr")]
    public string ConBoxSnr { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("StatorSnr")]
    public string StatorSnr { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("DevFamily")]
    public string DevFamily { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("DevType")]
    public string DevType { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ParVersion")]
    public string ParVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("OemId")]
    public string OemId { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ChecksumConfig")]
    public string ChecksumConfig { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ChecksumMisc")]
    public string ChecksumMisc { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ChecksumComm")]
    public string ChecksumComm { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ChecksumPnComm")]
    public string ChecksumPnComm { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ChecksumPnIm")]
    public string ChecksumPnIm { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("EthMac")]
    public string EthMac { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("PcMac")]
    public string PcMac { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("UsbMac")]
    public string UsbMac { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ComConfig")]
    public CComConfig ComConfig { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ServiceName")]
    public string ServiceName { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ServiceNameDev")]
    public string ServiceNameDevice { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ConfigName")]
    public string ConfigName { get; set; }

     /// <summary>
     /// For XML Serialization.
     /// </summary>
    [XmlElement("ConfigTime", DataType="long")]
    public long InternalConfigTime { get; set; }

     /// <summary>
     /// For machine readable xml.
     /// </summary>
     [XmlIgnore]
     public DateTime ConfigTime
     {
       // InternalConfigTime is read as .NET ticks (100 ns units from 0001-01-01). A value below
       // zero or above DateTime.MaxValue.Ticks throws ArgumentOutOfRangeException.
       get { return new DateTime(InternalConfigTime); }
     }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ConfigTimeDisplay")]
    public string ConfigTimeDisplay { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Signature")]
    public string Signature { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("RespPers")]
    public string RespPers { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("MachineId")]
    public string MachineId { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("SafetyExtraDistance")]
    public uint SafetyExtraDistance { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ConBoxType")]
    public string ConBoxType { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ConBoxVersion")]
    public string ConBoxVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("FwVersion")]
    public CFwVersion FwVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("ComFwVersion")]
    public string ComFwVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("FieldbCpuFwVersion")]
    public string FieldbCpuFwVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("InterfCpuFwVersion")]
    public string InterfCpuFwVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("HwVersion")]
    public string HwVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("HwVariant")]
    public string HwVariant { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Features")]
    public CFeatures Features { get; set; }
    #endregion XmlSerialization Members
 }
}
