/*
 * Maps error results and user-interface choices to the text XmlSerializer reads and writes; each
 * enum's first member, value 0, is what an unset field holds.
 */
namespace Telnelin.FDT.Xml.DTMDeviceList
{
    /// <summary>
    /// Ok is 0, so a result that is never assigned still serializes as "ok".
    /// </summary>
    public enum EnumErrorInfo
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("ok")]
        Ok,
        
        [System.Xml.Serialization.XmlEnumAttribute("failedToSet")]
        FailedToSet,
        
        [System.Xml.Serialization.XmlEnumAttribute("failedDuplicateAddress")]
        FailedDuplicateAddress,
        
        [System.Xml.Serialization.XmlEnumAttribute("cancelled")]
        Cancelled,
        
        [System.Xml.Serialization.XmlEnumAttribute("dtmSpecificError")]
        DtmSpecificError,
    }

    /// <summary>
    /// An unset choice is OpenUserInterface, and SetNextValidAddress is 2.
    /// </summary>
    public enum EnumShowUserInterface
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("openUserInterface")]
        OpenUserInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("noUserInterface")]
        NoUserInterface,
        
        [System.Xml.Serialization.XmlEnumAttribute("setNextValidAddress")]
        SetNextValidAddress,
    }

}
