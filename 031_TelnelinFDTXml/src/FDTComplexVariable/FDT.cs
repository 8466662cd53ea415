/*
 * Holds a sequence of data-types DtmVariable elements directly under an FDT root in the
 * complex-variable namespace; a null array writes no variables.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTComplexVariable
{
    [XmlRoot("FDT", Namespace = "x-schema:FDTComplexVariableSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("DtmVariable", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.DtmVariable[] DtmVariable;
	}
}
