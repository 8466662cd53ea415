/*
 * Lists application identifiers: the FDT root holds FDTApplicationIds, which repeats ApplicationId
 * elements inline, each carrying one enum value in an unqualified attribute.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTApplicationId
{
    [XmlRoot("ApplicationId", Namespace = "x-schema:FDTApplicationIdSchema.xml")]
	public class ApplicationId
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The 1 suffix avoids a member sharing the class name; being an enum value type, it is
        /// written even if unassigned, and unknown attribute text fails deserialization.
        /// </summary>
        [XmlAttribute("applicationId")]
		public EnumApplicationId ApplicationId1;
	}

    [XmlRoot("FDTApplicationIds", Namespace = "x-schema:FDTApplicationIdSchema.xml")]
	public class FDTApplicationIds
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("ApplicationId")]
		public ApplicationId[] ApplicationId;
	}

    [XmlRoot("FDT", Namespace = "x-schema:FDTApplicationIdSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("FDTApplicationIds")]
		public FDTApplicationIds FDTApplicationIds;
	}
}
