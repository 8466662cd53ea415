using System;

namespace Telnelin.RS6045.TransactionService
{
  /// <summary>
  /// Helper for handling the EmbGW header, and the TeleType
  /// </summary>
  public class EmbGW2ProtSerializer
  {
    private const byte m_headerLength = 4;
    private eEmbGWAddress m_remoteAddr = eEmbGWAddress.FctCPU1;
    private byte m_localAddr = 0;
    private eEmbGWTeleType m_type;

    /// <summary>
    /// get the header length
    /// </summary>
    public byte HeaderLength
    {
      get { return m_headerLength; }
    }

    /// <summary>
    /// get the locally added address
    /// </summary>
    public byte LocalAddr
    {
      get { return m_localAddr; }
    }


    /// <summary>
    /// get and set the remote address
    /// </summary>
    public eEmbGWAddress RemoteAddr
    {
      set { m_remoteAddr = value; }
      get { return m_remoteAddr; }
    }


    /// <summary>
    /// Get und set type of telegram
    /// </summary>
    public eEmbGWTeleType Type
    {
      get { return m_type; }
      set { m_type = value; }
    }


    /// <summary>
    /// default constructor
    /// </summary>
    public EmbGW2ProtSerializer()
    {
    }

    /// <summary>
    /// constructor for initializing remote addr and type
    /// </summary>
    /// <param name="remoteAddr"></param>
    /// <param name="type"></param>
    public EmbGW2ProtSerializer(eEmbGWAddress remoteAddr, eEmbGWTeleType type)
    {
      m_remoteAddr = remoteAddr;
      m_type = type;
    }


    /// <summary>
    /// reset the local address
    /// </summary>
    public void ResetLocalAddr()
    {
      // Zero is also the value before any telegram is received, so the next Serialize sends the
      // same header as a fresh serializer.
      m_localAddr = 0;
    }


    /// <summary>
    /// Serializes Protobuf-data with previously set RemoteAddr and Type
    /// </summary>
    /// <param name="sendData">Protobuf raw data</param>
    /// <returns>Byte sequence</returns>
    public byte[] Serialize(byte[] sendData)
    {
      return Serialize(m_remoteAddr, m_type, sendData);
    }


    /// <summary>
    /// Serializes Protobuf-data
    /// </summary>
    /// <param name="destination">Destination address</param>
    /// <param name="type">Telegram type</param>
    /// <param name="sendData">Protobuf raw data</param>
    /// <returns>Byte sequence</returns>
    public byte[] Serialize(eEmbGWAddress destination, eEmbGWTeleType type,
                            byte[] sendData)
    {
      if (sendData == null)
      {
        throw new NullReferenceException();
      }

      // Allocate send buffer (header + raw data
      var sendBuffer = new byte[m_headerLength + sendData.Length];

      // Assemble header
      sendBuffer[0] = m_headerLength;
      // Bytes 1 to 3 hold destination, local address and type, so each enum must fit in one byte.
      sendBuffer[1] = (byte)destination;
      sendBuffer[2] = m_localAddr;
      sendBuffer[3] = (byte)type;
      // Append data
      Buffer.BlockCopy(sendData, 0, sendBuffer, 4, sendData.Length);

      return sendBuffer;
    }


    /// <summary>
    /// Deserializes raw data from byte sequence previously given telegram type.
    /// </summary>
    /// <param name="recvTele">Byte sequence</param>
    /// <returns>Protobuf raw data</returns>
    public byte[] Deserialize(byte[] recvTele)
    {
      // The received type overwrites Type, so a following parameterless Serialize sends with the
      // received type.
      return Deserialize(ref m_type, recvTele);
    }


    /// <summary>
    /// Deserializes raw data from byte sequence and sets telegram type accordingly.
    /// </summary>
    /// <param name="type">Telegram type</param>
    /// <param name="recvTele">Byte sequence</param>
    /// <returns>Protobuf raw data</returns>
    public byte[] Deserialize(ref eEmbGWTeleType type, byte[] recvTele)
    {
      byte[] recvData = null;
      byte headerLength;

      // Only a null or empty telegram is rejected; a header-length byte alone is enough to
      // proceed.
      if ((recvTele == null) || (recvTele.Length < 1))
      {
        throw new NullReferenceException();
      }

      headerLength = recvTele[0];

      // A short header leaves LocalAddr and the type unchanged, so they keep the values from the
      // previous telegram.
      if (headerLength >= m_headerLength /* read local address/type only from valid header */)
      {
        // The local address is learned from the received header and is sent back in byte 2 of
        // every later Serialize call until ResetLocalAddr.
        m_localAddr = recvTele[1];
        type = (eEmbGWTeleType)recvTele[3];
      }

      // A header length equal to or above the telegram length yields an empty payload, e.g. a
      // 4-byte header-only telegram returns zero bytes.
      if (headerLength < recvTele.Length /* arrays cannot have size 0 */)
      {
        // Bytes after the header are returned unchanged, e.g. a 10-byte telegram with header
        // length 4 gives 6 payload bytes.
        recvData = new byte[recvTele.Length - headerLength];
        // Discard header data
        Buffer.BlockCopy(recvTele, headerLength, recvData, 0, recvData.Length);
      }
      else
      {
        recvData = new byte[0];
      }

      return recvData;
    }
  }
}
