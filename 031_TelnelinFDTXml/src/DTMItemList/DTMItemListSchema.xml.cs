/*
 * Maps the DTM item list documents. The FDT root can carry a DtmItemInfoList of DtmItemInfo
 * entries and groups, a DtmItemList of DtmItem entries, and a DtmItemSelectionList of id-only
 * selections. Each of these is optional and omitted on writing when null. DtmItemInfoGroup can
 * contain further groups to any depth. Each DtmItem pairs an id with a time stamp, quality, a
 * Variant and an item error.
 */
namespace Telnelin.FDT.Xml.DTMItemList
{
	[System.Xml.Serialization.XmlRootAttribute("DtmItemInfoGroup", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemInfoGroup
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("name", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Name;
		[System.Xml.Serialization.XmlAttribute("label", DataType="string")]
		public string Label;
		/// <summary>
		/// Following field order, SemanticInformation elements are written before the group's
		/// DtmItemInfo entries and nested groups.
		/// </summary>
		[System.Xml.Serialization.XmlElement("SemanticInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.SemanticInformation[] SemanticInformation;
		[System.Xml.Serialization.XmlElement("DtmItemInfo")]
		public DtmItemInfo[] DtmItemInfo;
		/// <summary>
		/// C# does not allow a member to share its enclosing class's name, hence DtmItemInfoGroup1
		/// for nested groups; only the input limits the recursion depth.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DtmItemInfoGroup")]
		public DtmItemInfoGroup[] DtmItemInfoGroup1;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("DtmItemSelection", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemSelection
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// A selection carries only a node id and an item id. The id attribute is qualified, so it
		/// must appear in the FDTDataTypesSchema namespace for the serializer to read it; an
		/// unqualified id is left null.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("id", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Id;
	}

	[System.Xml.Serialization.XmlRootAttribute("DtmItem", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItem
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlAttribute("id", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Id;
		/// <summary>
		/// TimeStamp, Quality and ItemError have no explicit namespace, while Variant is placed in
		/// FDTDataTypesSchema. Each is omitted on writing when null.
		/// </summary>
		[System.Xml.Serialization.XmlElement("TimeStamp")]
		public TimeStamp TimeStamp;
		[System.Xml.Serialization.XmlElement("Quality")]
		public Quality Quality;
		[System.Xml.Serialization.XmlElement("Variant", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.Variant Variant;
		[System.Xml.Serialization.XmlElement("ItemError")]
		public ItemError ItemError;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("DtmItemInfoList", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemInfoList
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// Top-level DtmItemInfo entries and groups are kept side by side in two arrays. On
		/// writing, all plain entries come before all groups, whatever order they were read in.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DtmItemInfo")]
		public DtmItemInfo[] DtmItemInfo;
		[System.Xml.Serialization.XmlElement("DtmItemInfoGroup")]
		public DtmItemInfoGroup[] DtmItemInfoGroup;
	}

	[System.Xml.Serialization.XmlRootAttribute("DtmItemList", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemList
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmItem")]
		public DtmItem[] DtmItem;
	}

	[System.Xml.Serialization.XmlRootAttribute("DtmItemSelectionList", Namespace="x-schema:DTMItemListSchema.xml")]
	public class DtmItemSelectionList
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmItemSelection")]
		public DtmItemSelection[] DtmItemSelection;
	}

	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMItemListSchema.xml")]
	public class FDT
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// All three lists are optional on the same root, so a document can use any subset of them,
		/// and each null list is left out on writing.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DtmItemInfoList")]
		public DtmItemInfoList DtmItemInfoList;
		[System.Xml.Serialization.XmlElement("DtmItemList")]
		public DtmItemList DtmItemList;
		[System.Xml.Serialization.XmlElement("DtmItemSelectionList")]
		public DtmItemSelectionList DtmItemSelectionList;
	}
}
