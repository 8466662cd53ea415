/*
 * Maps comparison outcomes to XML text; Equal, value 0, is the default, so an unset flag reports
 * "equal".
 */
namespace Telnelin.FDT.Xml.DTMOnlineCompare
{
    public enum EnumStatusFlag
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("equal")]
        Equal,
        
        [System.Xml.Serialization.XmlEnumAttribute("notEqual")]
        NotEqual,
        
        [System.Xml.Serialization.XmlEnumAttribute("noComparableData")]
        NoComparableData,
    }
}
