/*
 * Builds the delete-file request: the location and name go into content derived from
 * CFileTransferElement, serialized under a DeleteFile root.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  public class TeleDeleteFileReq : TeleRequest
  {
    [XmlRoot("DeleteFile")]
    public class XmlDataContent : CFileTransferElement
    {
    }

    private XmlDataContent m_xmlContent;

    public TeleDeleteFileReq(
      CFileTransferElement.eLocation location, string name)
      : base(eTeleCmd.DeleteFileReq)
    {
      // This must come before the assignments below, which reach the content through Content.
      m_xmlContent = new XmlDataContent();
      Content.Location = location;
      Content.FileName = name;
    }

    /// <summary>
    /// Gets the content.
    /// </summary>
    /// <value>The content.</value>
    public XmlDataContent Content
    {
      get { return m_xmlContent; }
    }

    public override byte[] Serialize()
    {
      return base.Serialize(m_xmlContent);
    }

  }
}
