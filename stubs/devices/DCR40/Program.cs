// Stands in for the DCR40 / DCR 50 / DCR 55 code reader that the DCR40 DTM (097, with 049's commands
// and 072's pages) reaches through the CodeUtil2 library's serial line (stubs/CodeUtil2). It sits on
// one end of a socat pty pair and reads commands as text ending in CR (or LF). It holds the reader's
// parameter table (parameters.txt next to it): <group>S<id><value> or P sets a value and answers
// <Response Val="0" Description="none" />, <group>G<id> answers <GR><OUP ID="value"/></GR> (the group
// split into its last two letters and the rest), <group>R<id> resets one value. Besides it answers
// the terminal's commands: RDFWG (firmware group: type and version from the start options),
// RDCMXEV1 (P11 reads once: a decode result line follows), RDCMXEV2 (targeting), RDCMXEV3 (reboot),
// CFR (factory values back), CDOPSMD2/0 (continuous reading: a result each second) and CDTPXEV1, an
// image upload: the header line <IMAGE TYPE="RAW" WIDTH=".." HEIGHT=".." /> and then WIDTH * HEIGHT
// 8-bit pixels of a picture it draws (a bar code on a shaded ground). What it cannot do is answered
// with Val 20 (ERR_NOTSUPP). Answers and results end in CR LF. It prints what it receives and each
// value it changes ("SET group id=value").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;

namespace DCR40Device
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono DCR40Device.exe <pty> [--type \"DCR 55\"] [--firmware 1.19.5] [--code TEXT] [--size WIDTHxHEIGHT]");
                return 2;
            }
            Reader reader = new Reader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.txt"));
            string type = "DCR40", firmware = "1.0.0";
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--type": type = args[i + 1]; break;
                    case "--firmware": firmware = args[i + 1]; break;
                    case "--code": reader.Code = args[i + 1]; break;
                    case "--size":
                        string[] size = args[i + 1].Split('x');
                        reader.Width = int.Parse(size[0]);
                        reader.Height = int.Parse(size[1]);
                        break;
                }
            }
            reader.Identify(type, firmware);
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("ready on {0}: {1} {2}", args[0], type, firmware);
                reader.Run(port);
            }
            return 0;
        }
    }

    internal sealed class Entry
    {
        public string Group;
        public string Id;
        public string Factory;
        public string Value;
        public bool ReadOnly;
    }

    internal sealed class Reader
    {
        private const string Ok = "<Response Val=\"0\" Description=\"none\" />";
        private const string Invalid = "<Response Val=\"8\" Description=\"ERR_INVAL\" />";
        private const string NotSupported = "<Response Val=\"20\" Description=\"ERR_NOTSUPP\" />";

        private readonly List<Entry> m_table = new List<Entry>();
        private readonly object m_sendLock = new object();
        private Stream m_port;
        private int m_reads;
        private Thread m_continuous;

        public string Code = "DCR40 TEST";
        public int Width = 320;
        public int Height = 240;

        public Reader(string table)
        {
            foreach (string raw in File.ReadAllLines(table))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string value = p.Length > 2 ? p[2] : string.Empty;
                m_table.Add(new Entry { Group = p[0], Id = p[1], Factory = value, Value = value });
            }
        }

        public void Identify(string type, string firmware)
        {
            m_table.Add(new Entry { Group = "RDFW", Id = "TY", Value = type, ReadOnly = true });
            m_table.Add(new Entry { Group = "RDFW", Id = "VE", Value = firmware, ReadOnly = true });
        }

        private string this[string group, string id]
        {
            get { return m_table.First(e => e.Group == group && e.Id == id).Value; }
        }

        public void Run(Stream port)
        {
            m_port = port;
            StringBuilder command = new StringBuilder();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = port.Read(buffer, 0, buffer.Length);
                if (count <= 0) break;
                for (int i = 0; i < count; i++)
                {
                    char c = (char)buffer[i];
                    if (c != '\r' && c != '\n')
                    {
                        command.Append(c);
                    }
                    else if (command.Length > 0)
                    {
                        Handle(command.ToString());
                        command.Clear();
                    }
                }
            }
        }

        private void Send(string line)
        {
            Send(Encoding.ASCII.GetBytes(line + "\r\n"));
        }

        private void Send(byte[] data)
        {
            lock (m_sendLock)
            {
                m_port.Write(data, 0, data.Length);
                m_port.Flush();
            }
        }

        private void Handle(string command)
        {
            Console.WriteLine("RX " + command);
            if (command.StartsWith("RDCMXEV1,"))
            {
                Send(Ok);
                if (command.Contains("P11")) ReadOnce();
            }
            else if (command.StartsWith("RDCMXEV2,"))
            {
                Console.WriteLine("targeting " + (command.Contains("P11") ? "on" : "off"));
                Send(Ok);
            }
            else if (command == "RDCMXEV3")
            {
                Send(Ok);
                Console.WriteLine("reboot");
            }
            else if (command == "CFR")
            {
                foreach (Entry e in m_table.Where(e => !e.ReadOnly)) Set(e, e.Factory);
                Send(Ok);
                Console.WriteLine("factory default");
            }
            else if (command == "CDTPXEV1")
            {
                SendImage();
            }
            else
            {
                Send(Parameter(command));
            }
        }

        /// <summary>Set, get and reset of the table's values; a whole group for a get without an id.</summary>
        private string Parameter(string command)
        {
            foreach (Entry e in m_table)
            {
                string rest = command.StartsWith(e.Group) ? command.Substring(e.Group.Length) : null;
                if (rest == null || rest.Length < 1) continue;
                if (rest == "G")
                {
                    return Answer(e.Group, m_table.Where(x => x.Group == e.Group));
                }
                if (rest.Length < 1 + e.Id.Length || rest.Substring(1, e.Id.Length) != e.Id) continue;
                string value = rest.Substring(1 + e.Id.Length);
                switch (rest[0])
                {
                    case 'G':
                        if (value.Length == 0) return Answer(e.Group, new[] { e });
                        break;
                    case 'S':
                    case 'P':
                        if (e.ReadOnly || value.Length == 0) return Invalid;
                        Set(e, value);
                        return Ok;
                    case 'R':
                        if (e.ReadOnly || value.Length > 0) return Invalid;
                        Set(e, e.Factory);
                        return Ok;
                }
            }
            return NotSupported;
        }

        /// <summary>&lt;CM&gt;&lt;CP PM="1"/&gt;&lt;/CM&gt;: the group's last two letters name the inner element.</summary>
        private static string Answer(string group, IEnumerable<Entry> entries)
        {
            string attributes = string.Concat(entries.Select(e => string.Format(" {0}=\"{1}\"", e.Id, SecurityElement.Escape(e.Value))));
            if (group.Length <= 2) return string.Format("<{0}{1} />", group, attributes);
            string outer = group.Substring(0, group.Length - 2), inner = group.Substring(group.Length - 2);
            return string.Format("<{0}><{1}{2} /></{0}>", outer, inner, attributes);
        }

        private void Set(Entry e, string value)
        {
            if (e.Value == value) return;
            e.Value = value;
            Console.WriteLine("SET {0} {1}={2}", e.Group, e.Id, value);
            if (e.Group == "CDOP" && e.Id == "MD") Continuous(value == "2");
        }

        private void Continuous(bool on)
        {
            if (on && m_continuous == null)
            {
                m_continuous = new Thread(() =>
                {
                    while (this["CDOP", "MD"] == "2")
                    {
                        ReadOnce();
                        Thread.Sleep(1000);
                    }
                }) { IsBackground = true };
                m_continuous.Start();
            }
            else if (!on)
            {
                m_continuous = null;
            }
        }

        /// <summary>One read: the decoded text (its case as the output setting wants), then an image when uploads are on.</summary>
        private void ReadOnce()
        {
            string result = string.Format("{0} {1:D4}", Code, Interlocked.Increment(ref m_reads));
            string letterCase = this["OO", "OL"];
            result = letterCase == "1" ? result.ToUpperInvariant() : letterCase == "2" ? result.ToLowerInvariant() : result;
            Send(result);
            Console.WriteLine("read " + result);
            if (this["CDOP", "DI"] == "1") SendImage();
        }

        private void SendImage()
        {
            byte[] pixels = new byte[Width * Height];
            string bars = string.Concat(Encoding.ASCII.GetBytes(Code).Select(b => Convert.ToString(b, 2).PadLeft(8, '0')));
            int left = Width / 8, right = Width - Width / 8, top = Height / 3, bottom = 2 * Height / 3;
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    byte ground = (byte)(96 + 96 * (x + y) / (Width + Height));
                    bool code = x >= left && x < right && y >= top && y < bottom;
                    pixels[y * Width + x] = code ? (bars[(x - left) * bars.Length / (right - left)] == '1' ? (byte)16 : (byte)240) : ground;
                }
            }
            byte[] header = Encoding.ASCII.GetBytes(string.Format("<IMAGE TYPE=\"RAW\" WIDTH=\"{0}\" HEIGHT=\"{1}\" />\r\n", Width, Height));
            Send(header.Concat(pixels).ToArray());
            Console.WriteLine("image {0}x{1} sent", Width, Height);
        }
    }
}
