/*
 * Maps the BtmInfoList document: the FDT root wraps one BtmInfoList, which repeats BtmInfo
 * elements written in the BtmInformation schema namespace instead of this file's namespace.
 */
namespace Telnelin.FDT.Xml.BtmInfoList
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("BtmInfoList", Namespace="x-schema:BtmInfoListSchema.xml")]
  public class BtmInfoList {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// Each array item is written as a sibling BtmInfo element, and a null array writes no BtmInfo
    /// elements at all.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:BtmInformationSchema.xml")]
    public Telnelin.FDT.Xml.BtmInformation.BtmInfo[] BtmInfo;
  }
  
  /// <summary>
  /// Other files also declare a root class named FDT, so the root namespace is what separates the
  /// documents when deserializing.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:BtmInfoListSchema.xml")]
  public class FDT {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public BtmInfoList BtmInfoList;
  }
}
