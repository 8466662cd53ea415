/*
 * Maps user levels to XML text in order, from Observer 0 to PlanningEngineer 3; an unset level is
 * Observer.
 */
namespace Telnelin.FDT.Xml.FDTUserInformation
{
    public enum EnumUserLevel
    {
        
        [System.Xml.Serialization.XmlEnumAttribute("observer")]
        Observer,

        [System.Xml.Serialization.XmlEnumAttribute("operator")]
        Operator,

        [System.Xml.Serialization.XmlEnumAttribute("maintenance")]
        Maintenance,

        [System.Xml.Serialization.XmlEnumAttribute("planningEngineer")]
        PlanningEngineer,
    }
}
