// Stand-in for Le.RS4.Config.DynamicConfig (the RS4 configuration library), which no registry here
// serves. Holds only the members 102's ImportFromRS4Item calls: it loads the layout (parameter name,
// byte offset, number of words), reads an RS4 configuration file (.rs) into the configuration image
// and hands out words and word arrays by parameter name.
//
// The .rs file, as 102/src/Service/ImportRS4Configuration.cs reads it: the elements <name>, <time>,
// <size> (hex) and <checksum> (hex), then "<data> " followed by size bytes. The checksum is the
// CRC-16 (polynomial 0x1021, start 0) of these bytes; XORed with 0xAA they give hex byte tokens
// separated by spaces: "{", the system id, one further token, the start and end address of the
// image part (hex), the image bytes from start to end, "}".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Le.RS4.Config
{
    public class DynamicConfig
    {
        private readonly Dictionary<string, DynamicType> m_parameters = new Dictionary<string, DynamicType>();
        private int m_size;
        private byte[] m_image;

        public void LoadLayoutFromContent(string content)
        {
            XElement layout = XElement.Parse(content);
            m_size = (int)layout.Attribute("size");
            m_parameters.Clear();
            foreach (XElement param in layout.Elements("param"))
            {
                string name = (string)param.Attribute("name");
                m_parameters[name] = new DynamicType(name, (int)param.Attribute("offset"), (int)param.Attribute("count"));
            }
        }

        public void LoadBinaryDataFromFile(string filename)
        {
            byte[] file = File.ReadAllBytes(filename);
            string text = Encoding.ASCII.GetString(file);

            int size = int.Parse(Element(text, "size"), NumberStyles.HexNumber);
            ushort checksum = ushort.Parse(Element(text, "checksum"), NumberStyles.HexNumber);
            int start = text.IndexOf("<data> ", StringComparison.Ordinal);
            if (start < 0 || start + 7 + size > file.Length)
                throw new FormatException("RS4 configuration: data");
            byte[] data = new byte[size];
            Array.Copy(file, start + 7, data, 0, size);
            if (Crc16(data) != checksum)
                throw new FormatException("RS4 configuration: checksum");

            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= 0xAA;
            }
            string[] tokens = Encoding.ASCII.GetString(data).Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length < 6 || tokens[0] != "{")
                throw new FormatException("RS4 configuration: frame");
            int first = Convert.ToInt32(tokens[3], 16);
            int last = Convert.ToInt32(tokens[4], 16);
            if (last < first || last >= m_size || tokens.Length != 5 + (last - first + 1) + 1 || tokens[tokens.Length - 1] != "}")
                throw new FormatException("RS4 configuration: frame");

            m_image = new byte[m_size];
            for (int i = first; i <= last; i++)
            {
                m_image[i] = Convert.ToByte(tokens[5 + i - first], 16);
            }
        }

        public DynamicType GetParameter(string name)
        {
            DynamicType type;
            if (!m_parameters.TryGetValue(name, out type))
                throw new ArgumentException("RS4 configuration: no parameter " + name);
            return type;
        }

        public int GetWordValue(DynamicType type)
        {
            return BitConverter.ToUInt16(m_image, type.Offset);
        }

        public ushort[] GetWordArray(DynamicType type)
        {
            ushort[] words = new ushort[type.Count];
            for (int i = 0; i < words.Length; i++)
            {
                words[i] = BitConverter.ToUInt16(m_image, type.Offset + 2 * i);
            }
            return words;
        }

        private static string Element(string text, string name)
        {
            int start = text.IndexOf("<" + name + ">", StringComparison.Ordinal);
            int end = text.IndexOf("</" + name + ">", StringComparison.Ordinal);
            if (start < 0 || end < start)
                throw new FormatException("RS4 configuration: " + name);
            start += name.Length + 2;
            return text.Substring(start, end - start).Trim();
        }

        private static ushort Crc16(byte[] data)
        {
            ushort crc = 0;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
