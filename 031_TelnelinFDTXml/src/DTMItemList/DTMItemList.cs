/*
 * Maps the item-list XML vocabulary onto plain classes that XmlSerializer reads and writes through
 * their public fields. DtmItemInfo is the richest node: it nests ItemKind entries, a
 * UnitDescription, a RangeDescriptions list whose entries pair lower and upper bounds with raw
 * values, and a ValueDescription holding PossibleEnumerations. Every class here carries a
 * namespace-declaration field and a nodeId attribute qualified with the data-types namespace, so
 * element names belong to the item-list schema while shared attributes and leaf types belong to
 * the data-types schema. On write, elements come out in field declaration order, so reordering
 * fields changes the output.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.DTMItemList
{
    /// <summary>
    /// XmlRoot names the element only when an ItemKind is the top object being serialized; nested
    /// in DtmItemInfo, the name comes from that field's XmlElement, which matches here.
    /// </summary>
    [XmlRoot("ItemKind", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class ItemKind
	{
        /// <summary>
        /// On write, the prefixes held here are declared on this element; left null, this member
        /// adds no declarations.
        /// </summary>
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        /// <summary>
        /// Typed as xs:ID and qualified with the data-types namespace rather than the element's
        /// own, so an unqualified nodeId attribute in incoming XML will not bind to this field.
        /// </summary>
        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The field carries a 1 suffix because C# forbids a member with its enclosing type's name;
        /// the XML name comes from the attribute. This attribute is unqualified, unlike nodeId.
        /// Being an enum value type, it is written with its default even if never assigned, and
        /// attribute text that names no enum member makes deserialization throw
        /// InvalidOperationException.
        /// </summary>
        [XmlAttribute("itemKind")]
		public EnumItemKind ItemKind1;
	}

    [XmlRoot("Quality", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class Quality
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Both bit fields are unqualified enum attributes and value types, so each serialization
        /// writes them, even when unset.
        /// </summary>
        [XmlAttribute("qualityBits")]
		public EnumQualityBits QualityBits;

        [XmlAttribute("limitBits")]
		public EnumLimitBits LimitBits;
	}

    [XmlRoot("TimeStamp", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class TimeStamp
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Kept as raw text: nothing here parses or checks it as a time, so the caller must format
        /// and interpret it.
        /// </summary>
        [XmlAttribute("time", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Time;
	}

    [XmlRoot("ItemErrorDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class ItemErrorDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The 1 suffix avoids a member sharing the class name; the unqualified XML attribute keeps
        /// the plain name.
        /// </summary>
        [XmlAttribute("itemErrorDescription")]
		public EnumItemErrorDescription ItemErrorDescription1;

        [XmlAttribute("descriptor", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Descriptor;
	}

    [XmlRoot("ItemError", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class ItemError
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Both children are optional references: each is written only when non-null and stays null
        /// on read when its element is absent.
        /// </summary>
        [XmlElement("ItemErrorDescription")]
		public ItemErrorDescription ItemErrorDescription;

        [XmlElement("CommunicationError", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.CommunicationError CommunicationError;
	}

    [XmlRoot("PossibleEnumerations", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class PossibleEnumerations
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// The serializer does not force a choice between the plain and bit enumerator lists; any
        /// non-null one is written.
        /// </summary>
        [XmlElement("EnumeratorEntries", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.EnumeratorEntries EnumeratorEntries;

        [XmlElement("BitEnumeratorEntries", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.BitEnumeratorEntries BitEnumeratorEntries;
	}

    [XmlRoot("ItemReference", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class ItemReference
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Typed as string rather than IDREF, so the serializer treats it as plain text.
        /// </summary>
        [XmlAttribute("idref", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Idref;
	}

    /// <summary>
    /// Same shape as UpperRangeDescription: the bound is given by an item reference or by string,
    /// number or time data. The serializer enforces no choice between them, so every non-null field
    /// is written.
    /// </summary>
    [XmlRoot("LowerRangeDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class LowerRangeDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("ItemReference")]
		public ItemReference ItemReference;

        [XmlElement("StringData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.StringData StringData;

        [XmlElement("NumberData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.NumberData NumberData;

        [XmlElement("TimeData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.TimeData TimeData;
	}

    /// <summary>
    /// Field for field identical to LowerRangeDescription; only the element names differ.
    /// </summary>
    [XmlRoot("UpperRangeDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class UpperRangeDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("ItemReference")]
		public ItemReference ItemReference;

        [XmlElement("StringData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.StringData StringData;

        [XmlElement("NumberData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.NumberData NumberData;

        [XmlElement("TimeData", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.TimeData TimeData;
	}

    [XmlRoot("RangeDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class RangeDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// Described bounds and raw values are independent optional children; each is written only
        /// when set.
        /// </summary>
        [XmlElement("LowerRangeDescription")]
		public LowerRangeDescription LowerRangeDescription;

        [XmlElement("UpperRangeDescription")]
		public UpperRangeDescription UpperRangeDescription;

        [XmlElement("LowerRawValue", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.LowerRawValue LowerRawValue;

        [XmlElement("UpperRawValue", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.UpperRawValue UpperRawValue;
	}

    [XmlRoot("RangeDescriptions", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class RangeDescriptions
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        /// <summary>
        /// XmlElement on an array writes one RangeDescription element per entry directly inside
        /// RangeDescriptions, with no wrapper element; a null array writes none.
        /// </summary>
        [XmlElement("RangeDescription")]
		public RangeDescription[] RangeDescription;
	}

    [XmlRoot("ValueDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class ValueDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("PossibleEnumerations")]
		public PossibleEnumerations PossibleEnumerations;
	}

    [XmlRoot("UnitDescription", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class UnitDescription
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlElement("ItemReference")]
		public ItemReference ItemReference;

        /// <summary>
        /// A unit is given either by reference to another item or by a single enumerator entry;
        /// both are optional and nothing stops both being set.
        /// </summary>
        [XmlElement("EnumeratorEntry", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.EnumeratorEntry EnumeratorEntry;
	}

    [XmlRoot("DtmItemInfo", Namespace = "x-schema:DTMItemListSchema.xml")]
	public class DtmItemInfo
	{
        [XmlNamespaceDeclarations]
		public XmlSerializerNamespaces xmlns;

        [XmlAttribute("nodeId", DataType = "ID", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string NodeId;

        [XmlAttribute("id", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Id;

        [XmlAttribute("name", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Name;

        /// <summary>
        /// Enum value type from the data-types namespace, written even when unassigned.
        /// </summary>
        [XmlAttribute("dataType", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.EnumDataType DataType;

        [XmlAttribute("itemType")]
		public EnumItemType ItemType;

        [XmlAttribute("descriptor", DataType = "string", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public string Descriptor;

        /// <summary>
        /// moduleName and label carry no namespace while the other attributes are in the data-types
        /// namespace; moving one across changes which attribute names a reader accepts.
        /// </summary>
        [XmlAttribute("moduleName", DataType = "string")]
		public string ModuleName;

        /// <summary>
        /// Plain int, so 0 is written when unset and a missing attribute reads back as 0, the same
        /// as an explicit 0.
        /// </summary>
        [XmlAttribute("readAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public int ReadAccess;

        [XmlAttribute("writeAccess", DataType = "int", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public int WriteAccess;

        [XmlAttribute("label", DataType = "string")]
		public string Label;

        /// <summary>
        /// Repeated inline with no wrapper element; a null array writes no SemanticInformation
        /// elements.
        /// </summary>
        [XmlElement("SemanticInformation", Namespace = "x-schema:FDTDataTypesSchema.xml")]
		public FDTDataTypes.SemanticInformation[] SemanticInformation;

        /// <summary>
        /// This field may share its type's name because the enclosing type is DtmItemInfo; each
        /// entry becomes one inline ItemKind element.
        /// </summary>
        [XmlElement("ItemKind")]
		public ItemKind[] ItemKind;

        [XmlElement("UnitDescription")]
		public UnitDescription UnitDescription;

        [XmlElement("RangeDescriptions")]
		public RangeDescriptions RangeDescriptions;

        [XmlElement("ValueDescription")]
		public ValueDescription ValueDescription;
	}
}
