/*
 * Wraps the data-types BusCategories element in an FDT root in the protocols namespace; unlike the
 * other roots here it has no nodeId attribute.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.DTMProtocols
{
    [XmlRoot("FDT", Namespace = "x-schema:DTMProtocolsSchema.xml")]
	public class FDT
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlElement("BusCategories", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.BusCategories BusCategories;
	}
}
