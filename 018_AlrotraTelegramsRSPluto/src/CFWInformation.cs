using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Pluto
{
    /// <summary>
    /// The Pluto firmware report (Information.xml in a .zfw archive): evaluation unit, measuring
    /// unit and ComCPU. The processor entries are the RS6045 report's types (067), only the set of
    /// processors differs.
    /// </summary>
    [XmlRoot("FWInformation")]
    public class CFWInformation
    {
        private Telnelin.RS6045.Telegrams.CFWBasic m_fwEvalUnit = new Telnelin.RS6045.Telegrams.CFWBasic();
        private Telnelin.RS6045.Telegrams.CFWBasic m_fwMeasUnit = new Telnelin.RS6045.Telegrams.CFWBasic();
        private CFWComCpu m_fwComCpu = new CFWComCpu();

        [XmlElement("FW-EvalUnit")]
        public Telnelin.RS6045.Telegrams.CFWBasic FwEvalUnit
        {
            get { return m_fwEvalUnit; }
            set { m_fwEvalUnit = value; }
        }

        [XmlElement("FW-MeasUnit")]
        public Telnelin.RS6045.Telegrams.CFWBasic FwMeasUnit
        {
            get { return m_fwMeasUnit; }
            set { m_fwMeasUnit = value; }
        }

        [XmlElement("FW-ComCpu")]
        public CFWComCpu FwComCpu
        {
            get { return m_fwComCpu; }
            set { m_fwComCpu = value; }
        }
    }

    /// <summary>
    /// The ComCPU metadata at the head of a ComCPU firmware file: the RS6045 type (067) under the
    /// Pluto namespace.
    /// </summary>
    [XmlRoot(ElementName = "FWU")]
    public class CFWComCpu : Telnelin.RS6045.Telegrams.CFWComCpu
    {
    }
}
