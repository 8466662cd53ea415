/*
 * Defines the XmlSerializer shape of a fail-safe data document. An FDT root in the
 * FDTFailSafeDataSchema namespace holds at most one FDTFailSafeData element, whose attributes
 * carry the device, bus master and function block tags and a binary bulk payload. Both types keep
 * their namespace declarations in xmlns, so the prefixes read from a document are available when
 * it is written again.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTFailSafeData {
    
    
    [System.Xml.Serialization.XmlRootAttribute("FDTFailSafeData", Namespace="x-schema:FDTFailSafeDataSchema.xml")]
    public class FDTFailSafeData {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// nodeId is qualified with the FDTDataTypes namespace, so it is written with that
        /// namespace's prefix, while the tag attributes beside it stay unprefixed.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("fsDeviceTag", DataType="string")]
        public string FsDeviceTag;
        
        [System.Xml.Serialization.XmlAttributeAttribute("fsBusMasterTag", DataType="string")]
        public string FsBusMasterTag;
        
        [System.Xml.Serialization.XmlAttributeAttribute("fsDeviceFBTag", DataType="string")]
        public string FsDeviceFBTag;
        
        /// <summary>
        /// Written as base64 text inside the attribute; for example the bytes 0x1F 0xA0 become
        /// "H6A=", and a null array writes no attribute at all.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("fsBulkData", DataType="base64Binary")]
        public byte[] FsBulkData;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTFailSafeDataSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTFailSafeData")]
        public FDTFailSafeData FDTFailSafeData;
    }
}
