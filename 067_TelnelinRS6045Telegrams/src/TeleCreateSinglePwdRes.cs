using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// XML Response.
  /// </summary>
  public class TeleCreateSinglePwdRes : TeleResponse
  {
    [XmlRoot("SinglePwd")]
    public class XmlDataContent
    {
      /// <summary>
      /// For XML Serialization.
      /// </summary>
      [XmlElement("Credential")]
      public string Credential
      {
        get { return m_credential; }
        set { m_credential = value; }
      }
      private string m_credential;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleCreateSinglePwdRes"/> class.
    /// </summary>
    public TeleCreateSinglePwdRes()
      : base(eTeleCmd.CreateSinglePwdRes)
    {
      // Created here so Content is never null, even when deserializing fails.
      m_xmlContent = new XmlDataContent();
    }

    private XmlDataContent m_xmlContent;

    public XmlDataContent Content
    {
      get { return m_xmlContent; }
    }

    /// <summary>
    /// A negative or malformed response throws to the caller.
    /// </summary>
    public override void Deserialize(byte[] data)
    {
      m_xmlContent = base.Deserialize<XmlDataContent>(data);
    }

    /// <summary>
    /// Serializes this teleobject. This is required when creating transactions.
    /// </summary>
    /// <returns></returns>
    public byte[] Serialize()
    {
      // This method hides the base Serialize instead of overriding it, so it only runs through
      // this exact type.
      return base.Serialize(m_xmlContent);
    }

  }

}
