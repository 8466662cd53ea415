/*
 * Maps the BtmInformation document. The FDT root holds one BtmInfo, which carries FDT version and
 * version-information elements from two other schemas. BtmInfo also holds repeated BtmBlockTypes
 * groups, and each group lists BtmBlockType entries from the BtmDataTypes schema. Each member
 * fixes its element namespace, so one document mixes elements from four schema namespaces.
 */
namespace Telnelin.FDT.Xml.BtmInformation
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("BtmBlockTypes", Namespace="x-schema:BtmInformationSchema.xml")]
  public class BtmBlockTypes {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// Repeated BtmBlockType elements in the BtmDataTypes namespace, placed directly under
    /// BtmBlockTypes with no wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.BtmDataTypes.BtmBlockType[] BtmBlockType;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("BtmInfo", Namespace="x-schema:BtmInformationSchema.xml")]
  public class BtmInfo {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:DTMInformationSchema.xml")]
    public Telnelin.FDT.Xml.DTMInformation.FDTVersion FDTVersion;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.VersionInformation VersionInformation;
    
    /// <summary>
    /// Several BtmBlockTypes groups may follow one another. Since member order follows declaration
    /// order, they are written after FDTVersion and VersionInformation.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmBlockTypes[] BtmBlockTypes;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:BtmInformationSchema.xml")]
  public class FDT {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmInfo BtmInfo;
  }
}
