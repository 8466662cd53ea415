/*
 * Request telegram for command code 332 that carries a field record and a pin count as a
 * SimulateSelection XML document. The constructor fills the content object once. Serialize passes
 * that same object to the base serializer at the moment it is called, so any edits made through
 * Content before sending are included.
 */
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleSimulateSelBankFpReq : TeleRequest
  {
    [XmlRoot("SimulateSelection")]
    public class XmlDataContent
    {
      private uint m_fieldRecord;
      private uint m_pinCount;

      [XmlElement("FieldRecord")]
      public uint FieldRecord
      {
        get { return m_fieldRecord; }
        set { m_fieldRecord = value; }
      }
      [XmlElement("PinCount")]
      public uint PinCount
      {
        get { return m_pinCount; }
        set { m_pinCount = value; }
      }
    }

    private XmlDataContent m_xmlContent;

    public TeleSimulateSelBankFpReq(uint fieldRecord, uint pinCount)
      : base((ushort)eTeleCmd.SimulateSelectionReq)
    {
      m_xmlContent = new XmlDataContent();
      m_xmlContent.FieldRecord = fieldRecord;
      m_xmlContent.PinCount = pinCount;
    }

    public XmlDataContent Content
    {
      get { return m_xmlContent; }
    }

    public override byte[] Serialize()
    {
      return Serialize(m_xmlContent);
    }
  }
}
