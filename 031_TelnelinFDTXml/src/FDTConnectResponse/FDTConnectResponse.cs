/*
 * Reports the parent's FDT version in a connect response: the FDT root holds a ParentVersion,
 * which wraps an FDTVersion element taken from the DTM-information namespace rather than the
 * data-types one.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTConnectResponse
{
    [XmlRoot("ParentVersion", Namespace = "x-schema:FDTConnectResponseSchema.xml")]
	public class ParentVersion
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The element has to be in this namespace to bind on read; an FDTVersion in another
        /// namespace is skipped as unknown.
        /// </summary>
        [XmlElement("FDTVersion", Namespace = "x-schema:DTMInformationSchema.xml")]
		public DTMInformation.FDTVersion FDTVersion;
	}

    [XmlRoot("FDT", Namespace = "x-schema:FDTConnectResponseSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("ParentVersion")]
		public ParentVersion ParentVersion;
	}
}
