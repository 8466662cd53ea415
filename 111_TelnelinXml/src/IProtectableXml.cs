namespace Telnelin.Xml
{
    /// <summary>
    /// A document that carries a checksum over its own content. XmlSerialization signs it when
    /// writing and refuses it when reading if the checksum does not match the content.
    /// </summary>
    public interface IProtectableXml
    {
        byte[] Checksum { get; set; }
    }
}
