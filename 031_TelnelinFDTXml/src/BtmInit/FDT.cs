/*
 * Maps the BtmInit document, whose FDT root carries a single BtmBlockType element from the
 * BtmDataTypes schema namespace.
 */
namespace Telnelin.FDT.Xml.BtmInit
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:BtmInitSchema.xml")]
  public class FDT {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:BtmDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.BtmDataTypes.BtmBlockType BtmBlockType;
  }
}
