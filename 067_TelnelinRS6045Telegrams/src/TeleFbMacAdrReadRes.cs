/*
 * Reads three MAC addresses from the acknowledgement. After the base class parses its part, the
 * Ethernet, port 0 and port 1 addresses are read at offsets 0, 6 and 12 past the command and
 * status fields, so together they span 18 bytes.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Common.Utils;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFbMacAdrReadRes : TeleResponse
    {
        public MacAddress MacEth { get; private set; }
        public MacAddress MacPort0 { get; private set; }
        public MacAddress MacPort1 { get; private set; }

        public TeleFbMacAdrReadRes() : base((ushort) TelegramTypes.FbMacAdrReadAck) {}


        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            int pos = CmdSize + StatusSize;

            MacEth = new MacAddress(data, pos);
            MacPort0 = new MacAddress(data, pos + 6);
            MacPort1 = new MacAddress(data, pos + 12);
        }
    }
}
