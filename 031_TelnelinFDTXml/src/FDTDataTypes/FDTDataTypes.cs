/*
 * Declares the shared FDT data types as plain classes that XmlSerializer maps to elements in the
 * data-types namespace. The classes have no methods and only nest one another. A DtmVariables tree
 * holds DtmVariable entries, each with Value, Unit, Ranges and StatusInformation. Value wraps a
 * Variant whose children carry the data as string, number, time, enumerator, bit, binary or
 * structured forms. Value-type attributes have no Specified companions, so they are written even
 * when zero, while null reference fields are left out. Alternative children are all plain fields,
 * so nothing here stops several of them from being set at once.
 */
namespace Telnelin.FDT.Xml.FDTDataTypes {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute("NumberData", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class NumberData {
        
        /// <summary>
        /// When deserializing, this field receives the namespace declarations found on the element.
        /// When set before serializing, its prefixes are declared on this element. Every class
        /// below has the same field with the same role.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// The attribute is typed as xs:ID, which XML Schema defines as a name-like value unique
        /// within its document. Nearly every class below repeats this attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// This double has no Specified companion, so an unset NumberData still writes number="0".
        /// A value of 2.5 is written as "2.5" in invariant format, whatever the current culture.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("number", DataType="double")]
        public double Number;
    }

    [System.Xml.Serialization.XmlRootAttribute("StringData", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StringData {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The value stays as text with no conversion, so a null String simply leaves the attribute
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("string", DataType="string")]
        public string String;
    }

    [System.Xml.Serialization.XmlRootAttribute("TimeData", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class TimeData {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Time is kept as a plain string, so the serializer neither parses nor checks any date
        /// format. Whatever text is set is written unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("time", DataType="string")]
        public string Time;
    }

    [System.Xml.Serialization.XmlRootAttribute("BinaryVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BinaryVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// hexBinary converts the bytes to hex text and back, so {0x0A, 0xFF} is written as
        /// binData="0AFF". A null array leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("binData", DataType="hexBinary")]
        public byte[] BinData;
    }

    [System.Xml.Serialization.XmlRootAttribute("EnumeratorEntry", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class EnumeratorEntry {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// This uint has no Specified companion, so index="0" is written when it is not set. Text
        /// outside 0 to 4294967295 makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("index", DataType="unsignedInt")]
        public uint Index;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
    }

    [System.Xml.Serialization.XmlRootAttribute("Variable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Variable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Variable holds a single entry, unlike EnumeratorEntries, BitEnumeratorEntries and
        /// BitVariable, which hold arrays.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry")]
        public EnumeratorEntry EnumeratorEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("EnumeratorEntries", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class EnumeratorEntries {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Each array item becomes a sibling EnumeratorEntry element directly under this element,
        /// with no extra wrapper. When reading, these siblings are collected into the array in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry")]
        public EnumeratorEntry[] EnumeratorEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("BitEnumeratorEntries", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BitEnumeratorEntries {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry")]
        public EnumeratorEntry[] EnumeratorEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("EnumeratorVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class EnumeratorVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// EnumeratorVariable pairs a Variable holding one entry with an EnumeratorEntries list.
        /// Either one may be null, and a null one is then left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Variable")]
        public Variable Variable;
        
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntries")]
        public EnumeratorEntries EnumeratorEntries;
    }

    [System.Xml.Serialization.XmlRootAttribute("BitVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BitVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// BitVariable has the same shape as EnumeratorEntries, with a list of entries rather than
        /// a single one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry")]
        public EnumeratorEntry[] EnumeratorEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("BitEnumeratorVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BitEnumeratorVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// BitEnumeratorVariable mirrors EnumeratorVariable, but both of its children hold entry
        /// lists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BitVariable")]
        public BitVariable BitVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("BitEnumeratorEntries")]
        public BitEnumeratorEntries BitEnumeratorEntries;
    }

    [System.Xml.Serialization.XmlRootAttribute("Unit", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Unit {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The access values are plain ints that are written even when 0. The same pair appears on
        /// Ranges, Value and StatusInformation.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorVariable")]
        public EnumeratorVariable EnumeratorVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReference")]
        public ChannelReference ChannelReference;
    }

    [System.Xml.Serialization.XmlRootAttribute("LowerRange", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class LowerRange {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// LowerRange and UpperRange have the same four optional children. The serializer writes
        /// each non-null one, so setting more than one writes them all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NumberData")]
        public NumberData NumberData;
        
        [System.Xml.Serialization.XmlElementAttribute("StringData")]
        public StringData StringData;
        
        [System.Xml.Serialization.XmlElementAttribute("TimeData")]
        public TimeData TimeData;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReference")]
        public ChannelReference ChannelReference;
    }

    [System.Xml.Serialization.XmlRootAttribute("UpperRange", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class UpperRange {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("NumberData")]
        public NumberData NumberData;
        
        [System.Xml.Serialization.XmlElementAttribute("StringData")]
        public StringData StringData;
        
        [System.Xml.Serialization.XmlElementAttribute("TimeData")]
        public TimeData TimeData;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReference")]
        public ChannelReference ChannelReference;
    }

    [System.Xml.Serialization.XmlRootAttribute("Range", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Range {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Range nests both bounds, an optional Unit and the raw bounds. Nothing here compares
        /// LowerRange with UpperRange.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LowerRange")]
        public LowerRange LowerRange;
        
        [System.Xml.Serialization.XmlElementAttribute("UpperRange")]
        public UpperRange UpperRange;
        
        [System.Xml.Serialization.XmlElementAttribute("Unit")]
        public Unit Unit;
        
        [System.Xml.Serialization.XmlElementAttribute("LowerRawValue")]
        public LowerRawValue LowerRawValue;
        
        [System.Xml.Serialization.XmlElementAttribute("UpperRawValue")]
        public UpperRawValue UpperRawValue;
    }

    [System.Xml.Serialization.XmlRootAttribute("Ranges", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Ranges {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Each Range is written as a sibling element under Ranges, and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Range")]
        public Range[] Range;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChannelReference", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ChannelReference {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Idref is a plain string, not an IDREF type, so it is written exactly as given with no
        /// link to any nodeId.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("idref", DataType="string")]
        public string Idref;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelInformation")]
        public ChannelInformation ChannelInformation;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChannelReferences", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ChannelReferences {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// ChannelReferences is the list form of ChannelReference, written as repeated sibling
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChannelReference")]
        public ChannelReference[] ChannelReference;
    }

    [System.Xml.Serialization.XmlRootAttribute("StaticValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StaticValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The field is named StaticValue1 because C# forbids a member with the same name as its
        /// enclosing class. The XML attribute is still staticValue. Being a double, it writes
        /// staticValue="0" when not set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("staticValue", DataType="double")]
        public double StaticValue1;
    }

    [System.Xml.Serialization.XmlRootAttribute("Alarm", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Alarm {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// This enum attribute has no Specified companion, so it is written even at the enum's
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("alarmType")]
        public EnumAlarmType AlarmType;
        
        /// <summary>
        /// Each child element of Alarm is optional, and only the non-null ones appear in the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Unit")]
        public Unit Unit;
        
        [System.Xml.Serialization.XmlElementAttribute("StaticValue")]
        public StaticValue StaticValue;
        
        [System.Xml.Serialization.XmlElementAttribute("NumberData")]
        public NumberData NumberData;
        
        [System.Xml.Serialization.XmlElementAttribute("AlarmEnumerationEntries")]
        public AlarmEnumerationEntries AlarmEnumerationEntries;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelReferences")]
        public ChannelReferences ChannelReferences;
    }

    [System.Xml.Serialization.XmlRootAttribute("Alarms", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Alarms {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Alarm entries are written as repeated sibling elements with no wrapper beyond Alarms
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Alarm")]
        public Alarm[] Alarm;
    }

    [System.Xml.Serialization.XmlRootAttribute("Display", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Display {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Display carries its text in a single string attribute, which is omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("string", DataType="string")]
        public string String;
    }

    [System.Xml.Serialization.XmlRootAttribute("DtmVariableReference", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmVariableReference {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Reference is written exactly as given, with no check against any nodeId.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("reference", DataType="string")]
        public string Reference;
    }

    [System.Xml.Serialization.XmlRootAttribute("StructuredElement", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StructuredElement {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// This uint is written even when unset, as bitLength="0". A value of 16 is written as
        /// bitLength="16".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("bitLength", DataType="unsignedInt")]
        public uint BitLength;
        
        /// <summary>
        /// Each structured element can carry Display text and a DtmVariableReference together. Both
        /// are optional.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Display")]
        public Display Display;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmVariableReference")]
        public DtmVariableReference DtmVariableReference;
    }

    [System.Xml.Serialization.XmlRootAttribute("StructuredElements", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StructuredElements {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// StructuredElements writes its entries as repeated StructuredElement siblings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StructuredElement")]
        public StructuredElement[] StructuredElement;
    }

    [System.Xml.Serialization.XmlRootAttribute("StructuredVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StructuredVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dataTypeDescriptor", DataType="string")]
        public string DataTypeDescriptor;
        
        /// <summary>
        /// StructuredVariable can carry the raw bytes as a BinaryVariable next to the element
        /// descriptions in StructuredElements. Both are optional.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BinaryVariable")]
        public BinaryVariable BinaryVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuredElements")]
        public StructuredElements StructuredElements;
    }

    [System.Xml.Serialization.XmlRootAttribute("Variant", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Variant {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// DataType and the payload children below are set independently, so which child is
        /// non-null is not derived from DataType.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("dataType")]
        public EnumDataType DataType;
        
        /// <summary>
        /// This uint is written even when 0, because it has no Specified companion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("byteLength", DataType="unsignedInt")]
        public uint ByteLength;
        
        [System.Xml.Serialization.XmlAttributeAttribute("displayFormat", DataType="string")]
        public string DisplayFormat;
        
        /// <summary>
        /// Variant has seven payload fields, and the serializer writes every one that is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StringData")]
        public StringData StringData;
        
        [System.Xml.Serialization.XmlElementAttribute("NumberData")]
        public NumberData NumberData;
        
        [System.Xml.Serialization.XmlElementAttribute("TimeData")]
        public TimeData TimeData;
        
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorVariable")]
        public EnumeratorVariable EnumeratorVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("BitEnumeratorVariable")]
        public BitEnumeratorVariable BitEnumeratorVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("BinaryVariable")]
        public BinaryVariable BinaryVariable;
        
        [System.Xml.Serialization.XmlElementAttribute("StructuredVariable")]
        public StructuredVariable StructuredVariable;
    }

    [System.Xml.Serialization.XmlRootAttribute("SubstituteValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class SubstituteValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// SubstituteValue combines a SubstituteType element with a Variant. Either may be null and
        /// is then omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SubstituteType")]
        public SubstituteType SubstituteType;
        
        [System.Xml.Serialization.XmlElementAttribute("Variant")]
        public Variant Variant;
    }

    [System.Xml.Serialization.XmlRootAttribute("Value", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Value {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        
        /// <summary>
        /// Value pairs Display text with a Variant that holds the typed payload.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Display")]
        public Display Display;
        
        [System.Xml.Serialization.XmlElementAttribute("Variant")]
        public Variant Variant;
    }

    [System.Xml.Serialization.XmlRootAttribute("StatusInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class StatusInformation {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        
        /// <summary>
        /// StatusInformation holds a list of EnumeratorEntry elements written as repeated siblings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EnumeratorEntry")]
        public EnumeratorEntry[] EnumeratorEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("DtmVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmVariable {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
        
        /// <summary>
        /// This enum is written even at its default value, since it has no Specified companion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("statusFlag")]
        public EnumStatusFlag StatusFlag;
        
        /// <summary>
        /// SemanticInformation items are written as repeated sibling elements, and a null array
        /// writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SemanticInformation")]
        public SemanticInformation[] SemanticInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public Value Value;
        
        [System.Xml.Serialization.XmlElementAttribute("Unit")]
        public Unit Unit;
        
        [System.Xml.Serialization.XmlElementAttribute("Ranges")]
        public Ranges Ranges;
        
        [System.Xml.Serialization.XmlElementAttribute("StatusInformation")]
        public StatusInformation StatusInformation;
    }

    [System.Xml.Serialization.XmlRootAttribute("DtmVariables", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmVariables {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string")]
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
        
        [System.Xml.Serialization.XmlElementAttribute("SemanticInformation")]
        public SemanticInformation[] SemanticInformation;
        
        /// <summary>
        /// The field is named DtmVariables1 because a member cannot share its class's name, but the
        /// element is still DtmVariables. Groups can therefore nest to any depth, each level
        /// holding its own DtmVariable list. Example: a group with one subgroup holding two
        /// variables serializes as DtmVariables, then DtmVariables, then two DtmVariable elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DtmVariables")]
        public DtmVariables[] DtmVariables1;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmVariable")]
        public DtmVariable[] DtmVariable;
    }

    [System.Xml.Serialization.XmlRootAttribute("CommunicationData", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class CommunicationData {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// hexBinary writes the bytes as hex text, so {0x01, 0x02, 0x03} becomes
        /// byteArray="010203". A null array omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("byteArray", DataType="hexBinary")]
        public byte[] ByteArray;
    }

    /// <summary>
    /// ScanIdentification embeds this class, pinned to this namespace, as its CommunicationError
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("CommunicationError", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class CommunicationError {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The field is named CommunicationError1 because it cannot share the name of its class,
        /// while the attribute stays communicationError. As an enum, it is written even at its
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("communicationError")]
        public EnumCommunicationError CommunicationError1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("tag", DataType="string")]
        public string Tag;
        
        /// <summary>
        /// hexBinary converts the bytes to hex text, so {0x80, 0x01} is written as
        /// errorCode="8001". A null array omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("errorCode", DataType="hexBinary")]
        public byte[] ErrorCode;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
    }
}
