// Stands in for the MC6040 muting controller that the MC6040 DTM (106, through 083's telegram
// reader and 044's data adapter) listens to over a serial line. It sits on one end of a socat pty
// pair and, as the device does, sends its diagnosis telegrams cyclically (every 50 ms) and expects
// nothing back: header A9 01 N crc id (crc = CRC-8, polynomial 0x9B, start 0, over the first three
// bytes; id = the device id, the MC6040's is 4), then N blocks [block id, length, data] with the
// values little-endian; the event, error and operation-mode histories take turns. The values come
// from state.txt beside it; "--key value" start options and "key=value" lines on standard input
// change them (e.g. --deviceId 5 sends another device's id).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace MC6040Device
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono MC6040Device.exe <pty> [--<key> <value> ...] (keys: see state.txt)");
                return 2;
            }
            Device device = new Device(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "state.txt"));
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                device.Set(args[i].TrimStart('-'), args[i + 1]);
            }
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("ready on {0}: device id {1}, {2} bytes every 50 ms", args[0], device.Get("deviceId"), device.Telegram().Length);
                new Thread(() => Receive(port)) { IsBackground = true }.Start();
                new Thread(() => ReadCommands(device)) { IsBackground = true }.Start();
                try
                {
                    while (true)
                    {
                        // At the line's pace (9600 baud, about a byte a millisecond), a few bytes at a time.
                        byte[] telegram = device.Telegram();
                        for (int i = 0; i < telegram.Length; i += 8)
                        {
                            port.Write(telegram, i, Math.Min(8, telegram.Length - i));
                            port.Flush();
                            Thread.Sleep(8);
                        }
                        Thread.Sleep(50);
                    }
                }
                catch (IOException)
                {
                    Console.WriteLine("port closed");
                }
            }
            return 0;
        }

        /// <summary>The DTM sends nothing; whatever arrives is printed.</summary>
        private static void Receive(Stream port)
        {
            byte[] buffer = new byte[256];
            int n;
            try
            {
                while ((n = port.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Console.WriteLine("received {0}", BitConverter.ToString(buffer, 0, n));
                }
            }
            catch (IOException)
            {
            }
        }

        private static void ReadCommands(Device device)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                device.Set(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                Console.WriteLine("set {0} = {1}", line.Substring(0, eq).Trim(), device.Get(line.Substring(0, eq).Trim()));
            }
        }
    }

    internal sealed class Device
    {
        private const byte StartId = 0xA9, ProtocolVersion = 1;

        private readonly Dictionary<string, string> m_state = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private int m_cycle;

        public Device(string stateFile)
        {
            foreach (string raw in File.ReadAllLines(stateFile))
            {
                string line = raw.Split('#')[0];
                int eq = line.IndexOf('=');
                if (eq > 0) m_state[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public string Get(string key)
        {
            lock (m_state) return m_state[key];
        }

        public void Set(string key, string value)
        {
            lock (m_state)
            {
                if (!m_state.ContainsKey(key)) throw new ArgumentException("unknown key: " + key);
                m_state[key] = value;
            }
        }

        private int Int(string key) { return int.Parse(Get(key), CultureInfo.InvariantCulture); }
        private int Hex(string key) { return Convert.ToInt32(Get(key), 16); }
        private double Real(string key) { return double.Parse(Get(key), CultureInfo.InvariantCulture); }
        private int Bit(string key, int mask) { return Int(key) != 0 ? mask : 0; }

        /// <summary>One telegram with the blocks of the current state.</summary>
        public byte[] Telegram()
        {
            var blocks = new List<KeyValuePair<byte, byte[]>>();
            Action<byte, byte[]> add = (id, data) => blocks.Add(new KeyValuePair<byte, byte[]>(id, data));

            add(0x0B, new[] { (byte)Bit("ossd", 0x01) });
            add(0x0E, System.Text.Encoding.ASCII.GetBytes(Get("display").PadRight(4).Substring(0, 4)));
            add(0x0F, Words(Hex("romCrc"), Hex("flashCrc")));
            add(0x14, BitConverter.GetBytes((uint)Int("hours")));
            // One history per telegram, in turn, each sent whole.
            switch (m_cycle++ % 3)
            {
                case 0: add(0x15, History("opModes", OpModeEntry)); break;
                case 1: add(0x16, History("errors", EventEntry)); break;
                default: add(0x17, History("events", EventEntry)); break;
            }
            add(0x19, new[]
            {
                (byte)(Bit("wa", 0x04) | Bit("error", 0x08) | Bit("sensor1", 0x10) | Bit("mutingEnable", 0x20)),
                (byte)(Bit("bwsOssd", 0x01) | Bit("muting", 0x02) | Bit("reset", 0x04) | Bit("readyForReset", 0x08)
                    | Bit("ms1", 0x10) | Bit("ms2", 0x20) | Bit("ms3", 0x40) | Bit("ms4", 0x80)),
            });
            add(0x1A, Get("version").Split('.').Select(byte.Parse).ToArray());
            add(0x1B, new[] { (byte)Int("variant") });
            add(0x1C, new[] { (byte)Int("opMode") });
            // The device sends its raw readings: the supply voltage in steps of 1.0468 mV, the
            // temperature as the 16-bit reading of its NTC divider (5.3 V, 620 ohms), the muting
            // timers in timer ticks (17664377 per 100 h).
            add(0x22, Words((int)Math.Round(Real("voltage") / 0.0010468)));
            double ntc = 1000 * Math.Exp((1192640 / (Real("temperature") + 273) - 4000) / 298.16);
            add(0x23, Words((int)Math.Round(65536 * ntc / (620 + ntc))));
            add(0x25, BitConverter.GetBytes(Ticks("mutingTimer")).Concat(BitConverter.GetBytes(Ticks("mutingTimerAbs"))).ToArray());
            add(0x2E, new[] { (byte)Hex("dipMaster"), (byte)Hex("dipSlave") });

            var telegram = new List<byte> { StartId, ProtocolVersion, (byte)blocks.Count };
            telegram.Add(Crc8(telegram));
            telegram.Add((byte)Int("deviceId"));
            foreach (var block in blocks)
            {
                telegram.Add(block.Key);
                telegram.Add((byte)block.Value.Length);
                telegram.AddRange(block.Value);
            }
            return telegram.ToArray();
        }

        private uint Ticks(string key)
        {
            return (uint)Math.Round(Real(key) * 1.7664377e+07 / 360000);
        }

        private static byte[] Words(params int[] values)
        {
            return values.SelectMany(v => BitConverter.GetBytes((ushort)v)).ToArray();
        }

        /// <summary>"U30@1200000": type (class X, U, E, F in the low bits) and number, hour counter.</summary>
        private static byte[] EventEntry(string entry)
        {
            string[] p = entry.Split('@');
            byte type = (byte)"XUEF".IndexOf(char.ToUpperInvariant(p[0][0]));
            return new[] { byte.Parse(p[0].Substring(1)), type }.Concat(BitConverter.GetBytes(uint.Parse(p[1]))).ToArray();
        }

        /// <summary>"1.2@1000000": main mode, sub mode, hour counter.</summary>
        private static byte[] OpModeEntry(string entry)
        {
            string[] p = entry.Split('@');
            string[] mode = p[0].Split('.');
            return new[] { byte.Parse(mode[0]), byte.Parse(mode[1]) }.Concat(BitConverter.GetBytes(uint.Parse(p[1]))).ToArray();
        }

        private byte[] History(string key, Func<string, byte[]> entry)
        {
            return Get(key).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).SelectMany(e => entry(e.Trim())).ToArray();
        }

        /// <summary>CRC-8, polynomial 0x9B, start 0, most significant bit first.</summary>
        private static byte Crc8(IEnumerable<byte> data)
        {
            byte crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x9B) : (byte)(crc << 1);
            }
            return crc;
        }
    }
}
