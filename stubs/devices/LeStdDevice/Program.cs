// Device stand-in (stubs/devices) for the communication DTM's runs: a plain device answering from an
// in-memory parameter table.
//   LeStdDevice serial <pty path> [bccMode=1] [prefix=02] [postfix=0D0A]
//       framing protocol on one end of a socat pty pair (the comm DTM opens the other end)
//   LeStdDevice lan <port> [name=00A0B1C2] [family] [oemId=LE]
//       EmbGW over TCP on 127.0.0.1:<port>, and mDNS answers for _le_std_prot._tcp.local on loopback
//       (the OEM, and the device family, e.g. "RSL 400", when given, in the TXT record)
//   LeStdDevice gateway <port> <family> <type> <serial> [<user level>=<password>]... [<feature>]...
//       the same LAN device as the gateway of an RSL 400 or RSL 200 (GatewayDevice), e.g.
//       gateway 9990 "RSL 400" "RSL 420" 00A0B1C2 10=maint 20=service SimMod
// Runs until Enter is pressed or stdin closes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LeStdDevice
{
    public static class Program
    {
        private static byte[] Hex(string text)
        {
            byte[] bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(text.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: LeStdDevice serial <pty> [bccMode] [prefixHex] [postfixHex] | lan <port> [name] [family] [oemId] | gateway <port> <family> <type> <serial> [<level>=<password>]... [<feature>]...");
                return 2;
            }
            ParameterTable table = new ParameterTable();
            IDisposable device;
            if (args[0] == "serial")
            {
                device = new FramingDevice(args[1], Hex(args.Length > 3 ? args[3] : "02"), Hex(args.Length > 4 ? args[4] : "0D0A"),
                    args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 1, table);
                Console.WriteLine("framing device on " + args[1]);
            }
            else if (args[0] == "gateway")
            {
                var passwords = args.Skip(5).Where(a => a.Contains("=")).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => uint.Parse(a[0], CultureInfo.InvariantCulture), a => a[1]);
                var gateway = new GatewayDevice(args[2], args[3], args[4], passwords, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateway.txt"),
                    args.Skip(5).Where(a => !a.Contains("=")).ToArray());
                LanDevice lan = new LanDevice(int.Parse(args[1], CultureInfo.InvariantCulture), args[4], gateway.Answer, args[2]);
                device = lan;
                Console.WriteLine("gateway of an {0} {1} on 127.0.0.1:{2}", args[2], args[3], lan.Port);
            }
            else
            {
                LanDevice lan = new LanDevice(int.Parse(args[1], CultureInfo.InvariantCulture), args.Length > 2 ? args[2] : "00A0B1C2", table, args.Length > 3 ? args[3] : null, args.Length > 4 ? args[4] : "LE");
                device = lan;
                Console.WriteLine("LAN device on 127.0.0.1:" + lan.Port);
            }
            using (device)
                Console.In.ReadLine();
            return 0;
        }
    }
}
