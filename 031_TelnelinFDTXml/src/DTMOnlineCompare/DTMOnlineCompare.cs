/*
 * Models an online-compare reply: the FDT root holds a CompareResult, made of an enum status flag
 * plus status information from the data-types namespace, and a CommunicationError. Each child is
 * written only when non-null.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.DTMOnlineCompare
{
    [XmlRoot("CompareResult", Namespace = "x-schema:DTMOnlineCompareSchema.xml")]
	public class CompareResult
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Enum value type, so it is written with its default value even when never assigned.
        /// </summary>
        [XmlAttribute("statusFlag")]
		public EnumStatusFlag StatusFlag;

        [XmlElement("StatusInformation", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.StatusInformation StatusInformation;
	}

    [XmlRoot("FDT", Namespace = "x-schema:DTMOnlineCompareSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("CompareResult")]
		public CompareResult CompareResult;

        [XmlElement("CommunicationError", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.CommunicationError CommunicationError;
	}
}
