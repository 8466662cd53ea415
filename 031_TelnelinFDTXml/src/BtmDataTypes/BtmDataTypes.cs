/*
 * Declares the XmlSerializer mappings for block-type variable data. BtmVariable carries one
 * variable's attributes, plus value, unit, range and status child elements from the FDTDataTypes
 * schema. BtmVariables groups variables and can nest further BtmVariables groups to any depth.
 * BlockIcon holds an icon path. Each class keeps its own namespace declarations. Attributes given
 * a Namespace are written qualified in the FDTDataTypes namespace, and the others are written
 * unqualified.
 */
namespace Telnelin.FDT.Xml.BtmDataTypes
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("BtmVariable", Namespace="x-schema:BtmDataTypesSchema.xml")]
  public class BtmVariable {
    
    /// <summary>
    /// XmlSerializer writes these prefix/namespace pairs as xmlns declarations on this element, and
    /// fills the field from the declarations it finds when reading.
    /// </summary>
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("name", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Name;

    [System.Xml.Serialization.XmlAttributeAttribute("label", DataType = "string")]
    public string Label;

    /// <summary>
    /// A value-type attribute with no matching Specified member is always written, as 0 when unset,
    /// and a missing attribute reads back as 0. Text outside 0 to 4294967295 fails deserialization.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("index", DataType = "unsignedInt")]
    public uint Index;
    
    [System.Xml.Serialization.XmlAttributeAttribute("slot", DataType = "unsignedInt")]
    public uint Slot;
    
    [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Descriptor;

    [System.Xml.Serialization.XmlAttributeAttribute("usage")]
    public EnumUsage Usage;

    [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.EnumStatusFlag StatusFlag;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.Value Value;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.Unit Unit;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.Ranges Ranges;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.StatusInformation StatusInformation;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("BtmVariables", Namespace="x-schema:BtmDataTypesSchema.xml")]
  public class BtmVariables {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("name", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Name;
    
    [System.Xml.Serialization.XmlAttributeAttribute("label", DataType = "string")]
    public string Label;
    
    [System.Xml.Serialization.XmlAttributeAttribute("index", DataType = "unsignedInt")]
    public uint Index;
    
    /// <summary>
    /// Holds nested groups under the same element name, which makes the tree recursive. The field
    /// name ends in 1 because a C# member can't share the name of its enclosing type.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("BtmVariables")]
    public BtmVariables[] BtmVariables1;
    
    /// <summary>
    /// Each item becomes its own repeated BtmVariable element with no wrapper element. Because
    /// members follow declaration order, these come after any nested groups.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmVariable[] BtmVariable;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("BlockIcon", Namespace="x-schema:BtmDataTypesSchema.xml")]
  public class BlockIcon {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("path", DataType = "anyURI", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Path;
  }
}
