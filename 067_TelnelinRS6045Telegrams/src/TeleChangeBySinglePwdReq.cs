/*
 * Builds the single-password change request: the single password and the new password go into XML
 * content rooted at ChangePwd, which the base class serializes. The parameterless constructor
 * creates empty content and the two-argument one chains to it before setting the fields, so
 * Content is never null. Deserialize replaces the content with one parsed from received data.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  public class TeleChangeBySinglePwdReq : TeleRequest
  {
    [XmlRoot("ChangePwd")]
    public class XmlDataContent
    {
      /// <summary>
      /// For XML Serialization.
      /// </summary>
      [XmlElement("SinglePwd")]
      public string SinglePwd
      {
        get { return m_singlePwd; }
        set { m_singlePwd = value; }
      }
      private string m_singlePwd;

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
      /// Starting empty means a Pwd element is written even when no password was set.
      /// </summary>
      private string m_pwd = string.Empty;
    }

    private XmlDataContent m_xmlContent;

    /// <summary>
    /// Chaining to this() creates m_xmlContent before its fields are assigned.
    /// </summary>
    public TeleChangeBySinglePwdReq(string singlePwd, string pwd)
      : this()
    {
      m_xmlContent.SinglePwd = singlePwd;
      m_xmlContent.Pwd = pwd;
    }

    public TeleChangeBySinglePwdReq()
      : base(eTeleCmd.ChangeBySinglePwdReq)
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
