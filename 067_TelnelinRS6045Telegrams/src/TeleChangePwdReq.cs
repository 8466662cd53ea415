/*
 * Builds the password change request for a user level: the level and the password go into XML
 * content rooted at ChangePwd, which the base class serializes. The two-argument constructor
 * chains to the parameterless one, which creates the content, so Content is never null.
 * Deserialize swaps in content parsed from received data.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  public class TeleChangePwdReq : TeleRequest
  {
    [XmlRoot("ChangePwd")]
    public class XmlDataContent
    {
      /// <summary>
      /// For XML Serialization.
      /// </summary>
      [XmlElement("UserLevel")]
      public uint UserLevel
      {
        get { return m_userLevel; }
        set { m_userLevel = value; }
      }
      private uint m_userLevel;

      /// <summary>
      /// For XML Serialization.
      /// </summary>
      [XmlElement("Pwd")]
      public string Pwd
      {
        get { return m_pwd; }
        set { m_pwd = value; }
      }
      /// <summary>
      /// Starting empty means a Pwd element is written even when no password was given.
      /// </summary>
      private string m_pwd = string.Empty;
    }

    private XmlDataContent m_xmlContent;

    public TeleChangePwdReq(uint userLevel, string pwd)
      : this()
    {
      m_xmlContent.UserLevel = userLevel;
      m_xmlContent.Pwd = pwd;
    }

    public TeleChangePwdReq()
      : base(eTeleCmd.ChangePwdReq)
    {
      m_xmlContent = new XmlDataContent();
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

    public void Deserialize(byte[] data)
    {
      m_xmlContent = base.Deserialize<XmlDataContent>(data);
    }

  }
}
