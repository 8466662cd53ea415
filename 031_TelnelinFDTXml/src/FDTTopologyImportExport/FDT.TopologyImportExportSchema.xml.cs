/*
 * Describes the XML tree used to import and export a topology. An FDT root carries a Description
 * and a top DTMNode, BTMNode or StructuringNode, and the nodes nest recursively. A DTMNode lists
 * ChannelNodes under DTMSubNodes, and each ChannelNode lists DTM, BTM and structuring nodes under
 * ChannelSubNodes. A StructuringNode lists the same three kinds under StructuringSubNodes, while a
 * BTMNode has no children and ends its branch. DTM and BTM nodes may carry a Dataset holding a
 * PropertyBag, Stream or ImportExport payload.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTTopologyImportExport {
    using Telnelin.FDT.Xml.FDTDataTypes;
    using Telnelin.FDT.Xml.DTMInformation;
    using Telnelin.FDT.Xml.DTMParameter;
    using Telnelin.FDT.Xml.BtmDataTypes;

    
    
    /// <summary>
    /// Child list of a ChannelNode; each array is an XmlElement without a wrapper, so children
    /// appear as repeated sibling elements, and a null or empty array writes none.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ChannelSubNodes", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class ChannelSubNodes {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Every class in this file has a nodeId qualified with the FDTDataTypes namespace, so it
        /// is written with that prefix, unlike the unqualified attributes on the same element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// On writing, all DTMNode children come out first, then all BTMNode children, then all
        /// StructuringNode children, following field order, so input that interleaved the kinds is
        /// regrouped on a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DTMNode")]
        public DTMNode[] DTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("BTMNode")]
        public BTMNode[] BTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuringNode")]
        public StructuringNode[] StructuringNode;
    }

    /// <summary>
    /// Identifies a channel's type by a gateway bus category string and a VersionInformation
    /// element taken from the FDTDataTypes namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDTChannelType", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class FDTChannelType {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("gatewayBusCategory", DataType="string")]
        public string GatewayBusCategory;
        
        [System.Xml.Serialization.XmlElementAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public VersionInformation VersionInformation;
    }

    /// <summary>
    /// One channel of a DTM, described by a frame application tag, a label, a tag and an id; tag
    /// and id sit in the FDTDataTypes namespace while the other two attributes are unqualified.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ChannelNode", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class ChannelNode {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("frameApplicationTag", DataType="string")]
        public string FrameApplicationTag;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("tag", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="string")]
        public string Tag;
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="string")]
        public string Id;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTChannelType")]
        public FDTChannelType FDTChannelType;
        
        /// <summary>
        /// This field links a channel to further nodes, so the tree can continue below a channel.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChannelSubNodes")]
        public ChannelSubNodes ChannelSubNodes;
    }

    /// <summary>
    /// Holds the same three child arrays as ChannelSubNodes, hung under a StructuringNode, so
    /// structuring nodes can contain other structuring nodes as well as DTM and BTM nodes.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StructuringSubNodes", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class StructuringSubNodes {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("DTMNode")]
        public DTMNode[] DTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("BTMNode")]
        public BTMNode[] BTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuringNode")]
        public StructuringNode[] StructuringNode;
    }

    /// <summary>
    /// Grouping node with identifier, label and category strings and no Dataset; its children live
    /// only in StructuringSubNodes.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("StructuringNode", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class StructuringNode {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("identifier", DataType="string")]
        public string Identifier;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("category", DataType="string")]
        public string Category;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuringSubNodes")]
        public StructuringSubNodes StructuringSubNodes;
    }

    /// <summary>
    /// One named entry of a PropertyBag; propertyValueType is an unsigned 32-bit number with no
    /// Specified flag, so it is always written, as 0 when unset.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Property", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class Property {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("propertyName", DataType="string")]
        public string PropertyName;
        
        /// <summary>
        /// hexBinary writes two hex digits per byte, so the bytes 0x1F 0xA0 become "1FA0"; a null
        /// array omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("propertyValue", DataType="hexBinary")]
        public byte[] PropertyValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute("propertyValueType", DataType="unsignedInt")]
        public uint PropertyValueType;
    }

    /// <summary>
    /// Holds any number of Property elements as direct children with no wrapper element; a null or
    /// empty array writes none.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("PropertyBag", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class PropertyBag {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public Property[] Property;
    }

    /// <summary>
    /// Stream and ImportExport have the same shape, a nodeId and a hexBinary dataStream, and differ
    /// only in element name, so the name alone tells a reader which kind of payload it holds.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Stream", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class Stream {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dataStream", DataType="hexBinary")]
        public byte[] DataStream;
    }

    [System.Xml.Serialization.XmlRootAttribute("ImportExport", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class ImportExport {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dataStream", DataType="hexBinary")]
        public byte[] DataStream;
    }

    /// <summary>
    /// Stored data of a DTM or BTM node, labelled with a systemTag; each of the three payload
    /// elements is written only when its field is non-null, and the class lets any combination of
    /// them be set together.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Dataset", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class Dataset {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("systemTag", DataType="string")]
        public string SystemTag;
        
        [System.Xml.Serialization.XmlElementAttribute("PropertyBag")]
        public PropertyBag PropertyBag;
        
        [System.Xml.Serialization.XmlElementAttribute("Stream")]
        public Stream Stream;
        
        [System.Xml.Serialization.XmlElementAttribute("ImportExport")]
        public ImportExport ImportExport;
    }

    [System.Xml.Serialization.XmlRootAttribute("ProgId", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class ProgId {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Named ProgId1 because C# forbids a member with the same name as its enclosing type; the
        /// XML attribute is still progId.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("progId", DataType="string")]
        public string ProgId1;
    }

    /// <summary>
    /// Holds the uuid as a plain string, so no format check happens on read or write.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("UUID", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class UUID {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("uuid", DataType="string")]
        public string Uuid;
    }

    /// <summary>
    /// Type description of a DTM that pulls in elements from three other schema namespaces:
    /// FDTVersion from DTMInformation, VersionInformation and DtmDeviceType from FDTDataTypes, and
    /// BusInformation from DTMParameter, plus the UUID and ProgId defined here.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DTM", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class DTM {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTVersion", Namespace="x-schema:DTMInformationSchema.xml")]
        public FDTVersion FDTVersion;
        
        [System.Xml.Serialization.XmlElementAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public VersionInformation VersionInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public DtmDeviceType DtmDeviceType;
        
        [System.Xml.Serialization.XmlElementAttribute("BusInformation", Namespace="x-schema:DTMParameterSchema.xml")]
        public BusInformation BusInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("UUID")]
        public UUID UUID;
        
        [System.Xml.Serialization.XmlElementAttribute("ProgId")]
        public ProgId ProgId;
    }

    /// <summary>
    /// Mirrors DTM, but has a BtmBlockType from the BtmDataTypes namespace instead of DtmDeviceType
    /// and BusInformation.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BTM", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class BTM {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTVersion", Namespace="x-schema:DTMInformationSchema.xml")]
        public FDTVersion FDTVersion;
        
        [System.Xml.Serialization.XmlElementAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public VersionInformation VersionInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("BtmBlockType", Namespace="x-schema:BtmDataTypesSchema.xml")]
        public BtmBlockType BtmBlockType;
        
        [System.Xml.Serialization.XmlElementAttribute("UUID")]
        public UUID UUID;
        
        [System.Xml.Serialization.XmlElementAttribute("ProgId")]
        public ProgId ProgId;
    }

    /// <summary>
    /// Channels of a DTM; each ChannelNode may hold DTM, BTM and structuring nodes in turn, which
    /// is how one device is nested below another.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DTMSubNodes", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class DTMSubNodes {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelNode")]
        public ChannelNode[] ChannelNode;
    }

    /// <summary>
    /// Tree node for a DTM instance, with identifier and label attributes, the DTM type element,
    /// its Dataset and an optional DTMSubNodes through which the tree continues.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DTMNode", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class DTMNode {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("identifier", DataType="string")]
        public string Identifier;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlElementAttribute("DTM")]
        public DTM DTM;
        
        [System.Xml.Serialization.XmlElementAttribute("Dataset")]
        public Dataset Dataset;
        
        [System.Xml.Serialization.XmlElementAttribute("DTMSubNodes")]
        public DTMSubNodes DTMSubNodes;
    }

    /// <summary>
    /// Node for a BTM, with a BTM type element and a Dataset but no sub-node field, so a branch
    /// ends here.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BTMNode", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class BTMNode {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("identifier", DataType="string")]
        public string Identifier;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlElementAttribute("BTM")]
        public BTM BTM;
        
        [System.Xml.Serialization.XmlElementAttribute("Dataset")]
        public Dataset Dataset;
    }

    /// <summary>
    /// Where the exported data came from, given as identifier, label and project name strings.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Source", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class Source {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("identifier", DataType="string")]
        public string Identifier;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("projectName", DataType="string")]
        public string ProjectName;
    }

    /// <summary>
    /// Header of an export; date and time are kept as free strings, so no date format is parsed or
    /// enforced, and Source is optional.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Description", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class Description {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="string")]
        public string Date;
        
        [System.Xml.Serialization.XmlAttributeAttribute("time", DataType="string")]
        public string Time;
        
        [System.Xml.Serialization.XmlAttributeAttribute("comment", DataType="string")]
        public string Comment;
        
        [System.Xml.Serialization.XmlElementAttribute("Source")]
        public Source Source;
    }

    /// <summary>
    /// Root of an import or export document; unlike the sub-node classes it holds single top nodes
    /// rather than arrays, so at most one node of each kind starts the tree, and a null field omits
    /// that element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTTopologyImportExportSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public Description Description;
        
        [System.Xml.Serialization.XmlElementAttribute("DTMNode")]
        public DTMNode DTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("BTMNode")]
        public BTMNode BTMNode;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuringNode")]
        public StructuringNode StructuringNode;
    }
}
