/*
 * Maps operation phases to XML text; NotSupported is 0, so a field that is never assigned
 * serializes as "notSupported" rather than as a real phase.
 */
namespace Telnelin.FDT.Xml.FDTOperationPhase
{
    public enum EnumOperationPhase
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("notSupported")]
        NotSupported,
        
        [System.Xml.Serialization.XmlEnumAttribute("engineering")]
        Engineering,

        [System.Xml.Serialization.XmlEnumAttribute("commissioning")]
        Commissioning,

        [System.Xml.Serialization.XmlEnumAttribute("runtime")]
        Runtime,
        
        [System.Xml.Serialization.XmlEnumAttribute("service")]
        Service,
    }
}
