using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Base class of telegrams, holding the telegram command.
  /// </summary>
  public abstract class TeleBase
  {
    /// <summary>
    /// Command property for making transactions
    /// </summary>
    public eTeleCmd Cmd { get; protected set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleBase"/> class.
    /// </summary>
    protected TeleBase() : this(0) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleBase"/> class.
    /// </summary>
    protected TeleBase(eTeleCmd cmd) 
    {
      // The parameterless constructor passes 0, so Cmd stays 0 until DeserializeCommand runs.
      Cmd = cmd;
    }

    /// <summary>
    /// For Serialization
    /// </summary>
    /// <returns></returns>
    public byte[] SerializeCommand()
    {
      // Always 2 bytes in host byte order, which is why CmdSize is 2.
      return BitConverter.GetBytes((UInt16)Cmd);
    }

    /// <summary>
    /// For deserialization.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public void DeserializeCommand(byte[] data)
    {
       // Reads the first 2 bytes only. Fewer than 2 bytes throws, and a value outside the enum is
       // kept without a check.
       Cmd = (eTeleCmd)(BitConverter.ToUInt16(data, 0));
    }

    /// <summary>
    /// Byte count of command.
    /// </summary>
    public static readonly UInt16 CmdSize = 2;
  }
}
