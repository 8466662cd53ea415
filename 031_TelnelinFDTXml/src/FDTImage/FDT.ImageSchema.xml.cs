/*
 * Describes an image embedded in FDT XML. An FDT root in the FDTImageSchema namespace wraps one
 * Image element whose attributes give the MIME type, the base64 image data and a width and height.
 */
using System.Xml.Serialization;

namespace Telnelin.FDT.Xml.FDTImage {
    
    
    [System.Xml.Serialization.XmlRootAttribute("Image", Namespace="x-schema:FDTImageSchema.xml")]
    public class Image {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlAttributeAttribute("mime-type", DataType="string")]
        public string Mime_type;
        
        /// <summary>
        /// The bytes are carried as base64 text in an attribute, so large images produce one long
        /// attribute value; a null array omits the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("data", DataType="base64Binary")]
        public byte[] Data;
        
        /// <summary>
        /// Height and Width are unsigned bytes, so only 0 to 255 fit and a larger number in the XML
        /// fails deserialization; an unset size is still written as 0 because these value-type
        /// attributes have no Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("height", DataType="unsignedByte")]
        public byte Height;
        
        [System.Xml.Serialization.XmlAttributeAttribute("width", DataType="unsignedByte")]
        public byte Width;
    }

    [System.Xml.Serialization.XmlRootAttribute("FDT", Namespace="x-schema:FDTImageSchema.xml")]
    public class FDT {
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns;
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml", DataType="ID")]
        public string NodeId;
        
        [System.Xml.Serialization.XmlElementAttribute("Image")]
        public Image Image;
    }
}
