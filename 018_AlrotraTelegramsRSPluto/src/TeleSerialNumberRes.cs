/*
 * Response for command code 3: Deserialize decodes the payload into a SerialNumber through the
 * base class, and the SerialNumber property returns it, holding its default value until then.
 */
using Alrotra.Telegrams.RS.Base;

namespace Alrotra.Telegrams.RS.Pluto
{
  public class TeleSerialNumberRes : TeleResponse
  {
    private SerialNumber _serialNumber;

    public TeleSerialNumberRes()
      : base((ushort)eTeleCmd.SerialNrRes)
    {
    }

    public SerialNumber SerialNumber
    {
      get { return _serialNumber; }
    }

    public override void Deserialize(byte[] data)
    {
      _serialNumber = Deserialize<SerialNumber>(data);
    }
  }
}
