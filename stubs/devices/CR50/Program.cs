// Stands in for the CR50/CR55 barcode reader that the CR50 DTM (028, through 077's telegrams and
// 026's firmware reload) talks to over a serial line. It sits on one end of a socat pty pair and
// holds the reader's register table: it answers the "%--%" version query, applies 0xBA set
// telegrams (ACK, or NAK 0x15 for a command it does not know), answers the 0xBB "$BCS" status
// request with its register dump (length, STX, registers, ETX), answers the terminal and instant
// commands, and takes a firmware image through the bootloader steps (MXN, CTR, BLK, SFD + blocks,
// FUC). What it knows of the commands is in commands.txt next to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace CR50Device
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono CR50Device.exe <pty> [--type CR50|CR55] [--lack CODE,...] [--apply CODE[=value],...]");
                return 2;
            }
            Reader reader = new Reader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "commands.txt"));
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--type": reader.Series = args[i + 1] + " Series"; break;
                    case "--lack": foreach (string code in args[i + 1].Split(',')) reader.Forget(code); break;
                    case "--apply": foreach (string cmd in args[i + 1].Split(',')) reader.ApplyText(cmd); break;
                }
            }
            reader.PrintRegisters();
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("ready on " + args[0]);
                reader.Run(port);
            }
            return 0;
        }
    }

    internal sealed class Command
    {
        public string Code;
        public string Kind;
        public int Register = -1;
        public int Offset;
        public int Mask;
        public int Bits;
        public int MaxLength;
    }

    internal sealed class Reader
    {
        private const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;

        /// <summary>The reader's register table in the order of its settings image.</summary>
        private static readonly int[,] Layout =
        {
            { 1, 4 }, { 2, 2 }, { 3, 2 }, { 4, 2 }, { 5, 2 }, { 6, 2 }, { 7, 2 }, { 8, 2 }, { 9, 2 }, { 10, 2 },
            { 11, 2 }, { 12, 2 }, { 13, 2 }, { 14, 2 }, { 17, 2 }, { 22, 37 }, { 23, 63 }, { 24, 22 }
        };

        private const int BlockSizeHigh = 0x08; // blocks of 8 * 256 bytes

        private readonly Dictionary<string, Command> m_commands = new Dictionary<string, Command>();
        private readonly SortedDictionary<int, byte[]> m_registers = new SortedDictionary<int, byte[]>();
        private readonly Dictionary<string, string> m_other = new Dictionary<string, string>();
        private readonly List<byte> m_in = new List<byte>();
        private bool m_enabled = true;
        private bool m_boot;
        private bool m_expectBlock;
        private int m_nextBlock;
        private readonly List<byte> m_image = new List<byte>();
        private Stream m_port;

        public string Series = "CR50 Series";
        public string Version = "V 1.05";

        public Reader(string table)
        {
            foreach (string raw in File.ReadAllLines(table))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                Command c = new Command { Code = p[0], Kind = p[1] };
                if (p[2] != "-")
                {
                    c.Register = int.Parse(p[2]);
                    c.Offset = int.Parse(p[3]);
                    if (c.Kind == "set") { c.Mask = Convert.ToInt32(p[4], 16); c.Bits = Convert.ToInt32(p[5], 16); }
                }
                if (c.Kind == "text") c.MaxLength = int.Parse(p[p.Length - 1]);
                m_commands[c.Code] = c;
            }
            FactoryDefault();
        }

        public void Forget(string code)
        {
            m_commands.Remove(code);
        }

        private void FactoryDefault()
        {
            m_registers.Clear();
            for (int i = 0; i < Layout.GetLength(0); i++)
            {
                m_registers[Layout[i, 0]] = new byte[Layout[i, 1]];
            }
            m_other.Clear();
        }

        /// <summary>Applies "CODE" or "$CODE=value" given on the command line.</summary>
        public void ApplyText(string text)
        {
            List<byte> cmd = new List<byte>();
            int eq = text.IndexOf('=');
            if (eq < 0)
            {
                cmd.AddRange(Encoding.ASCII.GetBytes(text));
            }
            else
            {
                cmd.AddRange(Encoding.ASCII.GetBytes(text.Substring(0, eq)));
                Command c;
                if (m_commands.TryGetValue(text.Substring(0, eq), out c) && c.Kind == "byte")
                    cmd.Add(byte.Parse(text.Substring(eq + 1)));
                else
                    cmd.AddRange(Encoding.ASCII.GetBytes(text.Substring(eq + 1)));
                cmd.Add(0);
            }
            if (!Apply(cmd.ToArray()))
            {
                throw new ArgumentException("unknown command " + text);
            }
        }

        public void Run(Stream port)
        {
            m_port = port;
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = port.Read(buffer, 0, buffer.Length);
                if (count <= 0) break;
                for (int i = 0; i < count; i++) m_in.Add(buffer[i]);
                while (m_in.Count > 0 && Step()) { }
            }
        }

        private void Send(params byte[] data)
        {
            m_port.Write(data, 0, data.Length);
            m_port.Flush();
        }

        private void Send(string text)
        {
            Send(Encoding.ASCII.GetBytes(text));
        }

        private void Take(int count)
        {
            m_in.RemoveRange(0, count);
        }

        /// <summary>Handles one complete request at the head of the input; false when more bytes are needed.</summary>
        private bool Step()
        {
            if (m_boot)
            {
                return BootStep();
            }
            byte first = m_in[0];
            switch (first)
            {
                case 0xBA:
                case 0xBB:
                {
                    if (m_in.Count < 2 || m_in.Count < 2 + m_in[1]) return false;
                    byte[] telegram = m_in.Take(2 + m_in[1]).ToArray();
                    Take(telegram.Length);
                    Telegram(telegram);
                    return true;
                }
                case 0x00:
                case 0x0E:
                case 0x0F:
                    Take(1);
                    if (first == 0x0E) m_enabled = true;
                    if (first == 0x0F) m_enabled = false;
                    Console.WriteLine("instant 0x{0:X2}: reader {1}", first, m_enabled ? "enabled" : "disabled");
                    Send(ACK);
                    return true;
                case 0x1B:
                {
                    if (m_in.Count < 4) return false;
                    byte[] cmd = m_in.Take(4).ToArray();
                    Take(4);
                    string[] names = { "stop trigger", "continuous trigger", "single trigger" };
                    bool known = cmd[1] == 'A' && cmd[2] >= '0' && cmd[2] <= '2' && cmd[3] == 0x0D;
                    Console.WriteLine(known ? names[cmd[2] - '0'] : "unknown escape command");
                    // A trigger here only decides between ACK and NAK and is logged; the stub
                    // reads no barcode and sends no scan data afterwards, unlike a real reader,
                    // which starts scanning on a trigger.
                    Send(known && m_enabled ? ACK : NAK);
                    return true;
                }
                case (byte)'+':
                case (byte)'-':
                    Take(1);
                    Console.WriteLine("command '{0}'", (char)first);
                    Send(ACK);
                    return true;
                case (byte)'M':
                    if (m_in.Count < 3) return false;
                    if (m_in[1] == 'X' && m_in[2] == 'N')
                    {
                        Take(3);
                        m_boot = true;
                        m_expectBlock = false;
                        m_nextBlock = 0;
                        m_image.Clear();
                        Console.WriteLine("bootloader: connect");
                        Send("ACK");
                        return true;
                    }
                    Take(1);
                    return true;
                default:
                    Take(1);
                    return true;
            }
        }

        private void Telegram(byte[] telegram)
        {
            int sum = 0;
            for (int i = 0; i < telegram.Length - 2; i++) sum += telegram[i];
            int crc = (telegram[telegram.Length - 2] << 8) | telegram[telegram.Length - 1];
            if (((sum + crc) & 0xFFFF) != 0)
            {
                Console.WriteLine("telegram 0x{0:X2}: checksum wrong", telegram[0]);
                Send(NAK);
                return;
            }
            byte[] payload = telegram.Skip(2).Take(telegram.Length - 4).ToArray();
            string text = Encoding.ASCII.GetString(payload);
            if (telegram[0] == 0xBB)
            {
                if (!text.StartsWith("$BCS"))
                {
                    Send(NAK);
                    return;
                }
                List<byte> dump = new List<byte>();
                foreach (byte[] register in m_registers.Values) dump.AddRange(register);
                List<byte> answer = new List<byte> { (byte)dump.Count, STX };
                answer.AddRange(dump);
                answer.Add(ETX);
                Console.WriteLine("$BCS: {0} register bytes", dump.Count);
                Send(answer.ToArray());
                return;
            }
            if (text == "%--%")
            {
                Console.WriteLine("version query");
                Send(Encoding.ASCII.GetBytes(Series + " " + Version + "\r\n").Concat(new byte[] { ACK }).ToArray());
                return;
            }
            if (text == "%++%")
            {
                FactoryDefault();
                Console.WriteLine("factory default");
                PrintRegisters();
                Send(ACK);
                return;
            }
            bool ok = Apply(payload);
            Console.WriteLine("set telegram of {0} bytes: {1}", telegram.Length, ok ? "ACK" : "NAK");
            if (ok) PrintRegisters();
            Send(ok ? ACK : NAK);
        }

        /// <summary>Applies every command of a set telegram, or none when one of them is unknown.</summary>
        private bool Apply(byte[] payload)
        {
            List<KeyValuePair<Command, byte[]>> parsed = new List<KeyValuePair<Command, byte[]>>();
            int pos = 0;
            while (pos < payload.Length)
            {
                if (pos + 4 > payload.Length) return false;
                string code = Encoding.ASCII.GetString(payload, pos, 4);
                pos += 4;
                byte[] value = new byte[0];
                if (code[0] == '$')
                {
                    int end = Array.IndexOf(payload, (byte)0, pos);
                    if (end < 0) return false;
                    value = payload.Skip(pos).Take(end - pos).ToArray();
                    pos = end + 1;
                }
                Command c;
                if (!m_commands.TryGetValue(code, out c))
                {
                    Console.WriteLine("unknown command " + code);
                    return false;
                }
                parsed.Add(new KeyValuePair<Command, byte[]>(c, value));
            }
            foreach (KeyValuePair<Command, byte[]> item in parsed)
            {
                Command c = item.Key;
                byte[] value = item.Value;
                if (c.Register < 0)
                {
                    m_other[c.Code] = Encoding.ASCII.GetString(value);
                    continue;
                }
                byte[] register = m_registers[c.Register];
                switch (c.Kind)
                {
                    case "set":
                        register[c.Offset] = (byte)((register[c.Offset] & ~c.Mask) | c.Bits);
                        break;
                    case "byte":
                        if (value.Length > 0) register[c.Offset] = value[0];
                        break;
                    case "text":
                        int length = Math.Min(value.Length, c.MaxLength);
                        register[c.Offset] = (byte)length;
                        for (int i = 0; i < c.MaxLength; i++) register[c.Offset + 1 + i] = i < length ? value[i] : (byte)0;
                        break;
                }
            }
            return true;
        }

        public void PrintRegisters()
        {
            foreach (KeyValuePair<int, byte[]> r in m_registers)
            {
                Console.WriteLine("REG {0} {1}", r.Key, BitConverter.ToString(r.Value).Replace("-", ""));
            }
        }

        private bool BootStep()
        {
            if (m_expectBlock)
            {
                int packetLength = BlockSizeHigh * 256 + 6;
                if (m_in.Count < packetLength) return false;
                byte[] packet = m_in.Take(packetLength).ToArray();
                Take(packetLength);
                m_expectBlock = false;
                int number = (packet[0] << 8) | packet[1];
                int sum = 0;
                for (int i = 0; i < packetLength - 2; i++) sum += packet[i];
                int crc = (packet[packetLength - 2] << 8) | packet[packetLength - 1];
                byte[] data = packet.Skip(4).Take(packetLength - 6).ToArray();
                bool ok = (sum & 0xFFFF) == crc && (number == m_nextBlock);
                // The image must be one for this reader: its first block names the series.
                if (ok && number == 0 && Encoding.ASCII.GetString(data).IndexOf(Series, StringComparison.Ordinal) < 0)
                {
                    Console.WriteLine("bootloader: block 0 is no {0} image", Series);
                    ok = false;
                }
                if (ok)
                {
                    m_image.AddRange(data);
                    m_nextBlock++;
                }
                Console.WriteLine("bootloader: block {0} {1}", number, ok ? "ACK" : "NAK");
                Send(ok ? "ACK" : "NAK");
                return true;
            }
            if (m_in.Count < 3) return false;
            string cmd = Encoding.ASCII.GetString(m_in.Take(3).ToArray());
            Take(3);
            switch (cmd)
            {
                case "MXN": Send("ACK"); break;
                case "CTR": Send("BLR"); break;
                case "BLK": Send(0x00, BlockSizeHigh, BlockSizeHigh); break;
                case "SFD": m_expectBlock = true; Send("ACK"); break;
                case "FUC":
                    // The gathered image is only counted and logged here; Version, Series and the
                    // registers stay as they were, whereas on a real reader the loaded firmware is
                    // what runs after the update.
                    Console.WriteLine("bootloader: firmware of {0} blocks ({1} bytes) installed", m_nextBlock, m_image.Count);
                    m_boot = false;
                    Send("ACK");
                    break;
                default:
                    Console.WriteLine("bootloader: unknown '{0}'", cmd);
                    break;
            }
            return true;
        }
    }
}
