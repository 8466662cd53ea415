/*
 * Carries one GUI label: the FDT root holds a SystemGuiLabel element whose text travels in the
 * qualified systemGuiLabel attribute.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.DTMSystemGuiLabel
{
    [XmlRoot("SystemGuiLabel", Namespace = "x-schema:DTMSystemGuiLabelSchema.xml")]
	public class SystemGuiLabel
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The 1 suffix exists because a C# member cannot share its enclosing type's name; the
        /// attribute fixes the XML name.
        /// </summary>
        [XmlAttribute("systemGuiLabel", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string SystemGuiLabel1;
	}

    [XmlRoot("FDT", Namespace = "x-schema:DTMSystemGuiLabelSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("SystemGuiLabel")]
		public SystemGuiLabel SystemGuiLabel;
	}
}
