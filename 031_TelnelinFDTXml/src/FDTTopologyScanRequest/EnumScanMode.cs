/*
 * Maps the two scan modes to XML text; AllAddresses, value 0, is the default.
 */
namespace Telnelin.FDT.Xml.FDTTopologyScanRequest
{
    public enum EnumScanMode
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("allAddresses")]
        AllAddresses,
        
        [System.Xml.Serialization.XmlEnumAttribute("openGUI")]
        OpenGUI,
    }
}
