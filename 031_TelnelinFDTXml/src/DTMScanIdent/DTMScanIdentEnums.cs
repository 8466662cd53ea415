/*
 * Maps a scanned device's configuration state, and whether a scan result is provisional, final or
 * an error, to the text XmlSerializer reads and writes.
 */
namespace Telnelin.FDT.Xml.DTMScanIdent
{
    /// <summary>
    /// ConfiguredAndPhysicallyAvailable is 0, so it is what an unset configuration state holds.
    /// </summary>
    public enum EnumConfiguredState
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("configuredAndPhysicallyAvailable")]
        ConfiguredAndPhysicallyAvailable,
        
        [System.Xml.Serialization.XmlEnumAttribute("configuredAndNotPhysicallyAvailable")]
        ConfiguredAndNotPhysicallyAvailable,
        
        [System.Xml.Serialization.XmlEnumAttribute("availableButNotConfigured")]
        AvailableButNotConfigured,
        
        [System.Xml.Serialization.XmlEnumAttribute("notApplicable")]
        NotApplicable,
    }

    /// <summary>
    /// Provisional is 0, so a result state that is never set serializes as "provisional".
    /// </summary>
    public enum EnumResultState
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("provisional")]
        Provisional,
        
        [System.Xml.Serialization.XmlEnumAttribute("final")]
        Final,
        
        [System.Xml.Serialization.XmlEnumAttribute("error")]
        Error,
    }

}
