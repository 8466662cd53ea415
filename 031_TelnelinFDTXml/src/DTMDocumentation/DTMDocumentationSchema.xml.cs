/*
 * Maps the documentation part of a DTM document onto classes for XmlSerializer. A
 * DocumentVariables element can hold nested DocumentVariables, single DocumentVariable entries and
 * GraphicReference entries in any mix. The classes therefore form a tree whose depth is set only
 * by the input. Each class can also be a document root in the DTMDocumentationSchema namespace,
 * while shared attributes and elements such as nodeId, name, Unit and Ranges are qualified into
 * the FDTDataTypesSchema namespace.
 */
namespace Telnelin.FDT.Xml.DTMDocumentation
{
	[System.Xml.Serialization.XmlRootAttribute("GraphicReference", Namespace="x-schema:DTMDocumentationSchema.xml")]
	public class GraphicReference {
		/// <summary>
		/// On reading, the serializer fills this with the namespace declarations found on the
		/// element. On writing, the prefixes it holds are declared here, which keeps short prefixes
		/// for the two schema namespaces in the output.
		/// </summary>
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// Title and Path are unqualified, so they are written without a prefix, unlike the nodeId
		/// and descriptor attributes beside them.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("title", DataType="string")]
		public string Title;
		[System.Xml.Serialization.XmlAttribute("descriptor", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Descriptor;
		[System.Xml.Serialization.XmlAttribute("path", DataType="anyURI")]
		public string Path;
	}

	[System.Xml.Serialization.XmlRootAttribute("DocumentVariable", Namespace="x-schema:DTMDocumentationSchema.xml")]
	public class DocumentVariable {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("descriptor", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Descriptor;
		[System.Xml.Serialization.XmlAttribute("display", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Display;
		/// <summary>
		/// StatusFlag is an enum value type, so it is written on every serialization even when
		/// never set, and reading fails on attribute text that matches no enum member.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("statusFlag", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.EnumStatusFlag StatusFlag;
		[System.Xml.Serialization.XmlElement("Unit", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.Unit Unit;
		[System.Xml.Serialization.XmlElement("Ranges", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.Ranges Ranges;
		[System.Xml.Serialization.XmlElement("StatusInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.StatusInformation StatusInformation;
	}

	[System.Xml.Serialization.XmlRootAttribute("DocumentVariables", Namespace="x-schema:DTMDocumentationSchema.xml")]
	public class DocumentVariables {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("descriptor", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Descriptor;
		/// <summary>
		/// All three arrays are repeated child elements with no wrapper. On writing they come out
		/// in field order: nested groups first, then variables, then graphics. A null array writes
		/// nothing.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DocumentVariables")]
		public DocumentVariables[] DocumentVariables1;
		[System.Xml.Serialization.XmlElement("DocumentVariable")]
		public DocumentVariable[] DocumentVariable;
		[System.Xml.Serialization.XmlElement("GraphicReference")]
		public GraphicReference[] GraphicReference;
	}
}
