/*
 * Maps a DTM info list document: the FDT root wraps a DtmInfoList holding any number of DtmInfo
 * entries, whose type and namespace come from the DTM information schema.
 */
namespace Telnelin.FDT.Xml.DTMInfoList
{
	[System.Xml.Serialization.XmlRootAttribute("DtmInfoList", Namespace="x-schema:DTMInfoListSchema.xml")]
	public class DtmInfoList {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// Repeated DtmInfo elements sit directly under DtmInfoList with no wrapper, and the array
		/// may be null when there are none.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DtmInfo", Namespace="x-schema:DTMInformationSchema.xml")]
		public DTMInformation.DtmInfo[] DtmInfo;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMInfoListSchema.xml")]
	public class FDT {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmInfoList")]
		public DtmInfoList DtmInfoList;
	}
}
