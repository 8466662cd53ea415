/*
 * Maps the DTM information document. The FDT root holds one DtmInfo, which groups the FDT version,
 * version information, schema paths per bus category and one or more groups of device types.
 * DtmInfo adds a lookup over those device types by name, and FDT adds a static entry point that
 * turns an XML string into this object tree. FDTVersion and DtmInfo are also reused by the
 * environment and info-list documents through explicit namespaces.
 */
namespace Telnelin.FDT.Xml.DTMInformation
{
	[System.Xml.Serialization.XmlRootAttribute("FDTVersion", Namespace="x-schema:DTMInformationSchema.xml")]
	public class FDTVersion
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// The four version parts are doubles, so text such as 1 or 1.2 both parse. A value read as
		/// 1 is written back as 1, not 1.0, and unset parts are written as 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("major", DataType="double")]
		public double Major;
		[System.Xml.Serialization.XmlAttribute("minor", DataType="double")]
		public double Minor;
		[System.Xml.Serialization.XmlAttribute("release", DataType="double")]
		public double Release;
		[System.Xml.Serialization.XmlAttribute("build", DataType="double")]
		public double Build;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("DtmDeviceTypes", Namespace="x-schema:DTMInformationSchema.xml")]
	public class DtmDeviceTypes
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.DtmDeviceType[] DtmDeviceType;
	}

	[System.Xml.Serialization.XmlRootAttribute("DtmSchemaPath", Namespace="x-schema:DTMInformationSchema.xml")]
	public class DtmSchemaPath
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// Both attributes here are qualified into FDTDataTypesSchema, path included, whereas the
		/// other classes write path unqualified.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("busCategory", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string BusCategory;
		[System.Xml.Serialization.XmlAttribute("path", DataType="anyURI", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string Path;

	}
	
	[System.Xml.Serialization.XmlRootAttribute("DtmSchemaPaths", Namespace="x-schema:DTMInformationSchema.xml")]
	public class DtmSchemaPaths
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmSchemaPath")]
		public DtmSchemaPath[] DtmSchemaPath;
	}

	[System.Xml.Serialization.XmlRootAttribute("DtmInfo", Namespace="x-schema:DTMInformationSchema.xml")]
	public class DtmInfo
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("FDTVersion")]
		public FDTVersion FDTVersion;
		[System.Xml.Serialization.XmlElement("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.VersionInformation VersionInformation;
		[System.Xml.Serialization.XmlElement("DtmSchemaPaths")]
		public DtmSchemaPaths DtmSchemaPaths;
		/// <summary>
		/// This is an array of DtmDeviceTypes groups rather than a single one, and each group holds
		/// its own device-type array; either level may be null.
		/// </summary>
		[System.Xml.Serialization.XmlElement("DtmDeviceTypes")]
		public DtmDeviceTypes[] DtmDeviceTypes;

		/// <summary>
		/// Searches every group in document order and returns the first device type whose
		/// VersionInformation.Name equals name, using an ordinal, case-sensitive comparison. For
		/// groups [a, b] and [b], asking for b returns the entry from the first group. Returns null
		/// when DtmDeviceTypes is null or nothing matches, and a null name matches an entry whose
		/// Name is null. Every visited device type must have VersionInformation set, because its
		/// Name is read without a check.
		/// </summary>
		public FDTDataTypes.DtmDeviceType GetDeviceType(string name) {
			if (this.DtmDeviceTypes != null) {
				foreach (DtmDeviceTypes dtmDeviceTypes in this.DtmDeviceTypes)
					if (dtmDeviceTypes.DtmDeviceType != null)
						foreach (FDTDataTypes.DtmDeviceType dtmDeviceType in dtmDeviceTypes.DtmDeviceType)
							if (dtmDeviceType.VersionInformation.Name == name)
								return dtmDeviceType;
			}
			return null;
		}
	}
	
	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMInformationSchema.xml")]
	public class FDT
	{
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("DtmInfo")]
		public DtmInfo DtmInfo;

		/// <summary>
		/// Delegates to the shared generic XmlSerialization helper with FDT as the target type, so
		/// that helper decides what happens on malformed input.
		/// </summary>
		public static FDT DeserializeFromString(string xml) {
			return Telnelin.Xml.XmlSerialization.DeserializeFromString<FDT>(xml);
		}
	}
}
