/*
 * Request with command code 662 that writes an IP configuration. The constructor parses four
 * address strings. Serialize writes the 16-bit source value and then the address, mask, gateway
 * and DNS bytes, each in reversed order, which gives 18 bytes for IPv4 input.
 */
using System;
using System.Text;
using Alrotra.Telegrams.RS.Base;
using System.IO;
using System.Net;

namespace Telnelin.RS6045.Telegrams
{
	public class TelePnIPConfigWriteReq : TeleRequest
	{
		private readonly ushort _source;
		private readonly IPAddress _ip;
		private readonly IPAddress _mask;
		private readonly IPAddress _gw;
		private readonly IPAddress _dns;

		//--------------------------------------------------------------------------
		public TelePnIPConfigWriteReq(ushort source, string ip, string mask, string gw, string dns)
			: base(662)
		{
			_source = source;
			// IPAddress.Parse throws on null or malformed text, so a bad string fails at
			// construction rather than in Serialize.
			_ip = IPAddress.Parse(ip);
			_mask = IPAddress.Parse(mask);
			_gw = IPAddress.Parse(gw);
			_dns = IPAddress.Parse(dns);
		}

		public override byte[] Serialize()
		{
			byte[] payload;

			using (MemoryStream payloadStream = new MemoryStream())
			{
				payload = BitConverter.GetBytes(_source);
				payloadStream.Write(payload, 0, payload.Length);

				payload = _ip.GetAddressBytes();
				// GetAddressBytes returns network order; reversing it puts the last octet first,
				// so a.b.c.d is sent as d, c, b, a.
				Array.Reverse(payload);
				payloadStream.Write(payload, 0, payload.Length);

				payload = _mask.GetAddressBytes();
				Array.Reverse(payload);
				payloadStream.Write(payload, 0, payload.Length);

				payload = _gw.GetAddressBytes();
				Array.Reverse(payload);
				payloadStream.Write(payload, 0, payload.Length);

				payload = _dns.GetAddressBytes();
				Array.Reverse(payload);
				payloadStream.Write(payload, 0, payload.Length);

				payload = payloadStream.ToArray();
			}
			return SerializeBytes(payload);

		}
	}
}
