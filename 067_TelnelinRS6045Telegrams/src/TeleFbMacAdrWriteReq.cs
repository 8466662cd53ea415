/*
 * Builds a request that writes three MAC addresses. The constructor turns each string into a
 * MacAddress, and Serialize concatenates their bytes in Ethernet, port 0, port 1 order before the
 * base class wraps them. This is the same order the read response uses.
 */
using Alrotra.Telegrams.RS.Base;
using Telnelin.Common.Utils;
using System.IO;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFbMacAdrWriteReq : TeleRequest
    {
        private MacAddress _macEth;
        private MacAddress _macPort0;
        private MacAddress _macPort1;

        public TeleFbMacAdrWriteReq(string macEth, string macPort0, string macPort1)
            : base((ushort) TelegramTypes.FbMacAdrWrite)
        {
            _macEth = new MacAddress(macEth);
            _macPort0 = new MacAddress(macPort0);
            _macPort1 = new MacAddress(macPort1);
        }

        public override byte[] Serialize()
        {
            byte[] data;
            using (MemoryStream stream = new MemoryStream())
            {
                data = _macEth.GetBytes();
                stream.Write(data, 0, data.Length);

                data = _macPort0.GetBytes();
                stream.Write(data, 0, data.Length);

                data = _macPort1.GetBytes();
                stream.Write(data, 0, data.Length);

                // data is reused as a buffer. After the three writes it holds the whole
                // concatenated stream, not just the last address.
                data = stream.ToArray();
            }
            return base.SerializeBytes(data);
        }
    }
}
