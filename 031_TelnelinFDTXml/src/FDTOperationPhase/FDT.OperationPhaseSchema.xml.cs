/*
 * Serializes a single FDT root in the FDTOperationPhaseSchema namespace whose only data is the
 * operationPhase attribute, written as the enum member's XML name; text matching no member makes
 * deserialization fail.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTOperationPhase {
    
    
    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTOperationPhaseSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("operationPhase")]
        public EnumOperationPhase OperationPhase;
    }
}
