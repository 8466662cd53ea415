/*
 * Builds the request that activates an operating mode: the mode goes as a byte into XML content
 * rooted at ActivateOpMode, which the base class serializes.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  public class TeleActivateOpModeReq : TeleRequest
  {
    [XmlRoot("ActivateOpMode")]
    public class XmlDataContent
    {
      /// <summary>
      /// For XML Serialization.
      /// </summary>
      [XmlElement("OpMode")]
      public byte OpMode
      {
        get { return m_opMode; }
        set { m_opMode = value; }
      }
      private byte m_opMode;
    }

    private XmlDataContent m_xmlContent;
    public TeleActivateOpModeReq(eOpMode opMode)
      : base(eTeleCmd.ActivateOpModeReq)
    {
      m_xmlContent = new XmlDataContent();
      // The cast keeps only the low byte of the mode value.
      m_xmlContent.OpMode = (byte)opMode;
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
