/*
 * Maps the BtmParameter document. The FDT root records storage and data-set state, one
 * BtmBlockType and one BtmBlock. The block holds access values, a tag, channel references and its
 * exported variables, which wrap a BtmVariables tree from the BtmDataTypes schema. Members bound
 * to FDTDataTypes are written in that namespace, so its prefix must resolve when the document is
 * read back.
 */
namespace Telnelin.FDT.Xml.BtmParameter
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("BtmExportedVariables", Namespace="x-schema:BtmParameterSchema.xml")]
  public class BtmExportedVariables {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// This is one top-level BtmVariables group; any deeper nesting lives inside BtmVariables
    /// itself.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.BtmDataTypes.BtmVariables BtmVariables;
  }

  [System.Xml.Serialization.XmlRootAttribute("BtmBlock", Namespace="x-schema:BtmParameterSchema.xml")]
  public class BtmBlock {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// A plain int is always written and reads as 0 when missing, and nothing here limits its
    /// range.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("tag", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Tag;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.ChannelReferences ChannelReferences;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmExportedVariables BtmExportedVariables;
  }

  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:BtmParameterSchema.xml")]
  public class FDT {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// Enum attributes are always written, and text that matches none of the enum's mapped names
    /// makes deserialization throw.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("storageState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.EnumStorageState StorageState;
    
    [System.Xml.Serialization.XmlAttributeAttribute("dataSetState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.EnumDataSetState DataSetState;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.BtmDataTypes.BtmBlockType BtmBlockType;
    
    /// <summary>
    /// Written after BtmBlockType, because XmlSerializer emits members in declaration order.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmBlock BtmBlock;
  }
}
