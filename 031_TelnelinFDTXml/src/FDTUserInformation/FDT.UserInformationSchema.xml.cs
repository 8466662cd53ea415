/*
 * Carries information about the logged-in user as FDT XML. An FDT root in the
 * FDTUserInformationSchema namespace wraps one FDTUserInformation element. Its attributes give the
 * project, the user name and user level, the OEM service and administrator values, the login time
 * and location and a session description.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTUserInformation {
    
    
    [System.Xml.Serialization.XmlRootAttribute("FDTUserInformation", Namespace="x-schema:FDTUserInformationSchema.xml")]
    public class FDTUserInformation {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("projectName", DataType="string")]
        public string ProjectName;
        
        [System.Xml.Serialization.XmlAttributeAttribute("userName", DataType="string")]
        public string UserName;
        
        /// <summary>
        /// Enum attribute with no Specified flag, so it is always written, using the XML name of
        /// the field's current value, even when it was never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("userLevel")]
        public EnumUserLevel UserLevel;
        
        /// <summary>
        /// OemService and Administrator are plain ints rather than booleans; any 32-bit value is
        /// read and written unchanged, and both are written as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("oemService", DataType="int")]
        public int OemService;
        
        [System.Xml.Serialization.XmlAttributeAttribute("administrator", DataType="int")]
        public int Administrator;
        
        /// <summary>
        /// Login time is free text; no date or time format is parsed.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("loginTime", DataType="string")]
        public string LoginTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute("loginLocation", DataType="string")]
        public string LoginLocation;
        
        [System.Xml.Serialization.XmlAttributeAttribute("sessionDescription", DataType="string")]
        public string SessionDescription;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTUserInformationSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTUserInformation")]
        public FDTUserInformation FDTUserInformation;
    }
}
