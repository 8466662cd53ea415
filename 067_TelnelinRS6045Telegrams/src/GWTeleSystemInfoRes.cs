using System;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTeleSystemInfo response
  /// </summary>
  public class GWTeleSystemInfoRes : GWTeleResponse
  {
    /// <summary>
    /// Accepts the system info reply.
    /// </summary>
    public GWTeleSystemInfoRes()
      : base(eEmbGWTeleType.SystemInfoResp)
    {
    }

    /// <summary>
    /// Each field stays null if the reply has fewer parts than its position.
    /// </summary>
    private string m_devFamily;
    /// <summary>
    /// Device Family, max len = 30. The Client shall check if the data of this field contains the valid definition.
    /// </summary>
    public string DevFamily { get { return m_devFamily; } }

    private string m_devType;
    /// <summary>
    ///  Device Type, max len = 30. The Client shall check if the data of this field contains the valid definition.
    /// </summary>
    public string DevType { get { return m_devType; } }

    private string m_oemId;
    /// <summary>
    ///  OEM ID, max len = 10. The Client shall check if the data of this field contains the valid definition.
    /// </summary>
    public string OemId { get { return m_oemId; } }

    private string m_serialNumber;
    /// <summary>
    ///  Serial Number, max len = 30
    /// </summary>
    public string SerialNumber { get { return m_serialNumber; } }

    private string m_MACAddress;
    /// <summary>
    ///  MAC Address, max len = 40
    /// </summary>
    public string MACAddress { get { return m_MACAddress; } }

    private string m_SWersion;
    /// <summary>
    ///  SW Version, max len = 30
    /// </summary>
    public string SWVersion { get { return m_SWersion; } }

    private string m_devDescription;
    /// <summary>
    /// Description of the device. max len = 30. 
    /// </summary>
    public string DevDescription { get { return m_devDescription; } }

    public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
    {
      base.Deserialize(data, typeReceived);

      // This check runs after the base call, so a wrong type is reported before a null body is.
      if (data == null)
        throw new NullReferenceException();

      // ASCII decoding turns any byte above 0x7F into '?'.
      string xmlContent = System.Text.Encoding.ASCII.GetString(data);

      // An empty body leaves every field null rather than empty.
      if (string.IsNullOrEmpty(xmlContent))
        return;

      //Delimiter about delim ';'
      string[] ds = xmlContent.Split(new char[] { ';' });

      // Fields are matched by position. "Fam;Type;OEM" fills only the first three; parts after the
      // seventh are ignored; an empty part gives an empty string.
      for (int i = 0; i < ds.Length; i++)
      {
        string x = ds[i];
        switch (i)
        {
          case 0:
            m_devFamily = x;
            break;

          case 1:
            m_devType = x;
            break;

          case 2:
            m_oemId = x;
            break;

          case 3:
            m_serialNumber = x;
            break;

          case 4:
            m_MACAddress = x;
            break;

          case 5:
            m_SWersion = x;
            break;

          case 6:
            m_devDescription = x;
            break;

          default:
            break;
        }
      }
    }
  }

}
