/*
 * Maps application identifiers to their fdt-prefixed XML text; each C# name is the XML name with
 * its first letter capitalized.
 */
namespace Telnelin.FDT.Xml.FDTApplicationId
{
    /// <summary>
    /// Members number from 0 in declaration order, from FdtAdjustSetValue 0 through
    /// FdtNetworkManagement 15. The first twelve are alphabetical and the last four follow them.
    /// Adding a name anywhere but the end shifts the integers of later members, though the XML text
    /// stays the same.
    /// </summary>
    public enum EnumApplicationId
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtAdjustSetValue")]
        FdtAdjustSetValue,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtAssetManagement")]
        FdtAssetManagement,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtAuditTrail")]
        FdtAuditTrail,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtConfiguration")]
        FdtConfiguration,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtDiagnosis")]
        FdtDiagnosis,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtForce")]
        FdtForce,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtManagement")]
        FdtManagement,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtObserve")]
        FdtObserve,
        [System.Xml.Serialization.XmlEnumAttribute("fdtOfflineCompare")]
        FdtOfflineCompare,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtOfflineParameterize")]
        FdtOfflineParameterize,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtOnlineCompare")]
        FdtOnlineCompare,
        
        [System.Xml.Serialization.XmlEnumAttribute("fdtOnlineParameterize")]
        FdtOnlineParameterize,
        /// <summary>
        /// FdtIdentify, value 12, is the first of the members that lie outside alphabetical order.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("fdtIdentify")]
        FdtIdentify,
        [System.Xml.Serialization.XmlEnumAttribute("fdtCalibration")]
        FdtCalibration,
        [System.Xml.Serialization.XmlEnumAttribute("fdtMainOperation")]
        FdtMainOperation,
        [System.Xml.Serialization.XmlEnumAttribute("fdtNetworkManagement")]
        FdtNetworkManagement,
    }
}
