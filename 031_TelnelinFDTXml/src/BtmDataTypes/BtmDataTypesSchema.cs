/*
 * Maps the BtmBlockType and BlockTypeCategory XML elements of the x-schema:BtmDataTypesSchema.xml
 * namespace onto public fields, plus the EnumUsage text values. XmlSerializer fills these fields
 * when reading and emits them when writing. BtmBlockType nests a BlockTypeCategory as a child
 * element. It takes its other children and several attributes from the FDTDataTypes namespace, so
 * one document mixes two schema namespaces. The classes hold no logic, and every rule comes from
 * their attributes.
 */
namespace Telnelin.FDT.Xml.BtmDataTypes
{
    using System.Xml.Serialization;
    using Telnelin.FDT.Xml.FDTDataTypes;


    [System.Xml.Serialization.XmlRootAttribute("BlockTypeCategory", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public class BlockTypeCategory
    {
        
        /// <summary>
        /// Declarations placed in this collection are written as xmlns prefixes on the element, and
        /// on reading it receives the declarations found there; left null, the serializer picks
        /// prefixes on its own.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// The nodeId attribute is qualified with the FDTDataTypes namespace, while blockCategory
        /// and blockCategoryName carry none, so a document needs a prefix only on nodeId.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("blockCategory", DataType="string")]
        public string BlockCategory;
        
        [System.Xml.Serialization.XmlAttributeAttribute("blockCategoryName", DataType="string")]
        public string BlockCategoryName;
    }



    [System.Xml.Serialization.XmlRootAttribute("BtmBlockType", Namespace="x-schema:BtmDataTypesSchema.xml")]
    public class BtmBlockType
    {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// As int fields, these attributes are always written, as "0" when never set, and an
        /// attribute missing from the input reads back as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public int WriteAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("manufacturerId", DataType="unsignedInt", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint ManufacturerId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("profile", DataType="unsignedShort")]
        public ushort Profile;
        
        [System.Xml.Serialization.XmlAttributeAttribute("profileRevision", DataType="unsignedShort")]
        public ushort ProfileRevision;
        
        [System.Xml.Serialization.XmlElementAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public VersionInformation VersionInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("SupportedLanguages", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public SupportedLanguages SupportedLanguages;
        
        /// <summary>
        /// With no Namespace of its own, this child element, like BlockIcon, takes the
        /// BtmDataTypesSchema namespace of the enclosing element; a null field is left out when
        /// writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BlockTypeCategory")]
        public BlockTypeCategory BlockTypeCategory;

        [System.Xml.Serialization.XmlElementAttribute("BusCategories", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public BusCategories BusCategories;
        
        [System.Xml.Serialization.XmlElementAttribute("BlockIcon")]
        public BlockIcon BlockIcon;
    }

    /// <summary>
    /// Members number from 0 in order, so an unset field is Contained, while the XML carries only
    /// the lowercase text names.
    /// </summary>
    public enum EnumUsage
    {
        [System.Xml.Serialization.XmlEnumAttribute("contained")]
        Contained,
        
        [System.Xml.Serialization.XmlEnumAttribute("input")]
        Input,
        
        [System.Xml.Serialization.XmlEnumAttribute("output")]
        Output,
        
        [System.Xml.Serialization.XmlEnumAttribute("eventSource")]
        EventSource,
        
        [System.Xml.Serialization.XmlEnumAttribute("eventSink")]
        EventSink,
    }

}
