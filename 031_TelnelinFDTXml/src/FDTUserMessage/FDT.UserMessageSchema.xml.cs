/*
 * Defines a message shown to the user in FDT XML. An FDT root in the FDTUserMessageSchema
 * namespace holds one FDTUserMessage element. Its attributes choose the message type, buttons and
 * default, give a title and help reference, and hold result fields. The body is given as TextLine
 * elements plus optional DtmVariable elements from the FDTDataTypes namespace. The namespace block
 * is opened twice, and both blocks place their classes in the same C# namespace.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTUserMessage {
    using Telnelin.FDT.Xml.FDTDataTypes;
    
    
    [System.Xml.Serialization.XmlRootAttribute("TextLine", Namespace="x-schema:FDTUserMessageSchema.xml")]
    public class TextLine {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The field named String holds the text; its attribute, named string, is qualified with
        /// the FDTDataTypes namespace, so it carries that prefix in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("string", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="string")]
        public string String;
    }
}
namespace Telnelin.FDT.Xml.FDTUserMessage {
    using Telnelin.FDT.Xml.FDTDataTypes;
    
    
    [System.Xml.Serialization.XmlRootAttribute("FDTUserMessage", Namespace="x-schema:FDTUserMessageSchema.xml")]
    public class FDTUserMessage {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        /// <summary>
        /// The five enum attributes have no Specified flags, so each is always written, even when
        /// unset, as the XML name of its current enum value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("messageType")]
        public EnumMessageType MessageType;
        
        [System.Xml.Serialization.XmlAttributeAttribute("messageButtons")]
        public EnumMessageButtons MessageButtons;
        
        [System.Xml.Serialization.XmlAttributeAttribute("messageDefault")]
        public EnumMessageDefault MessageDefault;
        
        [System.Xml.Serialization.XmlAttributeAttribute("title", DataType="string")]
        public string Title;
        
        [System.Xml.Serialization.XmlAttributeAttribute("helpFile", DataType="string")]
        public string HelpFile;
        
        /// <summary>
        /// helpContext is a double written through XmlConvert, for example 42 as "42"; it is always
        /// present and is 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("helpContext", DataType="double")]
        public double HelpContext;
        
        [System.Xml.Serialization.XmlAttributeAttribute("resultMessage")]
        public EnumResultMessage ResultMessage;
        
        [System.Xml.Serialization.XmlAttributeAttribute("resultStatus")]
        public EnumResultStatus ResultStatus;
        
        /// <summary>
        /// TextLine and DtmVariable arrays are written as repeated siblings, all TextLines first
        /// and then all DtmVariables.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextLine")]
        public TextLine[] TextLine;
        
        [System.Xml.Serialization.XmlElementAttribute("DtmVariable", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public DtmVariable[] DtmVariable;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTUserMessageSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("FDTUserMessage")]
        public FDTUserMessage FDTUserMessage;
    }
}
