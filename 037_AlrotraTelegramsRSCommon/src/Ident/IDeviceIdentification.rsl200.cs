/*
 * Identification parameters that XmlSerializer reads and writes under the root element
 * DeviceIdent. The class adds evaluation-unit, measuring-head and BtFwVersion values to the
 * inherited set, and maps the inherited FwVersion onto EvalUnitFwVersion.
 */
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common.Ident
{
    [XmlRoot("DeviceIdent")]
    public class IdentParamsRsl200 : CIdentParams
    {
        #region Public properties

        [XmlElement("EvalUnitFwVersion")]
        public CFwVersion EvalUnitFwVersion { get; set; }

        [XmlElement("EvalUnitSnr")]
        public string EvalUnitSnr { get; set; }

        [XmlElement("MeasHeadFwVersion")]
        public string MeasHeadFwVersion { get; set; }

        [XmlElement("MeasHeadSnr")]
        public string MeasHeadSnr { get; set; }

        [XmlElement("BtFwVersion")]
        public string BtFwVersion { get; set; }

        #endregion Public properties

        #region Constructor

        /// <summary>
        /// Every member starts non-null, so serializing a fresh instance writes empty elements
        /// instead of omitting them.
        /// </summary>
        public IdentParamsRsl200()
        {
            EvalUnitFwVersion = new CFwVersion();
            EvalUnitSnr = string.Empty;
            MeasHeadFwVersion = string.Empty;
            MeasHeadSnr = string.Empty;
            BtFwVersion = string.Empty;
        }

        #endregion Constructor

        #region Inherited Interface implementation

        /// <summary>
        /// XmlIgnore keeps the firmware version from being written twice. It travels only as
        /// EvalUnitFwVersion, and reading or setting FwVersion reaches that same object.
        /// </summary>
        [XmlIgnore]
        public override CFwVersion FwVersion
        {
            get { return EvalUnitFwVersion; }
            set { EvalUnitFwVersion = value; }
        }

        #endregion Inherited Interface implementation
    }
}
