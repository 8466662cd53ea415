using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace Alrotra.PT.Parameter
{
    /// <summary>
    /// Byte-data structure defining parameters.
    /// </summary>
    [XmlRoot("DataSet")]
    public class DataSet
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DataSet()
        {
            // XmlSerializer needs this constructor. It leaves the buffer empty until DataString is
            // set, so every accessor throws ArgumentOutOfRangeException until then.
            this.parameterValues = new List<byte>();
        }

        /// <summary>
        /// Constructor with type and (not) using address factor or not
        /// </summary>
        /// <param name="type">type of the data set</param>
        public DataSet(DataSetType type)
            : this(type, 1)
        { }

        /// <summary>
        /// Constructor with beeing able to use an address factor
        /// </summary>
        /// <param name="type">type of the data set</param>
        /// <param name="addressFactor">factor applied to every address</param>
        public DataSet(DataSetType type, int addressFactor)
            : this(type, addressFactor, DataSet.ParameterSetSize, true)
        { }

        /// <summary>
        /// Constructor for specific cases
        /// </summary>
        /// <param name="type">type of the data set</param>
        /// <param name="addressFactor">factor applied to every address</param>
        /// <param name="parameterSetSize">size of the data set in bytes</param>
        /// <param name="isBigEndian">whether the data is in big endian format</param>
        public DataSet(DataSetType type, int addressFactor, int parameterSetSize, bool isBigEndian)
        {
            this.dataSetType = type;
            this.addressFactor = addressFactor;
            // Every byte starts at zero, and the list is never resized by the accessors. Only
            // AssignData(List) and DataString change its length.
            this.parameterValues = new List<byte>(new byte[parameterSetSize]);
            this.isBigEndian = isBigEndian;
        }

        /// <summary>
        /// Type of this parameter set.
        /// </summary>
        [XmlIgnore]
        public DataSetType DataSetType
        {
            get { return this.dataSetType; }
        }

        /// <summary>
        /// Shows whether this parameter set is in big or little endian format.
        /// </summary>
        [XmlIgnore]
        public bool IsBigEndian
        {
            get { return this.isBigEndian; }
            set { this.isBigEndian = value; }
        }

        ///////////////////////////
        /// XML-format with base64 code
        ///////////////////////////////////
        
        /// <summary>
        /// Data values converted to/from Base64 string.
        /// </summary>
        [XmlElement(ElementName="Data")]
        public string DataString
        {
            get
            {
                // Base64FormattingOptions.None keeps the whole buffer on one line with no breaks,
                // so the XML element holds a single unbroken text value.
                return Convert.ToBase64String(this.parameterValues.ToArray(), Base64FormattingOptions.None);
            }
            set
            {
                // The buffer takes on the decoded length, which may differ from ParameterSetSize.
                // Only the data travels through XML: DataSetType and IsBigEndian are XmlIgnore, so
                // a deserialized set keeps the defaults of the parameterless constructor (little
                // endian, address factor 1).
                Byte[] data = Convert.FromBase64String(value);
                this.parameterValues.Clear();
                this.parameterValues.AddRange(data);
            }
        }

        /// <summary>
        /// Data values as Byte-list.
        /// </summary>
        [XmlIgnore]
        public List<Byte> Data
        {
            // Returns the live list, not a copy, so changes by the caller go straight into this
            // set.
            get { return this.parameterValues; }
        }

        /// <summary>
        /// Assigns data from the given source into this parameter set.
        /// </summary>
        /// <param name="sourceData">source byte list to assign from</param>
        public void AssignData(List<byte> sourceData)
        {
            // Replaces the whole buffer, including its length, with a copy of the source bytes.
            this.parameterValues.Clear();
            this.parameterValues.AddRange(sourceData);
        }

        /// <summary>
        /// Assigns data from the give source into this parameter set.
        /// </summary>
        /// <param name="source">source data set to assign from</param>
        public void AssignData(DataSet source)
        {
            this.AssignData(source.Data);
        }

        /// <summary>
        /// Assigns data from the given source into this parameter set.
        /// </summary>
        /// <param name="sourceData">source byte array to assign from</param>
        /// <param name="sourceIndex">index in source array to start the copying from</param>
        /// <param name="destinationIndex">index in destination array to start the copying into</param>
        public void AssignData(byte[] sourceData, int sourceIndex, int destinationIndex)
        {
            // Both indices are scaled by the address factor, for example factor 2 with
            // destinationIndex 5 starts writing at byte 10. The copy is clipped to whichever side
            // runs out first, so the buffer never grows. If either start lies past its end, length
            // is zero or negative and nothing is copied.
            sourceIndex *= this.addressFactor;
            destinationIndex *= this.addressFactor;
            int length = Math.Min(this.parameterValues.Count - destinationIndex, sourceData.Length - sourceIndex);
            for (int i = 0; i < length; i++)
            {
                this.parameterValues[destinationIndex + i] = sourceData[sourceIndex + i];
            }
        }

        /// <summary>
        /// Gets a byte value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to get value from</param>
        /// <returns>byte value</returns>
        public byte GetByteValue(int address)
        {
            address *= this.addressFactor;
            const int length = 1;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            return this.parameterValues[address];
        }

        /// <summary>
        /// Sets a byte value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to set value to</param>
        /// <param name="value">byte value to set</param>
        public void SetByteValue(int address, Byte value)
        {
            // A single byte is addressed as address times the factor: address 7 with factor 4 is
            // byte 28.
            address *= this.addressFactor;
            const int length = 1;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            this.parameterValues[address] = value;
        }


        /// <summary>
        /// Gets a 2-byte (word) value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address (w/ 2-byte order) to get value from</param>
        /// <returns>word value</returns>
        public Int16 GetWordValue(int address)
        {
            // Address 3 with factor 2 reads bytes 6 and 7. The check ensures both bytes lie inside
            // the buffer.
            address *= this.addressFactor;
            const int length = 2;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            Int16 result = 0;
            // Big endian puts the high byte first: bytes 0x12, 0x34 give 0x1234 (4660). Little
            // endian reads the same bytes as 0x3412. A high byte of 0x80 or more gives a negative
            // Int16.
            if (this.IsBigEndian)
            {
                result = this.parameterValues[address];
                result <<= 8;
                result += this.parameterValues[address + 1];
            }
            else
            {
                result = this.parameterValues[address + 1];
                result <<= 8;
                result += this.parameterValues[address];                
            }
            return result;
        }

        /// <summary>
        /// Sets a 2-byte (word) value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address (w/ 2-byte order) to set value to</param>
        /// <param name="value">integer value to set</param>
        public void SetWordValue(int address, Int16 value)
        {
            address *= this.addressFactor;
            const int length = 2;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            // The byte layout mirrors GetWordValue, so a value written here reads back unchanged
            // with the same IsBigEndian setting.
            if (this.IsBigEndian)
            {
                this.parameterValues[address + 1] = (Byte)(value & 0xFF);
                this.parameterValues[address] = (Byte)((value >> 8) & 0xFF);
            }
            else
            {
                this.parameterValues[address + 1] = (Byte)((value >> 8) & 0xFF);
                this.parameterValues[address] = (Byte)(value & 0xFF);
            }
        }

        /// <summary>
        /// Gets a 4-byte (dword) value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to get value from (with order of 4 bytes)</param>
        /// <returns>dword value</returns>
        public Int32 GetDWordValue(int address)
        {
            address *= this.addressFactor;
            const int length = 4;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            Int32 result = 0;
            // Masking with 0xFF keeps each byte in 0..255 before shifting. Big endian bytes 0x00,
            // 0x00, 0x01, 0x02 give 0x0102 (258); a first byte of 0x80 or more makes the result
            // negative.
            if (this.IsBigEndian)
            {
                result = (this.parameterValues[address] & 0xFF) << 24;
                result += (this.parameterValues[address + 1] & 0xFF) << 16;
                result += (this.parameterValues[address + 2] & 0xFF) << 8;
                result += this.parameterValues[address + 3] & 0xFF;
            }
            else
            {
                result = (this.parameterValues[address + 3] & 0xFF) << 24;
                result += (this.parameterValues[address + 2] & 0xFF) << 16;
                result += (this.parameterValues[address + 1] & 0xFF) << 8;
                result += this.parameterValues[address] & 0xFF;
            }
            return result;
        }

        /// <summary>
        /// Sets a 4-byte (dword) value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to set value to (with order of 4 bytes)</param>
        /// <param name="value">dword value to set</param>
        public void SetDWordValue(int address, Int32 value)
        {
            address *= this.addressFactor;
            const int length = 4;
            if (address < 0 || address + length > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            // Mirrors GetDWordValue. The right shift of a negative value fills with sign bits, but
            // the 0xFF mask keeps only the eight wanted bits.
            if (this.IsBigEndian)
            {
                this.parameterValues[address + 3] = (Byte)(value & 0xFF);
                this.parameterValues[address + 2] = (Byte)((value >> 8) & 0xFF);
                this.parameterValues[address + 1] = (Byte)((value >> 16) & 0xFF);
                this.parameterValues[address] = (Byte)((value >> 24) & 0xFF);
            }
            else
            {
                this.parameterValues[address] = (Byte)(value & 0xFF);
                this.parameterValues[address + 1] = (Byte)((value >> 8) & 0xFF);
                this.parameterValues[address + 2] = (Byte)((value >> 16) & 0xFF);
                this.parameterValues[address + 3] = (Byte)((value >> 24) & 0xFF);
            }
        }


        /// <summary>
        /// Gets a character value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to get value from</param>
        public char GetCharacterValue(int address)
        {
            // Each byte maps to the char with the same code 0..255; no encoding is applied.
            return (char)GetByteValue(address);
        }

        /// <summary>
        /// Sets a character value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to set value to</param>
        /// <param name="character">character value to set</param>
        public void SetCharacterValue(int address, Char character)
        {
            // The cast keeps only the low 8 bits of the character, so characters above 255 are
            // stored truncated.
            SetByteValue(address, (Byte)character);
        }


        /// <summary>
        /// Gets a string value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">beginning at this byte address to get value from</param>
        /// <param name="stringLength">length of source string if source string is shorter</param>
        public string GetStringValue(int address, int stringLength)
        {
            // Only the start address is scaled by the factor; stringLength counts plain bytes.
            address *= this.addressFactor;
            if (address < 0 || address + stringLength > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }

            // Bytes above 127 cannot be represented in ASCII and come back as '?'. Trailing zero
            // bytes are removed, so a field padded with 0x00 returns just its text.
            return ASCIIEncoding.ASCII.GetString(this.parameterValues.GetRange(address, stringLength).ToArray()).TrimEnd('\0');
        }

        /// <summary>
        /// Sets the specified string value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">beginning at this byte address to write value to</param>
        /// <param name="value">string to write to parameter set</param>
        /// <param name="stringLength">length of target string (0x00 added)</param>
        public void SetStringValue(int address, String value, int stringLength)
        {
            address *= this.addressFactor;
            if (address < 0 || address + stringLength > this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            // The new array is all '\0', so a shorter value is padded with zero bytes up to
            // stringLength. A longer value is cut to stringLength. Exactly stringLength bytes are
            // always written.
            char[] temp = new char[stringLength];
            value.Substring(0, Math.Min(value.Length, stringLength)).ToCharArray().CopyTo(temp, 0);
            for (int i = 0; i < stringLength; i++)
            {
                // The cast keeps only the low 8 bits of each character.
                this.parameterValues[address + i] = (Byte)temp[i];
            }

        }


        /// <summary>
        /// Gets a bit value from the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to get value from</param>
        /// <param name="bitPosition">bit position to get value from (0 to 7 per byte)</param>
        /// <returns>bit value (0 or 1 in byte format)</returns>
        public byte GetBitValue(int address, int bitPosition)
        {
            // Bit positions past 7 move on to later bytes. With factor 1, address 4 and
            // bitPosition 10 read bit 2 of byte 5.
            address *= this.addressFactor;
            int addOffset = bitPosition / 8;
            address += addOffset;
            bitPosition %= 8;

            // The check runs after the byte offset from bitPosition is added, so it covers the
            // byte actually read.
            if (address < 0 || address >= this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            if (bitPosition > 7)
            {
                throw new ArgumentOutOfRangeException("bitPosition");
            }
            return (byte) ((this.parameterValues[address] >> bitPosition) & 0x01);
        }

        /// <summary>
        /// Sets a bit value at the specified byte address of the parameter set.
        /// </summary>
        /// <param name="address">byte address to set value to</param>
        /// <param name="bitPosition">bit position to set value to (0 to 7 per byte)</param>
        /// <param name="value">bit value (0 or 1) to set</param>
        public void SetBitValue(int address, byte value, int bitPosition)
        {
            // Uses the same address and bit mapping as GetBitValue, so a bit set here reads back
            // at the same arguments.
            address *= this.addressFactor;
            int addOffset = bitPosition / 8;
            address += addOffset;
            bitPosition %= 8;

            if (address < 0 || address >= this.parameterValues.Count)
            {
                throw new ArgumentOutOfRangeException("address");
            }
            if (bitPosition > 7)
            {
                throw new ArgumentOutOfRangeException("bitPosition");
            }
            
            byte mask = (byte)(0x01 << bitPosition);
            // Only the lowest bit of value counts. Any odd value sets the bit, and any even value
            // clears it.
            if ((value & 0x01) == 1)
            {
                this.parameterValues[address] |= mask;
            }
            else
            {
                // Clearing uses the inverted mask, so the other seven bits of the byte stay
                // unchanged.
                this.parameterValues[address] &= (byte)~mask;
            }
        }
      
        /// <summary>
        /// Default size of a parameter set (used internally).
        /// </summary>
        public const int ParameterSetSize = 4096;

        /// <summary>
        /// Assumed type of the data set.
        /// </summary>
        private DataSetType dataSetType;

        /// <summary>
        /// List of data in bytes.
        /// </summary>
        private List<byte> parameterValues;
        
        /// <summary>
        /// Flag to show whether data is in big or little endian format.
        /// </summary>
        private bool isBigEndian;

        /// <summary>
        /// Address factor applied on read/write operations (1 per byte by default).
        /// </summary>
        private int addressFactor = 1;
    }

}
