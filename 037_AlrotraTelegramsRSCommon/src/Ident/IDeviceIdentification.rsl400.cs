/*
 * Identification parameters serialized by XmlSerializer under root DeviceIdent, adding ConBox
 * values, two CPU firmware strings, StatorSnr and SafetyExtraDistance to the inherited set. Unlike
 * IdentParamsRsl200, it keeps its own firmware version field and writes it as element FwVersion.
 * Both types share the root name DeviceIdent, so the caller must pick the matching type when
 * deserializing.
 */
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common.Ident
{
    [XmlRoot("DeviceIdent")]
    public class IdentParamsRsl400 : CIdentParams
    {
        #region Public properties

        [XmlElement("ConBoxSnr")]
        public string ConBoxSnr { get; set; }

        [XmlElement("ConBoxType")]
        public string ConBoxType { get; set; }

        [XmlElement("ConBoxVersion")]
        public string ConBoxVersion { get; set; }

        [XmlElement("FieldbCpuFwVersion")]
        public string FieldbCpuFwVersion { get; set; }

        [XmlElement("InterfCpuFwVersion")]
        public string InterfCpuFwVersion { get; set; }

        [XmlElement("SafetyExtraDistance")]
        public uint SafetyExtraDistance { get; set; }

        [XmlElement("StatorSnr")]
        public string StatorSnr { get; set; }

        /// <summary>
        /// Overrides the inherited FwVersion with a plain backing field, so XmlSerializer writes it
        /// here under the element name FwVersion.
        /// </summary>
        [XmlElement("FwVersion")]
        public override CFwVersion FwVersion
        {
            get { return _fwVersion; }
            set { _fwVersion = value; }
        }
        #endregion Public properties

        #region Constructor

        /// <summary>
        /// The defaults keep every reference member non-null, and SafetyExtraDistance starts at 0,
        /// so a freshly built instance serializes without null gaps.
        /// </summary>
        public IdentParamsRsl400()
        {
            ConBoxSnr = string.Empty;
            ConBoxType = string.Empty;
            ConBoxVersion = string.Empty;
            FieldbCpuFwVersion = string.Empty;
            InterfCpuFwVersion = string.Empty;
            SafetyExtraDistance = 0;
            StatorSnr = string.Empty;

            _fwVersion = new CFwVersion();
        }

        #endregion Constructor

        #region Private fields

        private CFwVersion _fwVersion;

        #endregion Private fields
    }
}
