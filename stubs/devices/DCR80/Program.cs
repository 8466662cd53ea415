// Stands in for the DCR80 code reader that the DCR80 DTM (065, its terminal and image viewer in 092)
// talks to over a serial line with 014's MX1020 framing: the reader gets bare ASCII commands and ends
// every reply with ACK (0x06). It sits on one end of a socat pty pair, takes one command per burst of
// bytes, and holds a table of one-byte registers (0 .. count-1):
//   J                 -> d                     (start of a download)
//   =(<reg hex>)<hex> -> d, or e<text> for a register it doesn't have
//   Z1                -> d                     (restart)
//   <                 -> d and the register values in hex from register 0, each followed by a space
//   I                 -> ACK, then its version text as data of its own
//   P(35)..., $+03/05/06, P(C4).., #+03, P(43)#.. -> d (read timeout, start reading, continuous
//                        reading, beep, image mode)
//   N                 -> d, its pictures deleted
//   $+07              -> d, and a new picture<N>.pgm (a small P5 graymap it makes) is on its file list
//   L                 -> "file-list", its pictures, "dEOF"
//   ^<picture>        -> "\t(<size>)\n", the picture, "dEOF"
//   anything else     -> ACK, then the text echoed as the reader's data
// The reader's data (version text, echo) follows the command's ACK as a message of its own, ending with
// ACK too: with no request waiting, the communication DTM hands it to the channel's subscriber (the
// terminal page). Its version and the registers it has or lacks come from the start options, never from the DTM.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DCR80Device
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono DCR80Device.exe <pty> [--version TEXT] [--registers COUNT] [--lack REG,...] [--set REG=VALUE,...] (numbers in hex)");
                return 2;
            }
            Reader reader = new Reader();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--version": reader.Version = args[i + 1]; break;
                    case "--registers": reader.Resize(Convert.ToInt32(args[i + 1], 16)); break;
                    case "--lack": foreach (string r in args[i + 1].Split(',')) reader.Lack(Convert.ToInt32(r, 16)); break;
                    case "--set":
                        foreach (string s in args[i + 1].Split(','))
                        {
                            string[] p = s.Split('=');
                            reader.Set(Convert.ToInt32(p[0], 16), Convert.ToInt32(p[1], 16));
                        }
                        break;
                }
            }
            // The replies go out through a second stream on the port's handle: Mono's FileStream keeps one
            // buffer for reading and writing, which the reader thread and Reply would share (a reply then
            // went out twice, and the DTM took the copy as the answer to its next command).
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            using (FileStream replies = new FileStream(port.SafeFileHandle, FileAccess.Write, 1))
            {
                Console.WriteLine("ready on " + args[0]);
                reader.Run(port, replies);
            }
            return 0;
        }
    }

    internal sealed class Reader
    {
        private const byte ACK = 0x06;

        /// <summary>A command ends when no further byte follows within this time.</summary>
        private const int CommandGapMs = 40;

        private readonly SortedDictionary<int, int> m_registers = new SortedDictionary<int, int>();
        private readonly List<string> m_pictures = new List<string>();
        private readonly List<byte> m_in = new List<byte>();
        private int m_pictureCount;
        /// <summary>The stream Reply writes to: not the one the reader thread reads from.</summary>
        private Stream m_port;

        public string Version = "DCR80 V1.00";

        public Reader()
        {
            Resize(0x4A);
        }

        public void Resize(int count)
        {
            m_registers.Clear();
            for (int i = 0; i < count; i++) m_registers[i] = 0;
        }

        public void Lack(int register)
        {
            m_registers.Remove(register);
        }

        public void Set(int register, int value)
        {
            m_registers[register] = value;
        }

        public void Run(Stream port, Stream replies)
        {
            m_port = replies;
            Thread input = new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int count;
                while ((count = port.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (m_in)
                    {
                        m_in.AddRange(buffer.Take(count));
                        Monitor.PulseAll(m_in);
                    }
                }
            }) { IsBackground = true };
            input.Start();
            while (true)
            {
                byte[] command;
                lock (m_in)
                {
                    while (m_in.Count == 0) Monitor.Wait(m_in);
                    int seen;
                    do
                    {
                        seen = m_in.Count;
                        Monitor.Wait(m_in, CommandGapMs);
                    }
                    while (m_in.Count != seen);
                    command = m_in.ToArray();
                    m_in.Clear();
                }
                Handle(command);
            }
        }

        private void Reply(byte[] data)
        {
            byte[] reply = data.Concat(new[] { ACK }).ToArray();
            m_port.Write(reply, 0, reply.Length);
            m_port.Flush();
        }

        private void Reply(string text)
        {
            Reply(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>Data the reader sends on its own, after the reply to the command has gone.</summary>
        private void Data(byte[] data)
        {
            Thread.Sleep(200);
            Reply(data);
        }

        private void Handle(byte[] command)
        {
            string text = Encoding.ASCII.GetString(command);
            Console.WriteLine("received: " + string.Concat(text.Select(c => c < ' ' ? string.Format("<{0:X2}>", (int)c) : c.ToString())));
            if (text == "N")
            {
                m_pictures.Clear();
                Reply("d");
            }
            else if (text == "J" || text == "Z1" || text.StartsWith("P(") || text == "$\x03" || text == "$\x05" || text == "$\x06" || text == "#\x03")
            {
                Reply("d");
            }
            else if (text.StartsWith("=("))
            {
                int close = text.IndexOf(')');
                int register, value;
                if (close < 0 || !int.TryParse(text.Substring(2, close - 2), NumberStyles.HexNumber, null, out register)
                    || !int.TryParse(text.Substring(close + 1), NumberStyles.HexNumber, null, out value))
                {
                    Reply("e" + "invalid command " + text);
                }
                else if (!m_registers.ContainsKey(register))
                {
                    Console.WriteLine("no register {0:X2}", register);
                    Reply(string.Format("eregister {0:X2} unknown", register));
                }
                else
                {
                    m_registers[register] = value;
                    Console.WriteLine("REG {0:X2}={1:X2}", register, value);
                    Reply("d");
                }
            }
            else if (text == "<")
            {
                StringBuilder values = new StringBuilder("d");
                for (int r = 0; m_registers.ContainsKey(r); r++) values.AppendFormat("{0:X2} ", m_registers[r]);
                Reply(values.ToString());
            }
            else if (text == "I")
            {
                Reply("");
                Data(Encoding.ASCII.GetBytes(Version));
            }
            else if (text == "$\x07")
            {
                m_pictureCount++;
                m_pictures.Add(string.Format("picture{0}.pgm", m_pictureCount));
                Console.WriteLine("captured " + m_pictures.Last());
                Reply("d");
            }
            else if (text == "L")
            {
                Reply("file-list\r\n" + string.Concat(m_pictures.Select(p => p + "\r\n")) + "dEOF");
            }
            else if (text.StartsWith("^") && m_pictures.Contains(text.Substring(1)))
            {
                byte[] picture = Picture(int.Parse(text.Substring(8, text.Length - 12)));
                Console.WriteLine("sending {0} ({1} bytes)", text.Substring(1), picture.Length);
                Reply(Encoding.ASCII.GetBytes(string.Format("\t({0})\n", picture.Length)).Concat(picture).Concat(Encoding.ASCII.GetBytes("dEOF")).ToArray());
            }
            else
            {
                Reply("");
                Data(command);
            }
        }

        /// <summary>
        /// A 64 x 48 P5 graymap: a diagonal gradient whose stripes move with the picture's number.
        /// Its grey values stay above 0x20, so no sample is read as the ACK that ends the reply.
        /// </summary>
        private static byte[] Picture(int number)
        {
            const int width = 64, height = 48;
            List<byte> data = new List<byte>(Encoding.ASCII.GetBytes(string.Format("P5\n{0} {1}\n255\n", width, height)));
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    data.Add((byte)(0x20 + (((x + y + 8 * number) * 6) % 0xD0)));
            return data.ToArray();
        }
    }
}
