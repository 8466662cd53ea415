// Stands in for a CR1xx code reader (CR110) that the CR1xx DTM (105, through the communication
// DTM's framing protocol 011) and its firmware reload (103) talk to over a serial line. It sits on
// one end of a socat pty pair. Every message is framed STX, text, CR LF. It holds the reader's
// parameter image (999 bytes, zero until set): "PT30" + bank + address(3) + hex + BCC writes into
// it and answers "PS0" (or "PSn" on a bad checksum, bad data or address), "PR03" + address(3) +
// length(3) answers "PT300" + address + hex + BCC. It answers the terminal's commands and takes a
// firmware image through the reload steps (V, UI1, UL blocks, UQ). It prints what it receives;
// after each change of its image "IMG <hex of the first 512 bytes>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CR1xxDevice
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono CR1xxDevice.exe <pty> [--name CR110] [--series \"CR 110\"] [--version \"V 1.0.0\"] [--date 2024-01-15] [--label TEXT] [--set ADDRESS=HEX,...]");
                return 2;
            }
            Reader reader = new Reader();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--name": reader.Name = args[i + 1]; break;
                    case "--series": reader.Series = args[i + 1]; break;
                    case "--version": reader.Version = args[i + 1]; break;
                    case "--date": reader.Date = args[i + 1]; break;
                    case "--label": reader.Label = args[i + 1]; break;
                    case "--set":
                        foreach (string item in args[i + 1].Split(','))
                        {
                            string[] p = item.Split('=');
                            reader.Write(int.Parse(p[0]), p[1]);
                        }
                        break;
                }
            }
            reader.PrintImage();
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
        private const byte STX = 0x02, CR = 0x0D, LF = 0x0A;

        private readonly byte[] m_image = new byte[999];
        private readonly List<byte> m_in = new List<byte>();
        private readonly List<byte> m_firmware = new List<byte>();
        private bool m_reload;
        private bool m_decoding;
        private Stream m_port;

        public string Name = "CR110";
        public string Series = "CR 110";
        public string Version = "V 1.0.0";
        public string Date = "2024-01-15";
        public string Label = "0123456789";

        public void Run(Stream port)
        {
            m_port = port;
            byte[] buffer = new byte[4096];
            while (true)
            {
                int count = port.Read(buffer, 0, buffer.Length);
                if (count <= 0) break;
                m_in.AddRange(buffer.Take(count));
                while (Step()) { }
            }
        }

        /// <summary>Takes one framed message off the input; false when none is complete.</summary>
        private bool Step()
        {
            int start = m_in.IndexOf(STX);
            if (start < 0)
            {
                m_in.Clear();
                return false;
            }
            for (int i = start + 1; i + 1 < m_in.Count; i++)
            {
                if (m_in[i] == CR && m_in[i + 1] == LF)
                {
                    byte[] message = m_in.Skip(start + 1).Take(i - start - 1).ToArray();
                    m_in.RemoveRange(0, i + 2);
                    Handle(message);
                    return true;
                }
            }
            return false;
        }

        private void Answer(string text)
        {
            Answer(Encoding.ASCII.GetBytes(text));
        }

        private void Answer(byte[] text)
        {
            List<byte> frame = new List<byte> { STX };
            frame.AddRange(text);
            frame.Add(CR);
            frame.Add(LF);
            m_port.Write(frame.ToArray(), 0, frame.Count);
            m_port.Flush();
        }

        private void Handle(byte[] message)
        {
            string text = Encoding.ASCII.GetString(message);
            Console.WriteLine("received '{0}'", text.Length > 60 ? text.Substring(0, 60) + "..." : text);
            if (text.StartsWith("PT"))
            {
                Answer(ParameterWrite(message));
                return;
            }
            if (text.StartsWith("PR"))
            {
                Answer(ParameterRead(text));
                return;
            }
            if (text.StartsWith("UL") && m_reload)
            {
                Answer(ReloadBlock(text));
                return;
            }
            switch (text)
            {
                case "V":
                    Answer(Series + "  " + Version + "  " + Date);
                    break;
                case "ID?":
                    Answer(Name);
                    break;
                case "PC20":
                    Array.Clear(m_image, 0, m_image.Length);
                    Console.WriteLine("factory default");
                    PrintImage();
                    Answer("PS0");
                    break;
                case "+":
                case "C+":
                    m_decoding = true;
                    Console.WriteLine("decoding on, read " + Label);
                    Answer(Label);
                    break;
                case "-":
                case "C-":
                case "H":
                case "OA1":
                case "OD1":
                    if (text != "OA1" && text != "OD1") m_decoding = false;
                    Console.WriteLine("{0}: decoding {1}", text, m_decoding ? "on" : "off");
                    Answer(text);
                    break;
                case "UI1":
                    m_reload = true;
                    m_firmware.Clear();
                    Console.WriteLine("reload: started");
                    Answer("US0");
                    break;
                case "UQ":
                    if (m_reload) Console.WriteLine("reload: firmware of {0} bytes installed", m_firmware.Count);
                    m_reload = false;
                    Answer("US0");
                    break;
                default:
                    // A command the reader does not know is echoed back with a question mark.
                    Answer(text + "?");
                    break;
            }
        }

        /// <summary>
        /// "PT" + BCC mode + set type + bank + address(3) + hex data + BCC.
        /// </summary>
        private string ParameterWrite(byte[] message)
        {
            string text = Encoding.ASCII.GetString(message);
            int mode;
            if (text.Length < 8 || !int.TryParse(text.Substring(2, 1), out mode)) return "PS2";
            int end = message.Length;
            if (mode != 0)
            {
                end--;
                if (Bcc(message, end, mode) != message[end])
                {
                    Console.WriteLine("parameter write: checksum wrong");
                    return "PS4";
                }
            }
            int address;
            if (!int.TryParse(text.Substring(5, 3), NumberStyles.None, CultureInfo.InvariantCulture, out address)) return "PS7";
            string hex = text.Substring(8, end - 8);
            if (hex.Length % 2 != 0) return "PS5";
            if (address + hex.Length / 2 > m_image.Length) return "PS7";
            if (!Write(address, hex)) return "PS6";
            Console.WriteLine("parameter write: {0} bytes at {1}{2}", hex.Length / 2, address, text[4] == '2' ? " (last)" : "");
            PrintImage();
            return "PS0";
        }

        /// <summary>
        /// "PR" + BCC mode + set type + address(3) + length(3): the bytes as "PT" + mode + set type +
        /// "0" + address + hex (+ BCC when the mode is not 0).
        /// </summary>
        private byte[] ParameterRead(string text)
        {
            int mode, address, length;
            if (text.Length != 10 || !int.TryParse(text.Substring(2, 1), out mode)
                || !int.TryParse(text.Substring(4, 3), out address) || !int.TryParse(text.Substring(7, 3), out length)
                || address + length > m_image.Length)
            {
                return Encoding.ASCII.GetBytes("PS1");
            }
            Console.WriteLine("parameter read: {0} bytes at {1}", length, address);
            StringBuilder answer = new StringBuilder("PT" + text.Substring(2, 2) + "0" + text.Substring(4, 3));
            for (int i = address; i < address + length; i++) answer.AppendFormat("{0:x2}", m_image[i]);
            List<byte> bytes = Encoding.ASCII.GetBytes(answer.ToString()).ToList();
            if (mode != 0) bytes.Add(Bcc(bytes.ToArray(), bytes.Count, mode));
            return bytes.ToArray();
        }

        /// <summary>"UL" + address(8 hex) + count(3) + hex data: one block of the firmware image.</summary>
        private string ReloadBlock(string text)
        {
            uint address;
            int count;
            if (text.Length < 13 || !uint.TryParse(text.Substring(2, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address)
                || !int.TryParse(text.Substring(10, 3), out count) || text.Length != 13 + 2 * count || address != m_firmware.Count)
            {
                Console.WriteLine("reload: bad block");
                return "US1";
            }
            for (int i = 0; i < count; i++) m_firmware.Add(byte.Parse(text.Substring(13 + 2 * i, 2), NumberStyles.HexNumber));
            return "US0";
        }

        public bool Write(int address, string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out data[i])) return false;
            }
            Array.Copy(data, 0, m_image, address, data.Length);
            return true;
        }

        /// <summary>XOR of the bytes, 7 bits, moved out of the control characters as the mode says.</summary>
        private static byte Bcc(byte[] data, int count, int mode)
        {
            byte bcc = 0;
            for (int i = 0; i < count; i++) bcc ^= data[i];
            bcc &= 0x7F;
            if (mode == 1)
            {
                if (bcc < 0x30) bcc += 0x30;
                else if (bcc > 0x6F) bcc -= 0x10;
            }
            else if (mode >= 2)
            {
                if (bcc < 0x20) bcc += 0x20;
                else if (mode == 3 && bcc == 0x7F) bcc = 0x20;
            }
            return bcc;
        }

        public void PrintImage()
        {
            Console.WriteLine("IMG " + BitConverter.ToString(m_image, 0, 512).Replace("-", ""));
        }
    }
}
