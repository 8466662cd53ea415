/*
 * Maps the DTMParameter document for XmlSerializer and adds one LINQ to XML helper. The FDT root
 * records storage, data-set and modified flags, a device type and one DtmDevice. The device lists
 * bus information blocks, an internal topology of channels and modules, and exported variables.
 * UserDefinedBus replaces member mapping with IXmlSerializable and keeps its content as a raw XML
 * string. GetUserDefinedBus finds that same element in an XElement tree that is already loaded,
 * using the namespace held in nsDefault.
 */
namespace Telnelin.FDT.Xml.DTMParameter
{
  using System.Xml.Serialization;
  using System.Xml;
  using Telnelin.FDT.Xml.FDTDataTypes;
  using Telnelin.FDT.Xml.DTMParameter;
  using System.Xml.Linq;
  using Telnelin.Xml;

  /// <summary>
  /// Bus content of any structure round-trips through this class as a string, so a caller can parse
  /// or replace it without the serializer knowing its shape.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("UserDefinedBus", Namespace = "x-schema:DTMParameterSchema.xml")]
  public class UserDefinedBus : IXmlSerializable
  {
    /// <summary>
    /// Holds the markup between the UserDefinedBus start and end tags, without the tags themselves
    /// and without any attributes on the element.
    /// </summary>
    public string XmlContent { get; set; }

    /// <summary>
    /// XmlSerializer has already written the start tag. WriteRaw inserts XmlContent unescaped, so
    /// the content must be well-formed markup whose prefixes are declared in scope, or the output
    /// document is broken.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      writer.WriteRaw(XmlContent);
    }

    /// <summary>
    /// ReadInnerXml returns the element's content as a string and moves the reader past the end
    /// tag, so the serializer can go on to the next sibling. Attributes on the element itself are
    /// not captured.
    /// </summary>
    public void ReadXml(System.Xml.XmlReader reader)
    {
      XmlContent = reader.ReadInnerXml();
    }

    /// <summary>
    /// Returning null means no schema is supplied for this element.
    /// </summary>
    public System.Xml.Schema.XmlSchema GetSchema()
    {
      return null;
    }
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMParameterSchema.xml")]
  public class FDT
  {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("storageState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.EnumStorageState StorageState;
    
    [System.Xml.Serialization.XmlAttributeAttribute("dataSetState", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.EnumDataSetState DataSetState;
    
    /// <summary>
    /// A plain int is always written and reads as 0 when the attribute is absent.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("modifiedInDevice", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ModifiedInDevice;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.DtmDeviceType DtmDeviceType;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public DtmDevice DtmDevice;

    /// <summary>
    /// The name part is empty, which pairs no prefix with the DTMParameter schema namespace.
    /// GetUserDefinedBus uses only the Namespace of this value to build element names.
    /// </summary>
    public static readonly System.Xml.XmlQualifiedName nsDefault = new System.Xml.XmlQualifiedName("", "x-schema:DTMParameterSchema.xml");

    /// <summary>
    /// Pairs the name fdt with the FDTDataTypes schema namespace, which the qualified attributes
    /// and elements in these classes use.
    /// </summary>
    public static readonly System.Xml.XmlQualifiedName nsFdt = new System.Xml.XmlQualifiedName("fdt", "x-schema:FDTDataTypesSchema.xml");


    /// <summary>
    /// Takes the FDT root element of a loaded document and returns its first
    /// DtmDevice/BusInformation/UserDefinedBus element, or null. The names come from nameof, so the
    /// lookup only matches while the C# names equal the serialized element names. All three
    /// elements must be in the DTMParameter namespace to be found.
    /// </summary>
    public static XElement GetUserDefinedBus(XElement xRoot)
    {
      XElement xUserDefinedBus = null;
      if (xRoot == null)
        return xUserDefinedBus;
      XNamespace nsDtm = FDT.nsDefault.Namespace;
      // Only the first match at each level is taken, although BusInformation and UserDefinedBus
      // are arrays; a missing DtmDevice or BusInformation yields null here.
      xUserDefinedBus = xRoot.Element(nsDtm + nameof(DtmDevice))?.Element(nsDtm + nameof(BusInformation))?.Element(nsDtm + nameof(UserDefinedBus));
      return xUserDefinedBus;
    }

  }
  
  [System.Xml.Serialization.XmlRootAttribute("SlaveAddress", Namespace="x-schema:DTMParameterSchema.xml")]
  public class SlaveAddress
  {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    /// <summary>
    /// The name ends in 1 because a member can't share the name of its enclosing SlaveAddress
    /// class; the XML attribute is still slaveAddress. Negative or out-of-range text fails
    /// deserialization.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("slaveAddress", DataType = "unsignedInt")]
    public uint SlaveAddress1;
  }
  
  /// <summary>
  /// BusInformation holds arrays of this class, SlaveAddress and UserDefinedBus side by side, one
  /// array for each addressing form.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("MasterSlaveBus", Namespace="x-schema:DTMParameterSchema.xml")]
  public class MasterSlaveBus
  {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("busAddress", DataType = "unsignedInt")]
    public uint BusAddress;
    
    /// <summary>
    /// In hexBinary each byte becomes two hex digits, so {0x0A, 0xFF} is written as 0AFF. A null
    /// array leaves the attribute out.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("busMasterConfigurationPart", DataType = "hexBinary")]
    public byte[] BusMasterConfigurationPart;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("BusInformation", Namespace="x-schema:DTMParameterSchema.xml")]
  public class BusInformation
  {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("busCategory", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string BusCategory;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.BusRedundancy BusRedundancy;
    
    /// <summary>
    /// SlaveAddress, MasterSlaveBus and UserDefinedBus items are each written as repeated sibling
    /// elements, grouped by kind in declaration order, with no wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("SlaveAddress")]
    public SlaveAddress[] SlaveAddress;
    
    [System.Xml.Serialization.XmlElementAttribute("MasterSlaveBus")]
    public MasterSlaveBus[] MasterSlaveBus;

    /// <summary>
    /// Each item goes through UserDefinedBus's own ReadXml and WriteXml instead of member mapping.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("UserDefinedBus")]
    public UserDefinedBus[] UserDefinedBus;
  }

  
  [System.Xml.Serialization.XmlRootAttribute("ExportedVariables", Namespace="x-schema:DTMParameterSchema.xml")]
  public class ExportedVariables
  {
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.DtmVariables DtmVariables;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("Module", Namespace="x-schema:DTMParameterSchema.xml")]
  public class Module
  {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("moduleId", DataType = "unsignedInt")]
    public uint ModuleId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("moduleTypeId", DataType = "unsignedInt")]
    public uint ModuleTypeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("slot", DataType = "unsignedInt")]
    public uint Slot;
    
    /// <summary>
    /// A plain int like the access values: always written, and 0 when absent.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("redundant", DataType = "int")]
    public int Redundant;
    
    /// <summary>
    /// Hex-encoded the same way as BusMasterConfigurationPart, with two digits per byte.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("configurationData", DataType = "hexBinary")]
    public byte[] ConfigurationData;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.VersionInformation VersionInformation;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.ChannelReferences ChannelReferences;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public ExportedVariables ExportedVariables;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("InternalChannel", Namespace="x-schema:DTMParameterSchema.xml")]
  public class InternalChannel
  {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// Mapped as a single Module, not as an array.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public Module Module;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("InternalTopology", Namespace="x-schema:DTMParameterSchema.xml")]
  public class InternalTopology
  {
    
    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    /// <summary>
    /// Unlike DtmDevice, the topology carries a single BusInformation instead of an array.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public BusInformation BusInformation;
    
    /// <summary>
    /// Repeated InternalChannel elements, each carrying its own Module.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("InternalChannel")]
    public InternalChannel[] InternalChannel;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("DtmDevice", Namespace="x-schema:DTMParameterSchema.xml")]
  public class DtmDevice
  {

    [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
    public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    
    [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string NodeId;
    
    [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int ReadAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public int WriteAccess;
    
    [System.Xml.Serialization.XmlAttributeAttribute("tag", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public string Tag;
    
    [System.Xml.Serialization.XmlAttributeAttribute("redundant", DataType = "int")]
    public int Redundant;
    
    [System.Xml.Serialization.XmlElementAttribute(Namespace = "x-schema:FDTDataTypesSchema.xml")]
    public Telnelin.FDT.Xml.FDTDataTypes.ChannelReferences ChannelReferences;
    
    /// <summary>
    /// Repeated BusInformation elements; GetUserDefinedBus looks only at the first of them.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public BusInformation[] BusInformation;
    
    [System.Xml.Serialization.XmlElementAttribute()]
    public InternalTopology InternalTopology;

    /// <summary>
    /// Uses the same ExportedVariables type as Module, so device-level and module-level variables
    /// share one shape.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute()]
    public ExportedVariables ExportedVariables;
  }
}
