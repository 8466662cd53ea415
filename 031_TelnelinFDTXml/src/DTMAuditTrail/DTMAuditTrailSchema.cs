/*
 * Maps an audit-trail XML document onto plain classes for XmlSerializer. The FDT root holds a flat
 * list of AuditTrailEvent elements. Each event can hold a function child, a variable child or a
 * device-status child. A variable event records the state before and after a change as a
 * ChangedFrom and a ChangedTo element, and each of these wraps an AuditTrailVariable. Root element
 * names use the audit-trail schema namespace. Every attribute, and the Unit, Ranges and
 * StatusInformation elements, are qualified with the FDT data-types namespace and reuse types from
 * it.
 */
namespace Telnelin.FDT.Xml.DTMAuditTrail {
    using System.Xml.Serialization;


    /// <summary>
    /// Snapshot of one variable inside an audit entry. In this file it appears only as the child of
    /// ChangedFrom or ChangedTo.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AuditTrailVariable", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class AuditTrailVariable {
        
        /// <summary>
        /// Prefix/namespace pairs placed here are written as xmlns declarations on this element
        /// when serializing, and are collected from the element when reading. The same field recurs
        /// on every class below.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Serialized as xs:ID. The attribute is qualified with the data-types namespace rather
        /// than the audit-trail namespace, as are all attributes in this file.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("display", DataType="string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Display;
        
        /// <summary>
        /// A value-type enum field, so it is always written out. On reading, attribute text that
        /// names no EnumStatusFlag member makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.EnumStatusFlag StatusFlag;
        
        /// <summary>
        /// A null reference leaves the Unit element out of the output. The same holds for Ranges
        /// and StatusInformation below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Unit", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.Unit Unit;
        
        [System.Xml.Serialization.XmlElementAttribute("Ranges", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.Ranges Ranges;
        
        [System.Xml.Serialization.XmlElementAttribute("StatusInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.StatusInformation StatusInformation;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChangedFrom", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class ChangedFrom {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// Carries the pre-change state. ChangedTo below has the identical shape and carries the
        /// post-change state.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailVariable")]
        public AuditTrailVariable AuditTrailVariable;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChangedTo", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class ChangedTo {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailVariable")]
        public AuditTrailVariable AuditTrailVariable;
    }

    /// <summary>
    /// One changed variable, identified by name and descriptor, with its old and new states kept in
    /// separate ChangedFrom and ChangedTo children.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AuditTrailVariableEvent", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class AuditTrailVariableEvent {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Descriptor;
        
        [System.Xml.Serialization.XmlElementAttribute("ChangedFrom")]
        public ChangedFrom ChangedFrom;
        
        [System.Xml.Serialization.XmlElementAttribute("ChangedTo")]
        public ChangedTo ChangedTo;
    }

    /// <summary>
    /// Wrapper for a single audit entry. Its three child fields are independent, so nothing in the
    /// class limits how many of them are set at once.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AuditTrailEvent", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class AuditTrailEvent {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string Descriptor;
        
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailFunctionEvent")]
        public AuditTrailFunctionEvent AuditTrailFunctionEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailVariableEvent")]
        public AuditTrailVariableEvent AuditTrailVariableEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailDeviceStatusEvent")]
        public AuditTrailDeviceStatusEvent AuditTrailDeviceStatusEvent;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:DTMAuditTrailSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string NodeId;
        
        /// <summary>
        /// Events are stored as repeated AuditTrailEvent children directly under FDT, with no
        /// wrapper element. Array order follows document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AuditTrailEvent")]
        public AuditTrailEvent[] AuditTrailEvent;
    }
}
