using System.Xml.Serialization;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Parameter Template defines the base of parameter UI
    /// </summary>
    public class XmlParameterTemplate : XmlIdentity
    {
        /// <summary>
        /// Permissions
        /// </summary>
        [XmlArray("Permissions")]
        [XmlArrayItem("Permission")]
        public XmlPermission[] XmlPermissions;

        /// <summary>
        /// Help on parameter template
        /// </summary>
        [XmlElement("HelpAccess")]
        public XmlHelpAccess HelpAccess;
    }

    /// <summary>
    /// Describes a permission type and its minimum level
    /// </summary>
    public class XmlPermission
    {
        /// <summary>
        /// Permission type
        /// </summary>
        [XmlAttribute("action",DataType="string")]
        public string Action;

        /// <summary>
        /// Minimum readLevel
        /// </summary>
        [XmlAttribute("minLevel", DataType = "int")]
        public int MinLevel;
    }
}
