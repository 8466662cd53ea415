// Part of the stand-in for the mDNS client that 004_AlrotraLANDiscovery calls under the Makaretu.Dns
// names (the served Makaretu packages don't fit its calls). DNS message model (RFC 1035) with the
// record types an mDNS service answer carries (PTR, SRV, TXT, A, AAAA), read from and written to
// the wire, names compressed on reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Makaretu.Dns
{
    /// <summary>DNS class (RFC 1035 3.2.4).</summary>
    public enum Class : ushort
    {
        IN = 1,
        CS = 2,
        CH = 3,
        HS = 4,
        ANY = 255
    }

    /// <summary>DNS resource record type (RFC 1035 3.2.2 and later).</summary>
    public enum DnsType : ushort
    {
        A = 1,
        NS = 2,
        CNAME = 5,
        PTR = 12,
        TXT = 16,
        AAAA = 28,
        SRV = 33,
        NSEC = 47,
        ANY = 255
    }

    public class Question
    {
        public string Name { get; set; }
        public DnsType Type { get; set; }
        public Class Class { get; set; }
        /// <summary>mDNS: the asker wants a unicast answer (top bit of the class).</summary>
        public bool UnicastResponse { get; set; }
    }

    public class ResourceRecord
    {
        public string Name { get; set; }
        public DnsType Type { get; set; }
        public Class Class { get; set; }
        /// <summary>mDNS: the record replaces others of its name and type (top bit of the class).</summary>
        public bool CacheFlush { get; set; }
        public TimeSpan TTL { get; set; }
        /// <summary>The raw RDATA of a record type this model doesn't know.</summary>
        public byte[] Data { get; set; }

        internal virtual void ReadData(DnsReader reader, int length)
        {
            Data = reader.ReadBytes(length);
        }

        internal virtual void WriteData(DnsWriter writer)
        {
            writer.WriteBytes(Data ?? new byte[0]);
        }

        /// <summary>
        /// ToString gives only the name and the type in this stub, whereas the Makaretu
        /// ResourceRecord renders the whole record in presentation (master file) text.
        /// </summary>
        public override string ToString()
        {
            return Name + " " + Type;
        }
    }

    public class ARecord : ResourceRecord
    {
        public ARecord()
        {
            Type = DnsType.A;
        }

        public IPAddress Address { get; set; }

        internal override void ReadData(DnsReader reader, int length)
        {
            Address = new IPAddress(reader.ReadBytes(length));
        }

        internal override void WriteData(DnsWriter writer)
        {
            writer.WriteBytes(Address.GetAddressBytes());
        }
    }

    public class AAAARecord : ARecord
    {
        public AAAARecord()
        {
            Type = DnsType.AAAA;
        }
    }

    public class PTRRecord : ResourceRecord
    {
        public PTRRecord()
        {
            Type = DnsType.PTR;
        }

        public string DomainName { get; set; }

        internal override void ReadData(DnsReader reader, int length)
        {
            DomainName = reader.ReadName();
        }

        internal override void WriteData(DnsWriter writer)
        {
            writer.WriteName(DomainName);
        }
    }

    public class SRVRecord : ResourceRecord
    {
        public SRVRecord()
        {
            Type = DnsType.SRV;
        }

        public ushort Priority { get; set; }
        public ushort Weight { get; set; }
        public ushort Port { get; set; }
        public string Target { get; set; }

        internal override void ReadData(DnsReader reader, int length)
        {
            Priority = reader.ReadUInt16();
            Weight = reader.ReadUInt16();
            Port = reader.ReadUInt16();
            Target = reader.ReadName();
        }

        internal override void WriteData(DnsWriter writer)
        {
            writer.WriteUInt16(Priority);
            writer.WriteUInt16(Weight);
            writer.WriteUInt16(Port);
            writer.WriteName(Target);
        }
    }

    public class TXTRecord : ResourceRecord
    {
        public TXTRecord()
        {
            Type = DnsType.TXT;
            Strings = new List<string>();
        }

        /// <summary>The character strings, e.g. "key=value".</summary>
        public List<string> Strings { get; set; }

        internal override void ReadData(DnsReader reader, int length)
        {
            Strings = new List<string>();
            int end = reader.Position + length;
            while (reader.Position < end)
            {
                int count = reader.ReadByte();
                Strings.Add(Encoding.UTF8.GetString(reader.ReadBytes(count)));
            }
        }

        internal override void WriteData(DnsWriter writer)
        {
            foreach (string s in Strings)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(s);
                writer.WriteByte((byte)bytes.Length);
                writer.WriteBytes(bytes);
            }
        }
    }

    /// <summary>A DNS message: header, questions and the three record sections.</summary>
    public class Message
    {
        public Message()
        {
            Questions = new List<Question>();
            Answers = new List<ResourceRecord>();
            AuthorityRecords = new List<ResourceRecord>();
            AdditionalRecords = new List<ResourceRecord>();
        }

        public ushort Id { get; set; }
        /// <summary>True for a response (QR bit).</summary>
        public bool QR { get; set; }
        public bool AA { get; set; }
        public List<Question> Questions { get; private set; }
        public List<ResourceRecord> Answers { get; private set; }
        public List<ResourceRecord> AuthorityRecords { get; private set; }
        public List<ResourceRecord> AdditionalRecords { get; private set; }

        public bool IsQuery
        {
            get { return !QR; }
        }

        public bool IsResponse
        {
            get { return QR; }
        }

        public byte[] ToByteArray()
        {
            var writer = new DnsWriter();
            writer.WriteUInt16(Id);
            // Only the QR and AA bits are set in the flags word here, so opcode, TC, RD, RA and
            // the response code always go out as zero; the Makaretu Message keeps these as
            // properties of their own and writes them.
            writer.WriteUInt16((ushort)((QR ? 0x8000 : 0) | (AA ? 0x0400 : 0)));
            writer.WriteUInt16((ushort)Questions.Count);
            writer.WriteUInt16((ushort)Answers.Count);
            writer.WriteUInt16((ushort)AuthorityRecords.Count);
            writer.WriteUInt16((ushort)AdditionalRecords.Count);
            foreach (Question q in Questions)
            {
                writer.WriteName(q.Name);
                writer.WriteUInt16((ushort)q.Type);
                writer.WriteUInt16((ushort)((ushort)q.Class | (q.UnicastResponse ? 0x8000 : 0)));
            }
            foreach (ResourceRecord r in Answers)
                WriteRecord(writer, r);
            foreach (ResourceRecord r in AuthorityRecords)
                WriteRecord(writer, r);
            foreach (ResourceRecord r in AdditionalRecords)
                WriteRecord(writer, r);
            return writer.ToArray();
        }

        private static void WriteRecord(DnsWriter writer, ResourceRecord r)
        {
            writer.WriteName(r.Name);
            writer.WriteUInt16((ushort)r.Type);
            writer.WriteUInt16((ushort)((ushort)r.Class | (r.CacheFlush ? 0x8000 : 0)));
            writer.WriteUInt32((uint)r.TTL.TotalSeconds);
            int lengthAt = writer.Position;
            writer.WriteUInt16(0);
            int start = writer.Position;
            r.WriteData(writer);
            writer.PatchUInt16(lengthAt, (ushort)(writer.Position - start));
        }

        /// <summary>Reads a message from the wire; throws InvalidDataException on a malformed one.</summary>
        public static Message Read(byte[] buffer, int length)
        {
            var reader = new DnsReader(buffer, length);
            var message = new Message();
            message.Id = reader.ReadUInt16();
            // Of the flags word this stub keeps only QR and AA and drops the other header bits,
            // unlike the Makaretu Message, which reads opcode, TC, RD, RA and the response code
            // into their own properties.
            ushort flags = reader.ReadUInt16();
            message.QR = (flags & 0x8000) != 0;
            message.AA = (flags & 0x0400) != 0;
            int qd = reader.ReadUInt16();
            int an = reader.ReadUInt16();
            int ns = reader.ReadUInt16();
            int ar = reader.ReadUInt16();
            for (int i = 0; i < qd; i++)
            {
                var q = new Question { Name = reader.ReadName(), Type = (DnsType)reader.ReadUInt16() };
                ushort klass = reader.ReadUInt16();
                q.Class = (Class)(klass & 0x7FFF);
                q.UnicastResponse = (klass & 0x8000) != 0;
                message.Questions.Add(q);
            }
            for (int i = 0; i < an; i++)
                message.Answers.Add(ReadRecord(reader));
            for (int i = 0; i < ns; i++)
                message.AuthorityRecords.Add(ReadRecord(reader));
            for (int i = 0; i < ar; i++)
                message.AdditionalRecords.Add(ReadRecord(reader));
            return message;
        }

        private static ResourceRecord ReadRecord(DnsReader reader)
        {
            string name = reader.ReadName();
            var type = (DnsType)reader.ReadUInt16();
            ushort klass = reader.ReadUInt16();
            uint ttl = reader.ReadUInt32();
            int length = reader.ReadUInt16();
            ResourceRecord record;
            switch (type)
            {
                case DnsType.A: record = new ARecord(); break;
                case DnsType.AAAA: record = new AAAARecord(); break;
                case DnsType.PTR: record = new PTRRecord(); break;
                case DnsType.SRV: record = new SRVRecord(); break;
                case DnsType.TXT: record = new TXTRecord(); break;
                // Every type but these five, NS, CNAME and NSEC included, becomes a plain
                // ResourceRecord holding only raw Data here, whereas the Makaretu library reads
                // those types into record classes of their own with parsed fields.
                default: record = new ResourceRecord(); break;
            }
            record.Name = name;
            record.Type = type;
            record.Class = (Class)(klass & 0x7FFF);
            record.CacheFlush = (klass & 0x8000) != 0;
            record.TTL = TimeSpan.FromSeconds(ttl);
            int end = reader.Position + length;
            if (end > reader.Length)
                throw new InvalidDataException("Record data runs past the message.");
            record.ReadData(reader, length);
            reader.Position = end;
            return record;
        }
    }

    internal sealed class DnsReader
    {
        private readonly byte[] m_buffer;

        public DnsReader(byte[] buffer, int length)
        {
            m_buffer = buffer;
            Length = length;
        }

        public int Position { get; set; }
        public int Length { get; private set; }

        public byte ReadByte()
        {
            if (Position >= Length)
                throw new InvalidDataException("Message too short.");
            return m_buffer[Position++];
        }

        public ushort ReadUInt16()
        {
            return (ushort)((ReadByte() << 8) | ReadByte());
        }

        public uint ReadUInt32()
        {
            return ((uint)ReadUInt16() << 16) | ReadUInt16();
        }

        public byte[] ReadBytes(int count)
        {
            if (count < 0 || Position + count > Length)
                throw new InvalidDataException("Message too short.");
            var bytes = new byte[count];
            Buffer.BlockCopy(m_buffer, Position, bytes, 0, count);
            Position += count;
            return bytes;
        }

        /// <summary>Reads a domain name, following compression pointers (RFC 1035 4.1.4).</summary>
        public string ReadName()
        {
            var labels = new List<string>();
            int position = Position;
            int jumps = 0;
            int resume = -1;
            while (true)
            {
                if (position >= Length)
                    throw new InvalidDataException("Name runs past the message.");
                int len = m_buffer[position++];
                if (len == 0)
                    break;
                if ((len & 0xC0) == 0xC0)
                {
                    if (position >= Length || ++jumps > 64)
                        throw new InvalidDataException("Bad name pointer.");
                    int pointer = ((len & 0x3F) << 8) | m_buffer[position++];
                    if (resume < 0)
                        resume = position;
                    position = pointer;
                    continue;
                }
                if (position + len > Length)
                    throw new InvalidDataException("Label runs past the message.");
                labels.Add(Encoding.UTF8.GetString(m_buffer, position, len));
                position += len;
            }
            Position = resume >= 0 ? resume : position;
            return string.Join(".", labels.ToArray());
        }
    }

    internal sealed class DnsWriter
    {
        private readonly MemoryStream m_stream = new MemoryStream();

        public int Position
        {
            get { return (int)m_stream.Position; }
        }

        public void WriteByte(byte value)
        {
            m_stream.WriteByte(value);
        }

        public void WriteBytes(byte[] bytes)
        {
            m_stream.Write(bytes, 0, bytes.Length);
        }

        public void WriteUInt16(ushort value)
        {
            WriteByte((byte)(value >> 8));
            WriteByte((byte)value);
        }

        public void WriteUInt32(uint value)
        {
            WriteUInt16((ushort)(value >> 16));
            WriteUInt16((ushort)value);
        }

        public void PatchUInt16(int position, ushort value)
        {
            byte[] buffer = m_stream.GetBuffer();
            buffer[position] = (byte)(value >> 8);
            buffer[position + 1] = (byte)value;
        }

        /// <summary>Writes a name as labels (no compression).</summary>
        public void WriteName(string name)
        {
            // Every name is written out label by label in full here, whereas the Makaretu writer
            // points a repeated name back at its earlier occurrence in the message.
            foreach (string label in (name ?? string.Empty).TrimEnd('.').Split('.'))
            {
                if (label.Length == 0)
                    continue;
                byte[] bytes = Encoding.UTF8.GetBytes(label);
                if (bytes.Length > 63)
                    throw new ArgumentException("Label longer than 63 bytes: " + label);
                WriteByte((byte)bytes.Length);
                WriteBytes(bytes);
            }
            WriteByte(0);
        }

        public byte[] ToArray()
        {
            return m_stream.ToArray();
        }
    }
}
