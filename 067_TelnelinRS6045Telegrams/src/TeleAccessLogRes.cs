/*
 * Parses the access log response: after the command and status bytes, the payload is a run of
 * entries, each led by its own 4-byte size, and each one is copied out and decoded into an access
 * ID, a timestamp and XML connect data. A bad entry size aborts the whole parse, while a short or
 * unparsable entry only leaves its fields at their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// TeleSECY access log response.
  /// </summary>
  public class TeleAccessLogRes : TeleResponse
  {
    /// <summary>
    /// One log entry
    /// </summary>
    public class DataEntry
    {
      private uint m_accessId;
      public uint AccessId
      {
        get { return m_accessId; }
        set { m_accessId = value; }
      }

      private uint m_opHourCount;
      public uint Timestamp
      {
        get { return m_opHourCount; }
        set { m_opHourCount = value; }
      }

      private GWTeleConnectData m_connectData;
      public GWTeleConnectData ConnectData
      {
        get { return m_connectData; }
        set { m_connectData = value; }
      }

      public DataEntry(byte[] data)
      {
        // The slice starts with the entry's own size field, so the ID is at 4, the timestamp at 8,
        // the XML size at 12 and the XML at 16.
        int pos = 4;

        if (data.Length >= (pos + 4))
        {
          m_accessId = BitConverter.ToUInt32(data, pos);
          pos += 4;
        }
        else
          return;

        if (data.Length >= (pos + 4))
        {
          m_opHourCount = BitConverter.ToUInt32(data, pos);
          pos += 4;
        }
        else
          return;

        uint xmlSize = 0;
        if (data.Length >= (pos + 4))
        {
          xmlSize = BitConverter.ToUInt32(data, pos);
          pos += 4;
        }
        else
          return;

        // For example, a 30-byte entry with an XML size of 14 reads bytes 16 to 29; a larger XML
        // size or a parse error leaves ConnectData null.
        if (data.Length >= pos + xmlSize)
          try
          {
            using (var reader
              = new StringReader(new System.Text.UTF8Encoding().
                                   GetString(data, pos, (int)xmlSize)))
            {
              var s = new XmlSerializer(typeof(GWTeleConnectData));
              m_connectData = (GWTeleConnectData)s.Deserialize(reader);
            }

          }
          catch (Exception)
          {
          }

      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleAccessLogRes"/> class.
    /// </summary>
    public TeleAccessLogRes()
      : base(eTeleCmd.AccessLogRes)
    {
    }

    private List<DataEntry> m_dataList = new List<DataEntry>();
    public List<DataEntry> DataList
    {
      get { return m_dataList; }
    }

    public override void Deserialize(byte[] data)
    {
      base.Deserialize(data);

      // Entries begin after the 2-byte command and the status field.
      int pos = TeleBase.CmdSize + TeleResponse.StatusSize;

      // One to three trailing bytes too few for a size field are ignored.
      while (pos + 4 <= data.Length)
      {
        uint size = BitConverter.ToUInt32(data, pos);
        // A zero size would never advance pos and a size past the end would overrun the copy; for
        // example, 6 bytes left with size 10 throws.
        if (size == 0 || size > (uint)(data.Length - pos))
          throw new ResponseIncompleteException(data);
        byte[] dataEntry = new byte[size];
        Array.Copy(data, pos, dataEntry, 0, size);
        pos += (int)size;

        DataList.Add(new DataEntry(dataEntry));
      }
    }

  }
}
