/*
 * Maps the DTM init document, whose FDT root carries only a single DtmDeviceType element from the
 * FDTDataTypesSchema namespace and, unlike the other roots, no nodeId.
 */
namespace Telnelin.FDT.Xml.DTMInit {
    
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMInitSchema.xml")]
    public class FDT {
		[System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()] public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlElement("DtmDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public FDTDataTypes.DtmDeviceType DtmDeviceType;
    }
}
