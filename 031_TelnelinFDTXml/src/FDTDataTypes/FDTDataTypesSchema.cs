/*
 * Maps FDT data-type XML elements onto plain classes for XmlSerializer. Each class binds one
 * element in the data-types schema namespace, with attributes as scalar fields and child elements
 * as object or array fields. DtmDeviceType is the hub: it aggregates version, language,
 * bus-category, document, graphic, classification, data-set and variant information. It also adds
 * two lookups that walk the deserialized tree: GetBusCategory scans BusCategories for a matching
 * identifier, and the GetDocument overloads scan DtmDocuments by classification, language and
 * label. Both lookups return the first match in document order, or null, and leave the object
 * graph unchanged.
 */
namespace Telnelin.FDT.Xml.FDTDataTypes {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Globalization;
    using System.Security.Permissions;


    /// <summary>
    /// Description of one device type. The lookup methods below read only the BusCategories and
    /// DtmDocuments children, so these must be populated, by deserialization or by hand, before
    /// they are called.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DtmDeviceType", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmDeviceType {
        /// <summary>
        /// Namespace prefixes collected from, or written onto, this element. The same field appears
        /// on every class in this file.
        /// </summary>
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        /// <summary>
        /// Typed as xs:ID. Unlike the audit-trail classes, the attributes in this file name no
        /// namespace, so XmlSerializer writes them unqualified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Read as xs:int. A missing attribute leaves the default 0. Because this is a value type
        /// with no matching Specified member in the class, it is always written back, even when it
        /// was absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        
        /// <summary>
        /// Parsed as xs:unsignedInt, so negative text, or text above 4294967295, makes
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("manufacturerId", DataType="unsignedInt")]
        public uint ManufacturerId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeId", DataType="unsignedInt")]
        public uint DeviceTypeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("subDeviceType", DataType="string")]
        public string SubDeviceType;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeInformation", DataType="string")]
        public string DeviceTypeInformation;
        
        /// <summary>
        /// The xs:anyURI value is carried as a plain string. The serializer does not resolve or
        /// open the path.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeInformationPath", DataType="anyURI")]
        public string DeviceTypeInformationPath;

        /// <summary>
        /// A single classification held as an attribute. It is separate from the ClassificationIds
        /// element below, which can list several.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("classificationId")]
        public EnumClassificationId ClassificationId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dtmDevTypeID", DataType="string")]
        public string DtmDevTypeID;

        [System.Xml.Serialization.XmlAttributeAttribute("dtmDevTypeIDVersion", DataType="unsignedInt")]
        public uint DtmDevTypeIDVersion;

        [System.Xml.Serialization.XmlElementAttribute("VersionInformation")]
        public VersionInformation VersionInformation;
        
        [System.Xml.Serialization.XmlElementAttribute("SupportedLanguages")]
        public SupportedLanguages SupportedLanguages;
        
        [System.Xml.Serialization.XmlElementAttribute("BusCategories")]
        public BusCategories BusCategories;
        
        /// <summary>
        /// Each DeviceIcon is a direct repeated child with no wrapper element. DeviceBitmap below
        /// is mapped the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeviceIcon")]
        public DeviceIcon[] DeviceIcon;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmDocuments")]
        public DtmDocuments DtmDocuments;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceBitmap")]
        public DeviceBitmap[] DeviceBitmap;
        
        [System.Xml.Serialization.XmlElementAttribute("ClassificationIds")]
        public ClassificationIds ClassificationIds;
        
        [System.Xml.Serialization.XmlElementAttribute("DataSetFormats")]
        public DataSetFormats DataSetFormats;
        
        /// <summary>
        /// Both a DeviceTypeVariants wrapper list and a lone DeviceTypeVariant element are mapped,
        /// so whichever form the XML uses is kept, each in its own field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DeviceTypeVariants")]
        public DeviceTypeVariants DeviceTypeVariants;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceTypeVariant")]
        public DeviceTypeVariant DeviceTypeVariant;

        /// <summary>
        /// Returns the bus category information for the specified bus category uuid.
        /// </summary>
        /// <param name="uuid">The bus category uuid as string (e.g. "{E37C19DE-43B6-4cc4-8CE9-467044003041}").</param>
        public BusCategory GetBusCategory(String uuid)
        {
            // Both the container and its array are checked because either can be absent from the
            // XML. A null at either level gives null instead of an exception.
            if (this.BusCategories != null && this.BusCategories.BusCategory != null)
            {
                foreach (BusCategory cat in this.BusCategories.BusCategory)
                {
                    // Plain ordinal, case-sensitive string equality: an identifier written in
                    // lowercase does not match one stored in uppercase, and the braces must match
                    // too. The first matching category in document order wins, and later
                    // duplicates are never reached.
                    if (cat.BusCategory1 == uuid)
                    {
                        return cat;
                    }
                }
            }
            // Reached when the container is missing, the array is missing, or no category
            // identifier matches.
            return null;
        }

        /// <summary>
        /// Retrieves information about a specific type dtm document.
        /// </summary>
        /// <param name="classification">Defines the classification of the required type dtm document.</param>
        /// <param name="culture">Defines the language (culture) for the required document; null returns the first document of the defined type.</param>
        public DtmDocument GetDocument(EnumDocumentClassification classification, CultureInfo culture)
        {
            // Passing null as the label makes the label filter accept every document. The result
            // is the first document with the given classification and language.
            return GetDocument(classification, null, culture);
        }

        public DtmDocument GetDocument(EnumDocumentClassification classification, String label, CultureInfo culture)
        {
            try
            {
                // No null check here. If DtmDocuments or its DtmDocument array is null, the
                // NullReferenceException is caught below and null is returned.
                foreach (DtmDocument document in this.DtmDocuments.DtmDocument)
                {
                    if (document.DocumentClassification == classification)
                    {
                        // A null culture accepts any language. Otherwise the int LCID is compared
                        // with the unsigned documentLanguageId, and both are widened to long. For
                        // example, German (Germany) has LCID 1031 and matches a document whose
                        // documentLanguageId is 1031.
                        if (culture == null || culture.LCID == document.DocumentLanguageId)
                        {
                            // A null or empty label accepts every document. A non-empty label
                            // needs an exact, case-sensitive match, so a document with no label
                            // attribute never matches it.
                            if (String.IsNullOrEmpty(label) || (!String.IsNullOrEmpty(document.Label) && document.Label.Equals(label)))
                            {
                                // Returns on the first document that passes all three filters, so
                                // document order decides between several candidates.
                                return document;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            // Null covers three cases: no match, a missing DtmDocuments tree, or any exception
            // thrown during the scan.
            return null;
        }
    }

    /// <summary>
    /// Semantic identification of an item: a domain, an identifier within it, and an address. All
    /// three are kept as plain strings with no parsing.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("SemanticInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class SemanticInformation {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("applicationDomain", DataType="string")]
        public string ApplicationDomain;
        
        [System.Xml.Serialization.XmlAttributeAttribute("semanticId", DataType="string")]
        public string SemanticId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("address", DataType="string")]
        public string Address;
    }

    /// <summary>
    /// Lower raw value as xs:double. UpperRawValue below has the same shape, and nothing here
    /// checks that the lower number is below the upper one.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("LowerRawValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class LowerRawValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("number", DataType="double")]
        public double Number;
    }

    [System.Xml.Serialization.XmlRootAttribute("UpperRawValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class UpperRawValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("number", DataType="double")]
        public double Number;
    }

    /// <summary>
    /// The data set in use, identified by its dataSetID string.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Current", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Current {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dataSetID", DataType="string")]
        public string DataSetID;
        
        [System.Xml.Serialization.XmlAttributeAttribute("description", DataType="string")]
        public string Description;
    }

    /// <summary>
    /// A data set the device can handle, together with an enumerated level of support.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Supported", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Supported {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("dataSetID", DataType="string")]
        public string DataSetID;
        
        [System.Xml.Serialization.XmlAttributeAttribute("levelOfSupport")]
        public EnumLevelOfSupport LevelOfSupport;
        
        [System.Xml.Serialization.XmlAttributeAttribute("description", DataType="string")]
        public string Description;
    }

    /// <summary>
    /// A single Current field and a repeated, unwrapped list of Supported elements.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DataSetFormats", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DataSetFormats {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        [System.Xml.Serialization.XmlElementAttribute("Current")]
        public Current Current;
        
        [System.Xml.Serialization.XmlElementAttribute("Supported")]
        public Supported[] Supported;
    }

    [System.Xml.Serialization.XmlRootAttribute("ClassificationId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ClassificationId {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Named ClassificationId1 because C# forbids a member named after its enclosing type; the
        /// XML attribute is still classificationId. The same rule explains the trailing 1 on
        /// BoolValue1, DeviceTypeVariant1, BusRedundancy1, ChannelMode1, SubstituteType1,
        /// LanguageId1, PhysicalLayer1 and BusCategory1.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("classificationId")]
        public EnumClassificationId ClassificationId1;
    }

    [System.Xml.Serialization.XmlRootAttribute("ClassificationIds", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ClassificationIds {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("classificationDomainId")]
        public EnumClassificationDomainId ClassificationDomainId;
        
        /// <summary>
        /// Repeated ClassificationId children directly under this element, alongside the single
        /// domain attribute above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ClassificationId")]
        public ClassificationId[] ClassificationId;
    }

    [System.Xml.Serialization.XmlRootAttribute("BoolValue", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BoolValue {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Carried as xs:int, not xs:boolean, so the attribute must be numeric text. Text such as
        /// true fails to parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("boolValue", DataType="int")]
        public int BoolValue1;
    }

    [System.Xml.Serialization.XmlRootAttribute("Deadband", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class Deadband {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Deadband width as a double. No range is enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("number", DataType="double")]
        public double Number;
    }

    [System.Xml.Serialization.XmlRootAttribute("AlarmEnumerationEntry", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class AlarmEnumerationEntry {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Unsigned bit index, so negative text fails to parse. Nothing here checks that positions
        /// within one AlarmEnumerationEntries list are distinct.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("bitPosition", DataType="unsignedInt")]
        public uint BitPosition;
        
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string")]
        public string Name;
        
        /// <summary>
        /// Same integer encoding as BoolValue.BoolValue1, not a boolean.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("boolValue", DataType="int")]
        public int BoolValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
    }

    [System.Xml.Serialization.XmlRootAttribute("AlarmEnumerationEntries", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class AlarmEnumerationEntries {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        [System.Xml.Serialization.XmlElementAttribute("AlarmEnumerationEntry")]
        public AlarmEnumerationEntry[] AlarmEnumerationEntry;
    }

    [System.Xml.Serialization.XmlRootAttribute("DeviceTypeVariant", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DeviceTypeVariant {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeVariant", DataType="string")]
        public string DeviceTypeVariant1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceTypeVariantInfo", DataType="string")]
        public string DeviceTypeVariantInfo;
        
        [System.Xml.Serialization.XmlAttributeAttribute("orderCode", DataType="string")]
        public string OrderCode;
    }

    [System.Xml.Serialization.XmlRootAttribute("DeviceTypeVariants", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DeviceTypeVariants {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceTypeVariant")]
        public DeviceTypeVariant[] DeviceTypeVariant;
    }

    /// <summary>
    /// Unlike most classes here, BusRedundancy has no nodeId attribute. The redundancy setting is a
    /// single unsigned integer.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BusRedundancy", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BusRedundancy {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busRedundancy", DataType="unsignedInt")]
        public uint BusRedundancy1;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChannelMode", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ChannelMode {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("channelMode")]
        public EnumChannelMode ChannelMode1;
    }

    [System.Xml.Serialization.XmlRootAttribute("ChannelModes", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ChannelModes {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelMode")]
        public ChannelMode[] ChannelMode;
    }

    /// <summary>
    /// Per-channel bus categories and channel modes. It reuses the BusCategories type that
    /// DtmDeviceType.GetBusCategory searches, but that lookup is not offered on this class.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("ChannelInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class ChannelInformation {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("BusCategories")]
        public BusCategories BusCategories;
        
        [System.Xml.Serialization.XmlElementAttribute("ChannelModes")]
        public ChannelModes ChannelModes;
    }

    [System.Xml.Serialization.XmlRootAttribute("CommunicationTypeEntry", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class CommunicationTypeEntry {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// Enum attribute, always written because it is a value type. Unknown text on reading makes
        /// deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("communicationType")]
        public EnumCommunicationType CommunicationType ;
    }

    /// <summary>
    /// DeviceIcon and DeviceBitmap below have identical fields. Each pairs a graphic state with a
    /// path stored as a string.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DeviceIcon", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DeviceIcon {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceGraphicState")]
        public EnumDeviceGraphicState DeviceGraphicState;
        
        [System.Xml.Serialization.XmlAttributeAttribute("path", DataType="anyURI")]
        public string Path;
    }

    [System.Xml.Serialization.XmlRootAttribute("DeviceBitmap", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DeviceBitmap {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("deviceGraphicState")]
        public EnumDeviceGraphicState DeviceGraphicState;
        
        [System.Xml.Serialization.XmlAttributeAttribute("path", DataType="anyURI")]
        public string Path;
    }

    [System.Xml.Serialization.XmlRootAttribute("SubstituteType", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class SubstituteType {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("substituteType")]
        public EnumSubstituteType SubstituteType1;
    }

    [System.Xml.Serialization.XmlRootAttribute("LanguageId", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class LanguageId {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The language held as xs:unsignedInt.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("languageId", DataType="unsignedInt")]
        public uint LanguageId1;
    }

    [System.Xml.Serialization.XmlRootAttribute("SupportedLanguages", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class SupportedLanguages {
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("LanguageId")]
        public LanguageId[] LanguageId;
    }

    /// <summary>
    /// No nodeId. A physical layer is only an identifier string plus a display name.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("PhysicalLayer", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class PhysicalLayer {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("physicalLayer", DataType="string")]
        public string PhysicalLayer1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("physicalLayerName", DataType="string")]
        public string PhysicalLayerName;
    }

    /// <summary>
    /// BusCategory1 holds the identifier that GetBusCategory compares by exact string equality.
    /// Communication types and physical layers are repeated children with no wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("BusCategory", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BusCategory {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busCategory", DataType="string")]
        public string BusCategory1;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busCategoryName", DataType="string")]
        public string BusCategoryName;
        
        [System.Xml.Serialization.XmlElementAttribute("CommunicationTypeEntry")]
        public CommunicationTypeEntry[] CommunicationTypeEntry;
        
        [System.Xml.Serialization.XmlElementAttribute("PhysicalLayer")]
        public PhysicalLayer[] PhysicalLayer;
    }

    [System.Xml.Serialization.XmlRootAttribute("BusCategories", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class BusCategories {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("BusCategory")]
        public BusCategory[] BusCategory;
    }

    /// <summary>
    /// Document location given as a file path. DocumentUrl and DocumentExe below give the other two
    /// forms, and DtmDocument has one field for each.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DocumentFile", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DocumentFile {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        [System.Xml.Serialization.XmlAttributeAttribute("file", DataType="anyURI")]
        public string File;
    }

    [System.Xml.Serialization.XmlRootAttribute("DocumentUrl", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DocumentUrl {
        [XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("url", DataType="anyURI")]
        public string Url;
    }

    [System.Xml.Serialization.XmlRootAttribute("DocumentExe", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DocumentExe {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// The short XmlAttribute form, equivalent to the XmlAttributeAttribute spelling used
        /// elsewhere.
        /// </summary>
        [XmlAttribute("file", DataType="anyURI")]
        public string File;
        
        [XmlAttribute("parameters", DataType="string")]
        public string Parameters;
    }

    /// <summary>
    /// One document entry. GetDocument filters these by DocumentClassification, DocumentLanguageId
    /// and Label; Help is not consulted.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("DtmDocument", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmDocument {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("label", DataType="string")]
        public string Label;
        
        [System.Xml.Serialization.XmlAttributeAttribute("help", DataType="string")]
        public string Help;
        /// <summary>
        /// Compared with the classification argument in GetDocument using enum equality.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("documentClassification")]
        public EnumDocumentClassification DocumentClassification;
        /// <summary>
        /// Compared with CultureInfo.LCID in GetDocument. A missing attribute reads as 0 and then
        /// matches only a culture whose LCID is 0, or a null culture.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("documentLanguageId", DataType="unsignedInt")]
        public uint DocumentLanguageId;
        /// <summary>
        /// Any of the three location elements may be null. GetDocument returns the entry without
        /// checking which one is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DocumentFile")]
        public DocumentFile DocumentFile;
        [System.Xml.Serialization.XmlElementAttribute("DocumentUrl")]
        public DocumentUrl DocumentUrl;
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentExe")]
        public DocumentExe DocumentExe;
    }

    [System.Xml.Serialization.XmlRootAttribute("DtmDocuments", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class DtmDocuments {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        /// <summary>
        /// The array GetDocument iterates. It must be non-null for any document lookup to succeed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DtmDocument")]
        public DtmDocument[] DtmDocument;
    }

    /// <summary>
    /// Descriptive version data. Version and Date are plain strings, so no format or ordering is
    /// checked on read.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("VersionInformation", Namespace="x-schema:FDTDataTypesSchema.xml")]
    public class VersionInformation {
        
        [System.Xml.Serialization.XmlNamespaceDeclarations]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", DataType="ID")]
        public string NodeId;
        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", DataType="int")]
        public int ReadAccess;
        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", DataType="int")]
        public int WriteAccess;
        [System.Xml.Serialization.XmlAttributeAttribute("name", DataType="string")]
        public string Name;
        [System.Xml.Serialization.XmlAttributeAttribute("vendor", DataType="string")]
        public string Vendor;
        [System.Xml.Serialization.XmlAttributeAttribute("version", DataType="string")]
        public string Version;
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="string")]
        public string Date;
        [System.Xml.Serialization.XmlAttributeAttribute("descriptor", DataType="string")]
        public string Descriptor;
    }
}
