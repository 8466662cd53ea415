/*
 * Describes a type request as an FDT root in the TypeRequestSchema namespace, with an optional
 * DtmDeviceType from FDTDataTypes and an optional BtmBlockType from BtmDataTypes. Unlike the other
 * FDT roots it has no nodeId attribute, and a null field omits its element.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.TypeRequest {
    using Telnelin.FDT.Xml.FDTDataTypes;
    using Telnelin.FDT.Xml.BtmDataTypes;
    
    
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:TypeRequestSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public DtmDeviceType DtmDeviceType;
        
        [System.Xml.Serialization.XmlElementAttribute("BtmBlockType", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public BtmBlockType BtmBlockType;
    }

}
