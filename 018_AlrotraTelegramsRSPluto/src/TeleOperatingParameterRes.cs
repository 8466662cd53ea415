/*
 * Response telegram for command code 49 that turns its payload into a DeviceStates XML model.
 * Deserialize hands the bytes to the base class's generic Deserialize for XmlDataContent and keeps
 * the result, which Content exposes; Content is null until that call. Inside the model, assigning
 * StateImageData stores the base64-decoded bytes and at once converts them into a StateImageType21
 * struct, so StateImage reflects the last bytes assigned. The eight LED states and four cycle
 * times are plain read-write values.
 */
using System.Xml.Serialization;
using Alrotra.Pluto.UDP;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleOperatingParameterRes : TeleResponse
  {
    public TeleOperatingParameterRes()
      : base((ushort)eTeleCmd.OperatingParamsRes)
    {
    }

    public class CLed
    {
      /// <summary>
      /// Values run 0 NotAvailable, 1 Off, 2 On, then 3 to 6 for BlinkPeriod0 to BlinkPeriod3; the
      /// XmlEnum names are the text used in the XML, so changing a Name changes the wire form.
      /// </summary>
      public enum eLedState
      {
        [XmlEnum(Name = "notAvailable")]
        NotAvailable = 0, // led type not available

        [XmlEnum(Name = "led_off")]
        Off = 1,

        [XmlEnum(Name = "led_on")]
        On,

        [XmlEnum(Name = "led_blink_period_0")]
        BlinkPeriod0,

        [XmlEnum(Name = "led_blink_period_1")]
        BlinkPeriod1,

        [XmlEnum(Name = "led_blink_period_2")]
        BlinkPeriod2,

        [XmlEnum(Name = "led_blink_period_3")]
        BlinkPeriod3
      };

      private eLedState m_ledState;

      [XmlElement("State")]
      public eLedState State
      {
        get { return m_ledState; }
        set { m_ledState = value; }
      }
    }

    [XmlRoot("DeviceStates")]
    public class XmlDataContent
    {
      /// <summary>
      /// Implicit values are 0 to 3, and the XML uses the lowercase XmlEnum names; a name outside
      /// these four fails deserialization.
      /// </summary>
      public enum eCoverState
      {
        [XmlEnum(Name = "undef")]
        Undef,

        [XmlEnum(Name = "clean")]
        Clean,

        [XmlEnum(Name = "dirty1")]
        Dirty1,

        [XmlEnum(Name = "dirty2")]
        Dirty2
      };

      /// <summary>
      /// The raw bytes and their decoded struct belong together, and only the StateImageData setter
      /// writes both.
      /// </summary>
      private byte[] m_stateImageData;
      private StateImageType21 m_stateImage;
      private eCoverState m_coverState;

      /// <summary>
      /// Each LED starts as an empty CLed, so its getter returns an instance with State
      /// NotAvailable (0) when nothing was assigned.
      /// </summary>
      private CLed m_led1r = new CLed();
      private CLed m_led1g = new CLed();
      private CLed m_led2 = new CLed();
      private CLed m_led3 = new CLed();
      private CLed m_led4b = new CLed();
      private CLed m_led4g = new CLed();
      private CLed m_led5y = new CLed();
      private CLed m_led5g = new CLed();

      private uint m_ledCycleTime0;
      private uint m_ledCycleTime1;
      private uint m_ledCycleTime2;
      private uint m_ledCycleTime3;

      /// <summary>
      /// XmlIgnore keeps this derived, read-only struct out of the XML.
      /// </summary>
      [XmlIgnore]
      public StateImageType21 StateImage
      {
        get { return m_stateImage; }
      }
      [XmlElement("StateImageData", DataType = "base64Binary")]
      public byte[] StateImageData
      {
        get { return m_stateImageData; }
        set
        {
          m_stateImageData = value;
          // The value must not be null because its Length is read here; the whole array from
          // offset 0 is converted, so a 40-byte array goes in as offset 0 and length 40.
          m_stateImage = StructHelper.FromBytes<StateImageType21>(m_stateImageData, 0, m_stateImageData.Length);
        }
      }
      [XmlElement("CoverState")]
      public eCoverState CoverState
      {
        get { return m_coverState; }
        set { m_coverState = value; }
      }

      [XmlElement("LED1R")]
      public CLed LED1R
      {
        get { return m_led1r; }
        set { m_led1r = value; }
      }
      [XmlElement("LED1G")]
      public CLed LED1G
      {
        get { return m_led1g; }
        set { m_led1g = value; }
      }
      [XmlElement("LED2")]
      public CLed LED2
      {
        get { return m_led2; }
        set { m_led2 = value; }
      }
      [XmlElement("LED3")]
      public CLed LED3
      {
        get { return m_led3; }
        set { m_led3 = value; }
      }
      [XmlElement("LED4B")]
      public CLed LED4B
      {
        get { return m_led4b; }
        set { m_led4b = value; }
      }
      [XmlElement("LED4G")]
      public CLed LED4G
      {
        get { return m_led4g; }
        set { m_led4g = value; }
      }
      [XmlElement("LED5Y")]
      public CLed LED5Y
      {
        get { return m_led5y; }
        set { m_led5y = value; }
      }
      [XmlElement("LED5G")]
      public CLed LED5G
      {
        get { return m_led5g; }
        set { m_led5g = value; }
      }

      [XmlElement("LedCycleTime0")]
      public uint LedCycleTime0
      {
        get { return m_ledCycleTime0; }
        set { m_ledCycleTime0 = value; }
      }
      [XmlElement("LedCycleTime1")]
      public uint LedCycleTime1
      {
        get { return m_ledCycleTime1; }
        set { m_ledCycleTime1 = value; }
      }
      [XmlElement("LedCycleTime2")]
      public uint LedCycleTime2
      {
        get { return m_ledCycleTime2; }
        set { m_ledCycleTime2 = value; }
      }
      [XmlElement("LedCycleTime3")]
      public uint LedCycleTime3
      {
        get { return m_ledCycleTime3; }
        set { m_ledCycleTime3 = value; }
      }
    }

    private XmlDataContent m_xmlContent;

    public XmlDataContent Content
    {
      get { return m_xmlContent; }
    }

    /// <summary>
    /// Each call replaces any earlier content.
    /// </summary>
    public override void Deserialize(byte[] data)
    {
      m_xmlContent = Deserialize<XmlDataContent>(data);
    }
  }
}
