/*
 * Collects a device's identification data as one XML-serializable record: checksums, firmware and
 * hardware identifiers, MAC addresses, configuration name and time, and nested CComConfig and
 * CFeatures objects. XmlSerializer builds it through the parameterless constructor and then
 * overwrites whichever elements are present, so missing elements keep the constructor defaults.
 * Two XmlIgnore properties sit on top of this: one exposes a firmware version object, and the
 * other turns the stored configuration tick count into a DateTime.
 */
using System;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    public class CIdentParams
    {
        /// <summary>
        /// Backs FwVersion; because that property is XmlIgnore, this class never fills this object
        /// from XML or writes it to XML.
        /// </summary>
        private CFwVersion _fwVersion;

        /// <summary>
        /// Sets all strings to empty and creates the nested objects, so on a fresh instance callers
        /// can read nested values such as ComConfig.DevName without null checks.
        /// </summary>
        public CIdentParams()
        {
            ChecksumComm = string.Empty;
            ChecksumConfig = string.Empty;
            ChecksumMisc = string.Empty;
            ChecksumPnComm = string.Empty;
            ChecksumPnIm = string.Empty;
            ComConfig = new CComConfig();
            ComFwVersion = string.Empty;
            ConfigName = string.Empty;
            ConfigTimeDisplay = string.Empty;
            DevFamily = string.Empty;
            DevType = string.Empty;
            EthMac = string.Empty;
            Features = new CFeatures();
            _fwVersion = new CFwVersion();
            HwVariant = string.Empty;
            HwVersion = string.Empty;
            InternalConfigTime = 0;
            MachineId = string.Empty;
            OemId = string.Empty;
            ParVersion = string.Empty;
            RespPers = string.Empty;
            ServiceName = string.Empty;
            ServiceNameDevice = string.Empty;
            Signature = string.Empty;
            UsbMac = string.Empty;
            PcMac = string.Empty;
        }

        [XmlElement("ChecksumComm")]
        public string ChecksumComm { get; set; }
        [XmlElement("ChecksumConfig")]
        public string ChecksumConfig { get; set; }
        [XmlElement("ChecksumMisc")]
        public string ChecksumMisc { get; set; }
        [XmlElement("ChecksumPnComm")]
        public string ChecksumPnComm { get; set; }
        [XmlElement("ChecksumPnIm")]
        public string ChecksumPnIm { get; set; }
        [XmlElement("ComConfig")]
        public CComConfig ComConfig { get; set; }
        [XmlElement("ComFwVersion")]
        public string ComFwVersion { get; set; }
        [XmlElement("ConfigName")]
        public string ConfigName { get; set; }
        /// <summary>
        /// Raw tick count of the configuration time, written as a long element named ConfigTime;
        /// the ConfigTime property of this class reads it.
        /// </summary>
        [XmlElement("ConfigTime", DataType = "long")]
        public long InternalConfigTime { get; set; }
        [XmlElement("ConfigTimeDisplay")]
        public string ConfigTimeDisplay { get; set; }
        [XmlElement("DevFamily")]
        public string DevFamily { get; set; }
        [XmlElement("DevType")]
        public string DevType { get; set; }
        [XmlElement("EthMac")]
        public string EthMac { get; set; }
        [XmlElement("Features")]
        public CFeatures Features { get; set; }
        [XmlElement("HwVariant")]
        public string HwVariant { get; set; }
        [XmlElement("HwVersion")]
        public string HwVersion { get; set; }
        [XmlElement("MachineId")]
        public string MachineId { get; set; }
        [XmlElement("OemId")]
        public string OemId { get; set; }
        [XmlElement("ParVersion")]
        public string ParVersion { get; set; }
        [XmlElement("RespPers")]
        public string RespPers { get; set; }
        [XmlElement("ServiceName")]
        public string ServiceName { get; set; }
        [XmlElement("ServiceNameDev")]
        public string ServiceNameDevice { get; set; }
        [XmlElement("UsbMac")]
        public string UsbMac { get; set; }
        [XmlElement("PcMac")]
        public string PcMac { get; set; }
        [XmlElement("Signature")]
        public string Signature { get; set; }
        [XmlIgnore]
        public virtual CFwVersion FwVersion
        {
            get { return _fwVersion; }
            set { _fwVersion = value; }
        }
        /// <summary>
        /// Read-only and not serialized; treats InternalConfigTime as DateTime ticks, so 0 gives
        /// DateTime.MinValue, and a negative or too large value makes the DateTime constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public System.DateTime ConfigTime
        {
            get { return new DateTime(this.InternalConfigTime); }
        }
    }
}
