// Device stand-in (stubs/devices): a serial device on one end of a socat pty pair that speaks the
// framing protocol (011): prefix, data, optional BCC (modes 1-3 as the plug-in computes them),
// postfix. Each request frame is answered from the parameter table, framed the same way. A request
// whose BCC does not match is not answered. Silent (answers nothing) when Mute is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace LeStdDevice
{
    public class FramingDevice : IDisposable
    {
        private readonly FileStream m_port;
        private readonly byte[] m_prefix;
        private readonly byte[] m_postfix;
        private readonly int m_bccMode;
        private readonly ParameterTable m_table;
        private readonly Thread m_thread;

        public FramingDevice(string ptyPath, byte[] prefix, byte[] postfix, int bccMode, ParameterTable table)
        {
            m_port = new FileStream(ptyPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            m_prefix = prefix;
            m_postfix = postfix;
            m_bccMode = bccMode;
            m_table = table;
            m_thread = new Thread(Run) { IsBackground = true, Name = "FramingDevice" };
            m_thread.Start();
        }

        public bool Mute { get; set; }

        public static byte Bcc(byte[] data, int mode)
        {
            byte bcc = 0;
            foreach (byte b in data)
                bcc ^= b;
            bcc &= 0x7F;
            switch (mode)
            {
                case 1:
                    if (bcc < 0x30) bcc += 0x30;
                    else if (bcc > 0x6F) bcc -= 0x10;
                    break;
                case 2:
                    if (bcc < 0x20) bcc += 0x20;
                    break;
                case 3:
                    if (bcc < 0x20) bcc += 0x20;
                    else if (bcc == 0x7F) bcc = 0x20;
                    break;
            }
            return bcc;
        }

        private void Run()
        {
            List<byte> buffer = new List<byte>();
            byte[] one = new byte[256];
            try
            {
                int read;
                while ((read = m_port.Read(one, 0, one.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                        buffer.Add(one[i]);
                    byte[] request;
                    while ((request = CutFrame(buffer)) != null)
                    {
                        if (!Mute)
                            Send(m_table.Answer(request));
                    }
                }
            }
            catch (Exception)
            {
                // port closed
            }
        }

        /// <summary>Takes the first complete frame out of the buffer; null while none is complete.</summary>
        private byte[] CutFrame(List<byte> buffer)
        {
            int start = IndexOf(buffer, m_prefix, 0);
            if (start < 0)
                return null;
            int end = IndexOf(buffer, m_postfix, start + m_prefix.Length);
            if (end < 0)
                return null;
            int bccLength = m_bccMode != 0 ? 1 : 0;
            int dataLength = end - start - m_prefix.Length - bccLength;
            byte[] data = buffer.GetRange(start + m_prefix.Length, Math.Max(0, dataLength)).ToArray();
            bool valid = dataLength >= 0 && (bccLength == 0 || buffer[end - 1] == Bcc(data, m_bccMode));
            buffer.RemoveRange(0, end + m_postfix.Length);
            return valid ? data : null;
        }

        private static int IndexOf(List<byte> buffer, byte[] pattern, int from)
        {
            if (pattern.Length == 0)
                return from <= buffer.Count ? (from == 0 ? 0 : buffer.Count) : -1;
            for (int i = from; i + pattern.Length <= buffer.Count; i++)
            {
                int k = 0;
                while (k < pattern.Length && buffer[i + k] == pattern[k])
                    k++;
                if (k == pattern.Length)
                    return i;
            }
            return -1;
        }

        private void Send(byte[] data)
        {
            MemoryStream frame = new MemoryStream();
            frame.Write(m_prefix, 0, m_prefix.Length);
            frame.Write(data, 0, data.Length);
            if (m_bccMode != 0)
                frame.WriteByte(Bcc(data, m_bccMode));
            frame.Write(m_postfix, 0, m_postfix.Length);
            byte[] bytes = frame.ToArray();
            m_port.Write(bytes, 0, bytes.Length);
            m_port.Flush();
        }

        public void Dispose()
        {
            m_port.Dispose();
        }
    }
}
