/*
 * Maps scan-identification results to and from XML through XmlSerializer. A ScanIdentifications
 * root holds a bus category, a result state and a flat list of ScanIdentification entries, and
 * each entry holds identity elements such as protocol, address and manufacturer. Child elements
 * take the scan-ident namespace of their parent, except CommunicationError, which is pinned to the
 * data-types namespace. ScanIdentification can copy itself through a constructor that rebuilds
 * each identity element with Duplicate. ScanIdentifications grows its array one entry at a time.
 */
namespace Telnelin.FDT.Xml.DTMScanIdent {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute("ScanIdentification", Namespace="x-schema:DTMScanIdentSchema.xml")]
    public class ScanIdentification {
        
        /// <summary>
        /// When reading, this field receives the namespace declarations found on the element. When
        /// set before writing, its prefixes are declared on the element. The copy constructor does
        /// not carry it over.
        /// </summary>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// This enum is a value type with no Specified companion, so the attribute is written even
        /// when left at the enum's default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("configuredState")]
        public EnumConfiguredState ConfiguredState;

        /// <summary>
        /// The explicit namespace puts this child in the data-types schema instead of the
        /// scan-ident namespace of its parent. The copy constructor leaves it null on the new
        /// instance.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CommunicationError", Namespace = "x-schema:FDTDataTypesSchema.xml")]
        public Telnelin.FDT.Xml.FDTDataTypes.CommunicationError CommunicationError;

        [System.Xml.Serialization.XmlElementAttribute("IdBusProtocol")]
        public IdBusProtocol IdBusProtocol;
        
        [System.Xml.Serialization.XmlElementAttribute("IdBusProtocolVersion")]
        public IdBusProtocolVersion IdBusProtocolVersion;
        
        [System.Xml.Serialization.XmlElementAttribute("IdAddress")]
        public IdAddress IdAddress;
        
        [System.Xml.Serialization.XmlElementAttribute("IdManufacturer")]
        public IdManufacturer IdManufacturer;
        
        [System.Xml.Serialization.XmlElementAttribute("IdTypeID")]
        public IdTypeID IdTypeID;
        
        [System.Xml.Serialization.XmlElementAttribute("IdSoftwareRevision")]
        public IdSoftwareRevision IdSoftwareRevision;
        
        [System.Xml.Serialization.XmlElementAttribute("IdHardwareRevision")]
        public IdHardwareRevision IdHardwareRevision;
        
        [System.Xml.Serialization.XmlElementAttribute("IdDeviceTag")]
        public IdDeviceTag IdDeviceTag;
        
        [System.Xml.Serialization.XmlElementAttribute("IdSerialNumber")]
        public IdSerialNumber IdSerialNumber;
        
        [System.Xml.Serialization.XmlElementAttribute("IdValues")]
        public IdValues IdValues;

        public ScanIdentification() { }

        /// <summary>
        /// Builds a copy that shares no Id object with src, because each identity element is
        /// recreated through Duplicate. A null src leaves every field at its default.
        /// </summary>
        public ScanIdentification(ScanIdentification src)
        {
            if (src != null)
            {
                this.ConfiguredState = src.ConfiguredState;
                // Duplicate returns null for a null source, so an absent element stays absent in
                // the copy and is not written when serialized.
                this.IdBusProtocol = Duplicate<IdBusProtocol>(src.IdBusProtocol);
                this.IdBusProtocolVersion = Duplicate<IdBusProtocolVersion>(src.IdBusProtocolVersion);
                this.IdAddress = Duplicate<IdAddress>(src.IdAddress);
                this.IdManufacturer = Duplicate<IdManufacturer>(src.IdManufacturer);
                this.IdTypeID = Duplicate<IdTypeID>(src.IdTypeID);
                this.IdSoftwareRevision = Duplicate<IdSoftwareRevision>(src.IdSoftwareRevision);
                this.IdHardwareRevision = Duplicate<IdHardwareRevision>(src.IdHardwareRevision);
                this.IdDeviceTag = Duplicate<IdDeviceTag>(src.IdDeviceTag);
                this.IdSerialNumber = Duplicate<IdSerialNumber>(src.IdSerialNumber);
                // The IdValues container is rebuilt here by hand because Duplicate copies only
                // string fields and would drop the IdValue array.
                if (src.IdValues != null)
                {
                    this.IdValues = new IdValues();
                    // An empty source array leaves IdValue null in the copy, not empty. With three
                    // source entries, a new array of length 3 receives three duplicates, and any
                    // null entry stays null.
                    if (src.IdValues.IdValue != null && src.IdValues.IdValue.Length > 0)
                    {
                        this.IdValues.IdValue = new IdValue[src.IdValues.IdValue.Length];
                        for (int i = 0; i < src.IdValues.IdValue.Length; ++i)
                        {
                            this.IdValues.IdValue[i] = Duplicate<IdValue>(src.IdValues.IdValue[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a fresh T and copies into it only the non-null string fields of src, public or
        /// not, static or instance. Every other field keeps whatever the parameterless constructor
        /// gives it, including enums, nested objects, arrays and xmlns. A null src returns
        /// default(T). The method reads no state of this instance.
        /// </summary>
        public T Duplicate<T>(T src) where T : new()
        {
            T result = default(T);
            if(src != null)
            {
                result = new T();
                foreach (System.Reflection.FieldInfo fi in typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                {
                    if (fi.FieldType == typeof(string))
                    {
                        string value = (string) fi.GetValue(src);
                        if(value != null)
                        {
                            fi.SetValue(result, value);
                        }
                    }
                }
            }
            return result;
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("ScanIdentifications", Namespace="x-schema:DTMScanIdentSchema.xml")]
    public class ScanIdentifications {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("busCategory", DataType="string",Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string BusCategory;

        [System.Xml.Serialization.XmlAttributeAttribute("resultState")]
        public EnumResultState ResultState;
        
        /// <summary>
        /// Each entry is written as a repeated ScanIdentification element with no wrapping element.
        /// A null array writes no entries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ScanIdentification")]
        public ScanIdentification[] ScanIdentification;

        /// <summary>
        /// Copies the current array into a list, adds the item and stores a new array, so each call
        /// costs time in proportion to the current length. Example: with two entries, the field
        /// ends up pointing to a new three-element array, and the old two-element array is left
        /// unchanged for anyone still holding it. A null argument is stored as a null entry.
        /// </summary>
        public void AddScanIdentification(ScanIdentification scanIdentification)
        {
            System.Collections.Generic.List<ScanIdentification> result;
            if(this.ScanIdentification != null && this.ScanIdentification.Length > 0)
            {
                result = new System.Collections.Generic.List<ScanIdentification>(this.ScanIdentification);
            }
            else
            {
                result = new System.Collections.Generic.List<ScanIdentification>();
            }
            result.Add(scanIdentification);
            this.ScanIdentification = result.ToArray();
        }
    }
    
    [System.Xml.Serialization.XmlRootAttribute("IdAddress", Namespace="x-schema:DTMScanIdentSchema.xml")]
    public class IdAddress {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// This attribute is qualified with the ident namespace, so it is written with a prefix
        /// bound to that namespace rather than as an unqualified attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("value", DataType="string",Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType="string",Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
    }
    
    [System.Xml.Serialization.XmlRootAttribute("IdBusProtocol", Namespace="x-schema:DTMScanIdentSchema.xml")]
    public class IdBusProtocol {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        /// <summary>
        /// Value and ProtocolSpecificName are the only string fields here, so they are the fields
        /// Duplicate carries into a copy.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("value", DataType="string",Namespace="x-schema:DTMIdentSchema.xml")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocolSpecificName", DataType="string",Namespace="x-schema:DTMIdentSchema.xml")]
        public string ProtocolSpecificName;
    }
}
