/*
 * Defines a topology scan request. An FDT root in the FDTTopologyScanRequestSchema namespace
 * carries an optional BusAddressRanges element, which lists address intervals for one bus
 * category, and an optional ScanMode element, which gives the scan mode for a bus category. Each
 * child is written only when its field is non-null, so a request can hold either, both or neither.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTTopologyScanRequest {
    
    
    /// <summary>
    /// Begin and end addresses are kept as strings, so they are neither parsed nor checked for
    /// order; this type, unlike the others here, has no nodeId.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BusAddressRange", Namespace="x-schema:FDTTopologyScanRequestSchema.xml")]
    public class BusAddressRange {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busAddressBegin", DataType="string")]
        public string BusAddressBegin;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busAddressEnd", DataType="string")]
        public string BusAddressEnd;
    }

    [System.Xml.Serialization.XmlRootAttribute("BusAddressRanges", Namespace="x-schema:FDTTopologyScanRequestSchema.xml")]
    public class BusAddressRanges {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busCategory", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="string")]
        public string BusCategory;
        
        /// <summary>
        /// Each range becomes a repeated BusAddressRange child with no wrapper; a null or empty
        /// array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BusAddressRange")]
        public BusAddressRange[] BusAddressRange;
    }

    [System.Xml.Serialization.XmlRootAttribute("ScanMode", Namespace="x-schema:FDTTopologyScanRequestSchema.xml")]
    public class ScanMode {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Named ScanMode1 because a C# member cannot share its enclosing type's name; the
        /// attribute is written as scanMode using the enum member's XML name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("scanMode")]
        public EnumScanMode ScanMode1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busCategory", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="string")]
        public string BusCategory;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTTopologyScanRequestSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("BusAddressRanges")]
        public BusAddressRanges BusAddressRanges;
        
        [System.Xml.Serialization.XmlElementAttribute("ScanMode")]
        public ScanMode ScanMode;
    }
}
