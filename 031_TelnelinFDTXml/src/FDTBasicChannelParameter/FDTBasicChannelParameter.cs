/*
 * Describes a basic channel: the FDT root pairs an FDTChannelType, which names a gateway bus
 * category and carries version information, with an FDTBasicChannel holding tag and id attributes.
 * Both children are optional references, written channel type first, then basic channel, and left
 * null on read when absent.
 */
using System.Xml.Serialization;
using Telnelin.FDT.Xml.FDTDataTypes;

namespace Telnelin.FDT.Xml.FDTBasicChannelParameter
{
    [XmlRoot("FDTBasicChannel", Namespace = "x-schema:FDTBasicChannelParameterSchema.xml")]
	public class FDTBasicChannel
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// tag and id are qualified strings; id is typed string, not xs:ID, so only nodeId carries
        /// ID typing.
        /// </summary>
        [XmlAttribute("tag", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Tag;

        [XmlAttribute("id", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Id;
	}

    [XmlRoot("FDTChannelType", Namespace = "x-schema:FDTBasicChannelParameterSchema.xml")]
	public class FDTChannelType
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Plain unqualified text rather than an enum, so any value passes through unchecked.
        /// </summary>
        [XmlAttribute("gatewayBusCategory", DataType = "string")]
		public string GatewayBusCategory;

        [XmlElement("VersionInformation", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public VersionInformation VersionInformation;
	}

    [XmlRoot("FDT", Namespace = "x-schema:FDTBasicChannelParameterSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("FDTChannelType")]
		public FDTChannelType FDTChannelType;

        [XmlElement("FDTBasicChannel")]
		public FDTBasicChannel FDTBasicChannel;
	}
}
