using Telnelin.Parameter.Serialized;

namespace Telnelin.RS6045.Serialized
{
    #region Raw configuration layout

    /// <summary>
    /// Contains the raw base configuration layout for RS6045's.
    /// </summary>
    public abstract class XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// The version string.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("version", DataType = "string")]
        public string Version;

        /// <summary>
        /// The config time display (human reader).
        /// </summary>
        [System.Xml.Serialization.XmlElement("ConfigTimeDisplay", DataType = "string")]
        public string ConfigTimeDisplay;

        /// <summary>
        /// The raw config time.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ConfigTime", DataType = "long")]
        public long RawConfigTime;

        /// <summary>
        /// Tells a context whether the layout carries a Signature element.
        /// </summary>
        public abstract bool IsSignatureUsed();

        /// <summary>
        /// The config time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime ConfigTime { get { return new System.DateTime(RawConfigTime); } set { RawConfigTime = value.Ticks; } }

        /// <summary>
        /// The crc.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Crc", DataType = "string")]
        public string Crc = string.Empty;
    }
    #endregion

    #region Rs5 Configuration Layout Classes

    /// <summary>
    /// Contains the raw RS6045 configuration layout.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Configuration")]
    public class XmlRS5ConfigLayout : XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// The parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Parameter")]
        public XmlRS5Parameter[]    Parameter;

        /// <summary>
        /// Plain layouts have no Signature field.
        /// </summary>
        public override bool IsSignatureUsed() { return false; }
    }


    /// <summary>
    /// Contains the raw RS6045 parameter layout.
    /// </summary>
    public class XmlRS5Parameter
    {
        /// <summary>
        /// The name of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("name", DataType="string")]
        public string   Name;

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Value", DataType = "string")]
        public string   Value;

        /// <summary>
        /// Compares to raw parameter objects to sort it. Use this method only for sorting! The method
        /// is used by a generic comparison class and not to compare the equality of containt!
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static int CompareTo(XmlRS5Parameter p1, XmlRS5Parameter p2)
        {
            // Uses a culture-sensitive string comparison, so the sort order and therefore the
            // checksum can vary with the current culture; a null Name throws.
            return p1.Name.CompareTo(p2.Name);
        }
    }
    #endregion

    #region Rs5 Secured Configuration Layout Classes

    /// <summary>
    /// Contains the raw RS6045 configuration layout of a secured configuration.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Configuration")]
    public class XmlRS5SecuredConfigLayout : XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// The parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Parameter")]
        public XmlRS5SecuredParameter[] Parameter;

        /// <summary>
        /// Secured layouts carry a Signature that is left out of the checksum.
        /// </summary>
        public override bool IsSignatureUsed() { return true; }

        /// <summary>
        /// The signature.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Signature", DataType = "string")]
        public string Signature = string.Empty;
    }


    /// <summary>
    /// Contains the raw RS6045 parameter layout of a secured configuration.
    /// </summary>
    public class XmlRS5SecuredParameter
    {
        /// <summary>
        /// The name of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("name", DataType = "string")]
        public string Name;

        /// <summary>
        /// The encrypted name of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EncName", DataType = "base64Binary")]
        public byte[] EncName;

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Value", DataType = "string")]
        public string Value;

        /// <summary>
        /// The encrypted value of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EncValue", DataType = "base64Binary")]
        public byte[] EncValue;

        /// <summary>
        /// The crc of the parameter.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CrcParam", DataType = "unsignedInt")]
        public uint CrcParam;

        /// <summary>
        /// The crc of the value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CrcValue", DataType = "unsignedInt")]
        public uint CrcValue;

        /// <summary>
        /// The crc of the name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CrcName", DataType = "unsignedInt")]
        public uint CrcName;
        
        /// <summary>
        /// Compares to raw parameter objects to sort it. Use this method only for sorting! The method
        /// is used by a generic comparison class and not to compare the equality of containt!
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static int CompareTo(XmlRS5SecuredParameter p1, XmlRS5SecuredParameter p2)
        {
            // Same ordering rule as XmlRS5Parameter.CompareTo; the written order feeds the
            // cumulative checksum.
            return p1.Name.CompareTo(p2.Name);
        }
    }
    #endregion
}
