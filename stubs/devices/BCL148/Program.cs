// Stands in for the BCL148 barcode reader that the BCL148 DTM (100, through 011's framing protocol) talks
// to over a serial line. It sits on one end of a socat pty pair, takes the telegrams framed as STX ... CR LF
// (with a BCC before CR LF when started with --bcc), and holds the reader's parameter image: "PT" writes a
// part of it (answered PS0, or PSn for a wrong checksum, address or data), "PR" reads a part ("PT" with
// the address and the bytes in hex), "H" resets (S), "PC20" restores the image it was started with (PS0),
// "V" gives its version, ESC f+nnn opens the reading gate at focus nnn (the label it reads), ESC f- closes
// it (its no-read text); any other text is echoed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BCL148Device
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono BCL148Device.exe <pty> [--size N] [--set ADDR=HEX,...] [--version TEXT] [--label TEXT] [--noread TEXT] [--bcc MODE]");
                return 2;
            }
            Reader reader = new Reader();
            int size = 256;
            string set = null;
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--size": size = int.Parse(args[i + 1]); break;
                    case "--set": set = args[i + 1]; break;
                    case "--version": reader.Version = args[i + 1]; break;
                    case "--label": reader.Label = args[i + 1]; break;
                    case "--noread": reader.NoRead = args[i + 1]; break;
                    case "--bcc": reader.FrameBcc = int.Parse(args[i + 1]); break;
                }
            }
            reader.Factory = new byte[size];
            if (set != null)
            {
                foreach (string item in set.Split(','))
                {
                    string[] p = item.Split('=');
                    byte[] value = Reader.FromHex(p[1]);
                    Array.Copy(value, 0, reader.Factory, int.Parse(p[0]), value.Length);
                }
            }
            reader.Image = (byte[])reader.Factory.Clone();
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("ready on " + args[0]);
                reader.Run(port);
            }
            return 0;
        }
    }

    internal sealed class Reader
    {
        private const byte STX = 0x02, CR = 0x0D, LF = 0x0A, ESC = 0x1B;

        public byte[] Factory;
        public byte[] Image;
        public string Version = "BCL148 V 6.10";
        public string Label = "4711";
        public string NoRead = "?";
        /// <summary>The framing's BCC mode (0: none), as the framing protocol page sets it.</summary>
        public int FrameBcc;
        public int Focus;

        private readonly List<byte> m_in = new List<byte>();
        private Stream m_port;

        public void Run(Stream port)
        {
            m_port = port;
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = port.Read(buffer, 0, buffer.Length);
                if (count <= 0) break;
                for (int i = 0; i < count; i++) m_in.Add(buffer[i]);
                int end;
                while ((end = IndexOfEnd()) >= 0)
                {
                    int start = m_in.IndexOf(STX);
                    byte[] telegram = start >= 0 && start < end ? m_in.Skip(start + 1).Take(end - start - 1).ToArray() : new byte[0];
                    m_in.RemoveRange(0, end + 2);
                    if (FrameBcc != 0 && telegram.Length > 0)
                    {
                        byte bcc = telegram[telegram.Length - 1];
                        telegram = telegram.Take(telegram.Length - 1).ToArray();
                        if (bcc != Bcc(telegram, FrameBcc)) { Console.WriteLine("frame BCC wrong"); continue; }
                    }
                    Telegram(telegram);
                }
            }
        }

        private int IndexOfEnd()
        {
            for (int i = 0; i + 1 < m_in.Count; i++)
                if (m_in[i] == CR && m_in[i + 1] == LF) return i;
            return -1;
        }

        private void Send(string text)
        {
            List<byte> frame = new List<byte> { STX };
            byte[] data = Encoding.ASCII.GetBytes(text);
            frame.AddRange(data);
            if (FrameBcc != 0) frame.Add(Bcc(data, FrameBcc));
            frame.Add(CR);
            frame.Add(LF);
            m_port.Write(frame.ToArray(), 0, frame.Count);
            m_port.Flush();
            Console.WriteLine("-> " + text);
        }

        private void Telegram(byte[] telegram)
        {
            string text = Encoding.ASCII.GetString(telegram);
            Console.WriteLine("<- " + text.Replace("\x1b", "<ESC>"));
            if (text.StartsWith("PT")) Write(telegram);
            else if (text.StartsWith("PR")) Read(text);
            else if (text == "PC20") { Image = (byte[])Factory.Clone(); Send("PS0"); }
            else if (text == "H") Send("S");
            else if (text == "V") Send(Version);
            else if (telegram.Length >= 3 && telegram[0] == ESC && telegram[1] == 'f')
            {
                if (telegram[2] == '+')
                {
                    int.TryParse(text.Substring(3), out Focus);
                    Send(Label);
                }
                else Send(NoRead);
            }
            else Send(text);
        }

        /// <summary>"PT" bcc type flag address(3) hex [bcc]: writes the bytes at the address.</summary>
        private void Write(byte[] telegram)
        {
            string text = Encoding.ASCII.GetString(telegram);
            if (text.Length < 8 || !char.IsDigit(text[2])) { Send("PS2"); return; }
            int mode = text[2] - '0';
            int length = telegram.Length;
            if (mode != 0)
            {
                if (telegram[length - 1] != Bcc(telegram.Take(length - 1).ToArray(), mode)) { Send("PS4"); return; }
                length--;
            }
            int address;
            if (!int.TryParse(text.Substring(5, 3), out address)) { Send("PS7"); return; }
            byte[] data = FromHex(text.Substring(8, length - 8));
            if (data == null) { Send("PS6"); return; }
            if (address + data.Length > Image.Length) { Send("PS5"); return; }
            Array.Copy(data, 0, Image, address, data.Length);
            Console.WriteLine("image {0}..{1}: {2}", address, address + data.Length - 1, BitConverter.ToString(data).Replace("-", ""));
            Send("PS0");
        }

        /// <summary>"PR" bcc type address(3) length(3): answers "PT000" address and the bytes in hex.</summary>
        private void Read(string text)
        {
            int address, length;
            if (text.Length < 10 || !int.TryParse(text.Substring(4, 3), out address) || !int.TryParse(text.Substring(7, 3), out length)) { Send("PS2"); return; }
            if (address + length > Image.Length) { Send("PS5"); return; }
            StringBuilder answer = new StringBuilder("PT000" + address.ToString("000"));
            for (int i = address; i < address + length; i++) answer.Append(Image[i].ToString("x2"));
            Send(answer.ToString());
        }

        public static byte[] FromHex(string hex)
        {
            if (hex.Length % 2 != 0) return null;
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out data[i])) return null;
            }
            return data;
        }

        /// <summary>The XOR of the bytes in 7 bits, moved into the printable range as the checksum type says.</summary>
        private static byte Bcc(byte[] data, int mode)
        {
            byte sum = 0;
            foreach (byte b in data) sum ^= b;
            sum &= 0x7F;
            switch (mode)
            {
                case 1: if (sum < 0x30) sum += 0x30; else if (sum > 0x6F) sum -= 0x10; break;
                case 2: if (sum < 0x20) sum += 0x20; break;
                case 3: if (sum < 0x20) sum += 0x20; else if (sum == 0x7F) sum = 0x20; break;
            }
            return sum;
        }
    }
}
