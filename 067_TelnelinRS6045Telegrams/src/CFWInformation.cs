/*
 * Maps the firmware information XML onto objects for XmlSerializer. The FWInformation root holds
 * one element for each unit: scanner, communication CPU, fieldbus CPU and interface CPU. The
 * scanner and communication CPU share company, product and version through a common base, and the
 * communication CPU adds a valid flag kept as text. The fieldbus and interface CPUs carry only a
 * version, plus a fieldbus type for the former. Every field starts as an object or an empty
 * string, so an omitted element leaves an empty value rather than null.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
    [XmlRoot("FWInformation")]
    public class CFWInformation
    {
        /// <summary>
        /// Created up front because XmlSerializer only assigns properties whose elements appear, so
        /// a missing FW-Scanner element still yields an object with empty strings.
        /// </summary>
        private CFWScanner m_fwScanner = new CFWScanner();
        private CFWComCpu m_fwComCpu = new CFWComCpu();
        private CFWFieldbusCpu m_fwFieldbusCpu = new CFWFieldbusCpu();
        private CFWInterfaceCpu m_fwInterfaceCpu = new CFWInterfaceCpu();

        [XmlElement("FW-Scanner")]
        public CFWScanner FwScanner
        {
            get { return m_fwScanner; }
            set { m_fwScanner = value; }
        }

        [XmlElement("FW-ComCpu")]
        public CFWComCpu FwComCpu
        {
            get { return m_fwComCpu; }
            set { m_fwComCpu = value; }
        }

        [XmlElement("FW-FieldbusCpu")]
        public CFWFieldbusCpu FwFieldbusCpu
        {
            get { return m_fwFieldbusCpu; }
            set { m_fwFieldbusCpu = value; }
        }

        [XmlElement("FW-InterfaceCpu")]
        public CFWInterfaceCpu FwInterfaceCpu
        {
            get { return m_fwInterfaceCpu; }
            set { m_fwInterfaceCpu = value; }
        }
    }

    public class CFWBasic
    {
        private string m_company = string.Empty;
        private string m_product = string.Empty;
        private string m_version = string.Empty;

        [XmlElement("company")]
        public string Company
        {
            get { return m_company; }
            set { m_company = value; }
        }

        [XmlElement("product")]
        public string Product
        {
            get { return m_product; }
            set { m_product = value; }
        }

        [XmlElement("version")]
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
    }

    public class CFWScanner : CFWBasic
    {
    }

    /// <summary>
    /// The FWU root name applies only when this class is serialized on its own; inside
    /// FWInformation the FW-ComCpu element name from the property is used.
    /// </summary>
    [XmlRoot(ElementName = "FWU")]
    public class CFWComCpu : CFWBasic
    {
        private string m_valid = string.Empty;

        [XmlElement("valid")]
        public string Valid
        {
            get { return m_valid; }
            set { m_valid = value; }
        }
    }

    [XmlRoot(ElementName = "FW-FieldbusCpu")]
    public class CFWFieldbusCpu
    {
        private string m_version = string.Empty;
        private string m_fieldbusType = string.Empty;

        [XmlElement("version")]
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        [XmlElement("FieldbusType")]
        public string FieldbusType
        {
            get { return m_fieldbusType; }
            set { m_fieldbusType = value; }
        }
    }

    [XmlRoot(ElementName = "FW-InterfaceCpu")]
    public class CFWInterfaceCpu
    {
        private string m_version = string.Empty;

        [XmlElement("version")]
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
    }
}
