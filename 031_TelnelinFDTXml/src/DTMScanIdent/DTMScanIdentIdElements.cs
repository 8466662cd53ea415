/*
 * Maps the DTMScanIdent document for XmlSerializer. Identification entries each pair a value with
 * a protocolSpecificName, IdValue adds a name, and IdValues repeats IdValue entries. Every class
 * sits in the DTMScanIdent schema namespace, but its attributes are qualified with the DTMIdent
 * schema namespace. A written element therefore needs a prefix for that second namespace, taken
 * from its xmlns declarations or generated by the serializer. All attributes are strings: an unset
 * one is left out on write and a missing one reads back as null, and nothing checks their content.
 */
namespace Telnelin.FDT.Xml.DTMScanIdent
{
  using System.Xml.Serialization;
  
  
  [System.Xml.Serialization.XmlRootAttribute("IdBusProtocolVersion", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdBusProtocolVersion {
    
    /// <summary>
    /// Prefix declarations are written on this element and filled from it on read. Declaring the
    /// DTMIdent namespace here gives the qualified attributes a chosen prefix instead of a
    /// generated one.
    /// </summary>
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    /// <summary>
    /// A qualified attribute, so it binds only when the value attribute is in the DTMIdent
    /// namespace. An unprefixed value attribute is ignored on read, which leaves this field null.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    /// <summary>
    /// Independent of Value: either one can be null without the other.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  /// <summary>
  /// Same two-attribute shape as IdBusProtocolVersion; only the root element name differs, and that
  /// name is what tells the entries apart in XML.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("IdManufacturer", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdManufacturer {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  /// <summary>
  /// Bound by the exact element name IdTypeID. XML names are case-sensitive, so IdTypeId would not
  /// bind to this class.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("IdTypeID", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdTypeID {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("IdSoftwareRevision", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdSoftwareRevision {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  /// <summary>
  /// Same shape again; the tag is carried as an unchecked string.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("IdDeviceTag", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdDeviceTag {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("IdHardwareRevision", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdHardwareRevision {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("IdSerialNumber", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdSerialNumber {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  /// <summary>
  /// Adds a name attribute in the DTMIdent namespace to the value/protocolSpecificName pair, so
  /// each entry is labelled by this attribute and not by its element name.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("IdValue", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdValue {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("name", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Name;
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string Value;
    
    [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType = "string", Namespace = "x-schema:DTMIdentSchema.xml")]
    public string ProtocolSpecificName;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("IdValues", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class IdValues {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    /// <summary>
    /// Each item is written as a sibling IdValue element directly under IdValues, and a null array
    /// writes an IdValues element with no children.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("IdValue")]
    public IdValue[] IdValue;
  }
  
  /// <summary>
  /// This class maps only the root element; its ScanIdentifications child is handled by the
  /// ScanIdentifications type in this namespace.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMScanIdentSchema.xml")]
  public class FDT {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlElementAttribute("ScanIdentifications")]
    public ScanIdentifications ScanIdentifications;
  }
}
