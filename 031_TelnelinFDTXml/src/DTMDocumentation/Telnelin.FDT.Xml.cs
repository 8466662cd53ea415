/*
 * Maps a set of FDT XML message schemas onto field-only classes that System.Xml.Serialization
 * reads and writes; there are no methods, so all behaviour comes from the attributes on each
 * field. Each C# namespace here mirrors one schema namespace URI, and every one except the audit
 * trail namespace defines its own root class named FDT. A caller picks the message kind by
 * building an XmlSerializer for that namespace's FDT type, which then fills the tree top-down:
 * root attributes first, then child elements and their repeated children. The only state besides
 * the mapped data is the xmlns field on every class, which holds namespace prefix declarations.
 * Attributes qualified with another schema URI need a prefix bound to that URI in the XML.
 */
namespace Telnelin.FDT.Xml.DTMDocumentation {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Maps no attributes or child content, only namespace declarations. When this element is read,
    /// any other attributes or children inside it are passed to the serializer's unknown-node
    /// handling rather than stored, so they are lost when the object is written back.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DTMStyleForCompleteDocument", Namespace="x-schema:DTMDocumentationSchema.xml")]
    public class DTMStyleForCompleteDocument {
        
        /// <summary>
        /// On read, receives the prefix-to-URI bindings declared on this element. On write, they
        /// are emitted again as xmlns declarations, which keeps prefixes stable across a
        /// read-then-write round trip. Left null, it adds no declarations of its own.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    }
    
    /// <summary>
    /// Same empty shape as DTMStyleForCompleteDocument, bound to a different element name. The two
    /// are distinguished only by their tag, and content inside either element is not captured by
    /// these fields.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DTMSpecificXMLData", Namespace="x-schema:DTMDocumentationSchema.xml")]
    public class DTMSpecificXMLData {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
    }
    
    /// <summary>
    /// Root of the documentation schema. Several namespaces in this file also declare a root named
    /// FDT, so only the namespace URI decides which class can read a given document. A serializer
    /// built for this type rejects an FDT element in any other namespace as unexpected.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMDocumentationSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Qualified with the data types URI, so the XML must write it with a prefix bound to that
        /// URI. For example, with xmlns:fdt declared for that URI, fdt:nodeId="n1" is read, while
        /// title below needs no prefix. A bare nodeId is treated as unknown and NodeId stays null.
        /// DataType ID only types the string; the serializer does not check that ids are unique.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title;
        
        /// <summary>
        /// A value-type attribute with no companion Specified member or default value. It is
        /// therefore written on every serialization, and it keeps the enum's zero value when the
        /// attribute is absent. Attribute text that matches none of the enum's serialized names
        /// makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("classificationId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.EnumClassificationId ClassificationId;
        
        /// <summary>
        /// unsignedInt maps directly to uint, so text such as -1 or 4294967296 cannot be parsed and
        /// fails the whole read. A missing attribute reads as 0, and that 0 is still written out,
        /// so absent and zero cannot be told apart.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("manufacturerId", DataType="unsignedInt", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint ManufacturerId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeId", DataType="unsignedInt", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public uint DeviceTypeId;
        
        /// <summary>
        /// Qualified with the DTMInformation schema URI rather than the data types URI used by its
        /// neighbours. Its prefix in the XML must therefore bind to this third namespace.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeInformation", Namespace="x-schema:DTMInformationSchema.xml")]
        public string DeviceTypeInformation;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Descriptor;
        
        /// <summary>
        /// Kept as a raw string, so no date parsing or normalisation happens in either direction
        /// and the text round-trips exactly as read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("date", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Date;
        
        [System.Xml.Serialization.XmlAttributeAttribute("systemGuiLabel", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string SystemGuiLabel;
        
        /// <summary>
        /// Child elements in the data types namespace. On write, a null field leaves the element
        /// out; on read, a missing element leaves the field null, so callers must check before
        /// dereferencing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.VersionInformation VersionInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("ClassificationIds", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.ClassificationIds ClassificationIds;
        
        /// <summary>
        /// Declared without a Namespace, unlike the two elements above. Its namespace therefore
        /// comes from the containing type's mapping rather than from the data types schema.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DocumentVariables")]
        public DocumentVariables DocumentVariables;
        
        /// <summary>
        /// The serializer takes the child's type from the field and its tag from this attribute.
        /// Renaming the field alone leaves the XML unchanged; changing the element name here does
        /// change it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DTMStyleForCompleteDocument")]
        public DTMStyleForCompleteDocument DTMStyleForCompleteDocument;
        
        [System.Xml.Serialization.XmlElementAttribute("DTMSpecificXMLData")]
        public DTMSpecificXMLData DTMSpecificXMLData;
    }
}
namespace Telnelin.FDT.Xml.DTMDeviceTypeIdentSchema.xml {
    using System.Xml.Serialization;
    using Telnelin.FDT.Xml.DTMIdent;
    
    
    /// <summary>
    /// Six other classes below repeat this exact shape: a value, a protocol-specific name and a
    /// list of RegExpr children, all qualified with the DTMIdent URI. The element itself sits in
    /// the device type ident namespace, and because nothing is shared between these classes, an
    /// edit to one is not reflected in the others.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdBusProtocol", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdBusProtocol {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Qualified with the DTMIdent URI, so an element such as &lt;IdBusProtocol
        /// ident:value="..."/&gt; needs xmlns:ident bound to that URI. An unprefixed value
        /// attribute is skipped and Value stays null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        /// <summary>
        /// No wrapper element is used: each RegExpr child becomes one array entry, so three sibling
        /// RegExpr elements give an array of length three. On write, a null array emits no RegExpr
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    /// <summary>
    /// Same shape as IdBusProtocol, mapped to the bus protocol version element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdBusProtocolVersion", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdBusProtocolVersion {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    /// <summary>
    /// Same shape again. Value is a string, so a manufacturer number is kept as text here, unlike
    /// the uint manufacturerId on the documentation root.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdManufacturer", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdManufacturer {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("IdTypeID", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdTypeID {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("IdSoftwareRevision", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdSoftwareRevision {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    /// <summary>
    /// Same shape, for the hardware revision. Revision text is not parsed or compared, so ordering
    /// or range checks must be done on the string by the caller.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdHardwareRevision", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdHardwareRevision {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    /// <summary>
    /// Same shape as the other identification elements. DeviceIdentification does not hold this
    /// type as a child element; it carries the support level as an enum attribute instead.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdDTMSupportLevel", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdDTMSupportLevel {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    /// <summary>
    /// The common shape plus a name attribute, also qualified with the DTMIdent URI. It is the only
    /// identification class here that has one.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("IdValue", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
        
        [System.Xml.Serialization.XmlElementAttribute("RegExpr", Namespace="x-schema:DTMIdentSchema.xml")]
        public RegExpr[] RegExpr;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("IdValues", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class IdValues {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Declared without a Namespace, unlike the RegExpr lists. IdValue children therefore
        /// resolve through the containing type's mapping, and an IdValue element placed in the
        /// DTMIdent namespace would not match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IdValue")]
        public IdValue[] IdValue;
    }
    
    /// <summary>
    /// Groups the identification elements for one device type. Each child except IdValues is a
    /// single reference rather than an array, so these elements do not form lists.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeviceIdentification", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class DeviceIdentification {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Enum attribute in the DTMIdent namespace. Being a value type, it is always written and
        /// keeps the enum's zero value when the attribute is missing on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("idDTMSupportLevel", Namespace="x-schema:DTMIdentSchema.xml")]
        public EnumIdDTMSupportLevel IdDTMSupportLevel;
        
        [System.Xml.Serialization.XmlElementAttribute("IdBusProtocol")]
        public IdBusProtocol IdBusProtocol;
        
        [System.Xml.Serialization.XmlElementAttribute("IdBusProtocolVersion")]
        public IdBusProtocolVersion IdBusProtocolVersion;
        
        [System.Xml.Serialization.XmlElementAttribute("IdManufacturer")]
        public IdManufacturer IdManufacturer;
        
        [System.Xml.Serialization.XmlElementAttribute("IdTypeID")]
        public IdTypeID IdTypeID;
        
        [System.Xml.Serialization.XmlElementAttribute("IdSoftwareRevision")]
        public IdSoftwareRevision IdSoftwareRevision;
        
        [System.Xml.Serialization.XmlElementAttribute("IdHardwareRevision")]
        public IdHardwareRevision IdHardwareRevision;
        
        [System.Xml.Serialization.XmlElementAttribute("IdValues")]
        public IdValues IdValues;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("DeviceIdentifications", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class DeviceIdentifications {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Repeated DeviceIdentification children with no wrapper element; each child element
        /// becomes one array entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeviceIdentification")]
        public DeviceIdentification[] DeviceIdentification;
    }
    
    /// <summary>
    /// Root for the device type identification schema. It carries no attributes of its own apart
    /// from namespace declarations, and everything is reached through DeviceIdentifications.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMDeviceTypeIdentSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceIdentifications")]
        public DeviceIdentifications DeviceIdentifications;
    }
}
namespace Telnelin.FDT.Xml.DTMDeviceStatus {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds a status snapshot: a node id, a status flag enum from the data types schema, a
    /// communication indicator and a status information element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DtmDeviceStatus", Namespace="x-schema:DTMDeviceStatusSchema.xml")]
    public class DtmDeviceStatus {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.EnumStatusFlag StatusFlag;
        
        /// <summary>
        /// Unqualified and parsed as a 32-bit integer, so text such as true is rejected. It is
        /// always written, as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("deviceInitiatedCommunication")]
        public int DeviceInitiatedCommunication;
        
        [System.Xml.Serialization.XmlElementAttribute("StatusInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.StatusInformation StatusInformation;
    }
    
    /// <summary>
    /// Root of the device status schema. The root and its DtmDeviceStatus child each carry their
    /// own nodeId; the serializer does not compare or link the two values.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMDeviceStatusSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmDeviceStatus")]
        public DtmDeviceStatus DtmDeviceStatus;
    }
}
namespace Telnelin.FDT.Xml.DTMDeviceList {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// One address entry inside a BusAddressList. Both attributes are qualified with the data types
    /// URI.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BusAddress", Namespace="x-schema:DTMDeviceListSchema.xml")]
    public class BusAddress {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// The field is named BusAddress1 because C# forbids a member with the same name as its
        /// enclosing class; the attribute name keeps the XML as busAddress. The address is held as
        /// text, so no numeric range is imposed here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("busAddress", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string BusAddress1;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("BusAddressList", Namespace="x-schema:DTMDeviceListSchema.xml")]
    public class BusAddressList {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// Repeated BusAddress children with no wrapper; each one becomes one array entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BusAddress")]
        public BusAddress[] BusAddress;
    }
    
    /// <summary>
    /// One listed device. It pairs a system tag and error details with an optional list of bus
    /// addresses.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Device", Namespace="x-schema:DTMDeviceListSchema.xml")]
    public class Device {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("systemTag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string SystemTag;
        
        /// <summary>
        /// Unqualified enum attribute, always written, and the enum's zero value when absent. Text
        /// outside the enum's serialized names fails the read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("errorInfo")]
        public EnumErrorInfo ErrorInfo;
        
        [System.Xml.Serialization.XmlAttributeAttribute("errorDescription")]
        public string ErrorDescription;
        
        [System.Xml.Serialization.XmlElementAttribute("BusAddressList")]
        public BusAddressList BusAddressList;
    }
    
    /// <summary>
    /// Top-level list. Its own error attributes sit alongside the per-device error attributes of
    /// each Device, so a result can carry errors at both levels.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeviceList", Namespace="x-schema:DTMDeviceListSchema.xml")]
    public class DeviceList {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("errorInfo")]
        public EnumErrorInfo ErrorInfo;
        
        [System.Xml.Serialization.XmlAttributeAttribute("errorDescription")]
        public string ErrorDescription;
        
        /// <summary>
        /// Another value-type enum attribute with no Specified companion. It is written on every
        /// serialization even when the caller never set it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("showUserInterface")]
        public EnumShowUserInterface ShowUserInterface;
        
        /// <summary>
        /// Each Device child becomes one array entry; no wrapper element separates them from the
        /// list's attributes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Device")]
        public Device[] Device;
    }
    
    /// <summary>
    /// Root of the device list schema. It holds its own nodeId and a single DeviceList child.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMDeviceListSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceList")]
        public DeviceList DeviceList;
    }
}
namespace Telnelin.FDT.Xml.DTMCommunicationError {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Root of the communication error schema. It only wraps one CommunicationError element, taken
    /// from the data types namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMCommunicationErrorSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlElementAttribute("CommunicationError", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.CommunicationError CommunicationError;
    }
}
namespace Telnelin.FDT.Xml.DTMChannelFunctions {
    using System.Xml.Serialization;
    using Telnelin.FDT.Xml.FDTApplicationId;
    
    
    /// <summary>
    /// Names a MIME type for a Document entry, held as a string.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MimeType", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class MimeType {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// A hyphen is not legal in a C# identifier, so the field uses an underscore while the
        /// attribute name stays mime-type.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("mime-type")]
        public string Mime_type;
    }
    
    /// <summary>
    /// Names the program for opening a Document entry. The name is plain text and is not resolved
    /// by the serializer.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("OpenWith", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class OpenWith {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("programName")]
        public string ProgramName;
    }
    
    /// <summary>
    /// Display state shared by Function, StandardFunction, StandardFunctions and Functions entries.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Status", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class Status {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// enabled, hidden and separator are plain ints rather than booleans, so the XML must carry
        /// integer text such as 0 or 1, and true fails the read. Each is always written, as 0 when
        /// unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled")]
        public int Enabled;
        
        [System.Xml.Serialization.XmlAttributeAttribute("hidden")]
        public int Hidden;
        
        [System.Xml.Serialization.XmlAttributeAttribute("separator")]
        public int Separator;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("Icon", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class Icon {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// anyURI is held as a string. The serializer does not resolve or check the path.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("path", DataType="anyURI")]
        public string Path;
    }
    
    /// <summary>
    /// A single callable entry. It has display attributes, a functionId, and optional icon, status
    /// and application id list children.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Function", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class Function {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help")]
        public string Help;
        
        [System.Xml.Serialization.XmlAttributeAttribute("printable")]
        public int Printable;
        
        [System.Xml.Serialization.XmlAttributeAttribute("resizable")]
        public int Resizable;
        
        /// <summary>
        /// A value-type attribute, so an unset functionId is written as 0 and a missing one reads
        /// as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("functionId")]
        public int FunctionId;
        
        [System.Xml.Serialization.XmlElementAttribute("Icon")]
        public Icon Icon;
        
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public Status Status;
        
        /// <summary>
        /// Pulled from the FDTApplicationId schema namespace, so the child element must use a
        /// prefix or default namespace bound to that URI.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FDTApplicationIds", Namespace="x-schema:FDTApplicationIdSchema.xml")]
        public FDTApplicationIds FDTApplicationIds;
    }
    
    /// <summary>
    /// A document entry with a path, a MIME type and an OpenWith element. Unlike Function, it has
    /// no functionId or Status.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Document", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class Document {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help")]
        public string Help;
        
        [System.Xml.Serialization.XmlAttributeAttribute("path", DataType="anyURI")]
        public string Path;
        
        [System.Xml.Serialization.XmlElementAttribute("Icon")]
        public Icon Icon;
        
        [System.Xml.Serialization.XmlElementAttribute("MimeType")]
        public MimeType MimeType;
        
        [System.Xml.Serialization.XmlElementAttribute("OpenWith")]
        public OpenWith OpenWith;
    }
    
    /// <summary>
    /// Like Function but with no label, printable or resizable attributes. It holds a single
    /// ApplicationId instead of an FDTApplicationIds list.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StandardFunction", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class StandardFunction {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help")]
        public string Help;
        
        [System.Xml.Serialization.XmlAttributeAttribute("functionId")]
        public int FunctionId;
        
        [System.Xml.Serialization.XmlElementAttribute("Icon")]
        public Icon Icon;
        
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public Status Status;
        
        [System.Xml.Serialization.XmlElementAttribute("ApplicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
        public ApplicationId ApplicationId;
    }
    
    /// <summary>
    /// Groups Function entries and nested Functions groups under one application id and status.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StandardFunctions", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class StandardFunctions {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help")]
        public string Help;
        
        [System.Xml.Serialization.XmlElementAttribute("ApplicationId", Namespace="x-schema:FDTApplicationIdSchema.xml")]
        public ApplicationId ApplicationId;
        
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public Status Status;
        
        [System.Xml.Serialization.XmlElementAttribute("Function")]
        public Function[] Function;
        
        /// <summary>
        /// Functions can contain further Functions and StandardFunctions, so these types are
        /// recursive and the nesting depth is bounded only by the input.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Functions")]
        public Functions[] Functions;
    }
    
    /// <summary>
    /// The main recursive container. It can hold functions, documents, standard functions and
    /// further groups in any mix.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Functions", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class Functions {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help")]
        public string Help;
        
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public Status Status;
        
        /// <summary>
        /// Each child kind is collected into its own array. Interleaved input such as Function,
        /// Document, Function reads into two arrays, and on write the elements come out grouped by
        /// array, so the original interleaving is not kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Function")]
        public Function[] Function;
        
        [System.Xml.Serialization.XmlElementAttribute("Document")]
        public Document[] Document;
        
        [System.Xml.Serialization.XmlElementAttribute("StandardFunction")]
        public StandardFunction[] StandardFunction;
        
        /// <summary>
        /// Named Functions1 because C# forbids a member named like its enclosing class; the element
        /// name is still Functions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Functions")]
        public Functions[] Functions1;
        
        [System.Xml.Serialization.XmlElementAttribute("StandardFunctions")]
        public StandardFunctions[] StandardFunctions;
    }
    
    /// <summary>
    /// Root of the channel functions schema. It holds one top-level Functions tree and the default
    /// function id.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMChannelFunctionsSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// An int attribute with no Specified companion. An absent attribute and an explicit 0 read
        /// the same, and 0 is written when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("defaultFunctionId")]
        public int DefaultFunctionId;
        
        [System.Xml.Serialization.XmlElementAttribute("Functions")]
        public Functions Functions;
    }
}
namespace Telnelin.FDT.Xml.DTMAuditTrail {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Same members as DtmDeviceStatus minus deviceInitiatedCommunication, mapped to the audit
    /// trail namespace as a separate type.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AuditTrailDeviceStatusEvent", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class AuditTrailDeviceStatusEvent {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.EnumStatusFlag StatusFlag;
        
        [System.Xml.Serialization.XmlElementAttribute("StatusInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.StatusInformation StatusInformation;
    }
    
    /// <summary>
    /// Records a function event as a node id plus display text. Both attributes are qualified with
    /// the data types URI, so both need that prefix in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AuditTrailFunctionEvent", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class AuditTrailFunctionEvent {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("display", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Display;
    }
}
