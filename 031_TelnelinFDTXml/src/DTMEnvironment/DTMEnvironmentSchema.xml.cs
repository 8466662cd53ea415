/*
 * Maps the DTM environment document: the FDT root carries a FrameVersion, which wraps an
 * FDTVersion element typed and namespaced from the DTM information schema, so one version class
 * serves both documents.
 */
namespace Telnelin.FDT.Xml.DTMEnvironment
{
	[System.Xml.Serialization.XmlRootAttribute("FrameVersion", Namespace="x-schema:DTMEnvironmentSchema.xml")]
	public class FrameVersion {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// The explicit Namespace keeps this element in DTMInformationSchema, matching its type's
		/// own root; a null value omits the element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("FDTVersion", Namespace="x-schema:DTMInformationSchema.xml")]
		public DTMInformation.FDTVersion FDTVersion;
	}

	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMEnvironmentSchema.xml")]
	public class FDT {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("FrameVersion")]
		public FrameVersion FrameVersion;
	}
}
