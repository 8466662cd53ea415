/*
 * Maps a function-call document: the FDT root wraps one FDTFunctionCall that names a function by
 * integer id, the operation phase, and an optional application id, each drawn from a different FDT
 * schema namespace.
 */
namespace Telnelin.FDT.Xml.DTMFunctionCall
{
	[System.Xml.Serialization.XmlRootAttribute("FDTFunctionCall", Namespace="x-schema:DTMFunctionCallSchema.xml")]
	public class FDTFunctionCall {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		/// <summary>
		/// FunctionId and OperationPhase are value types, so both are always written. An absent
		/// attribute reads back as 0 or the enum's zero value, and text matching no enum member
		/// makes reading fail.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("functionId", DataType="int", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:DTMFunctionsSchema.xml")]
		public int FunctionId;
		[System.Xml.Serialization.XmlAttribute("operationPhase", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTOperationPhaseSchema.xml")]
		public FDTOperationPhase.EnumOperationPhase OperationPhase;
		[System.Xml.Serialization.XmlElement("ApplicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
		public FDTApplicationId.ApplicationId ApplicationId;
	}
	
	[System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMFunctionCallSchema.xml")]
	public class FDT {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
		[System.Xml.Serialization.XmlAttribute("nodeId", DataType="ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;
		[System.Xml.Serialization.XmlElement("FDTFunctionCall")]
		public FDTFunctionCall FDTFunctionCall;
	}
}
