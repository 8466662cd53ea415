/*
 * Maps support levels to XML text, with GenericSupport, value 0, as the default; the name
 * blockspecificProfileSupport must match in exact case when read.
 */
namespace Telnelin.FDT.Xml.DTMIdent
{
    public enum EnumIdDTMSupportLevel
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("genericSupport")]
        GenericSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("profileSupport")]
        ProfileSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("blockspecificProfileSupport")]
        BlockspecificProfileSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("specificSupport")]
        SpecificSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("identSupport")]
        IdentSupport,
    }

}
