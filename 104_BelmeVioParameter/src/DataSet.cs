using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Xml.Serialization;

namespace BelmeVio.Parameter
{
    /// <summary>
    /// Container with all the parameter values of a device
    /// </summary>
    [XmlRoot("DataSet")]
    public class DataSet
    {
        public const int ParameterSetSize = 894;

        private DataSetType dataSetType;
        private List<byte> parameterValues;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DataSet()
        {
            parameterValues = new List<byte>();
        }
        /// <summary>
        /// Constructor with a type of dataset
        /// </summary>
        /// <param name="type">type of dataset that will be stored</param>
        public DataSet(DataSetType type)
        {
            dataSetType = type;
            // A typed data set starts as ParameterSetSize zero bytes, so every address from 0 to
            // 893 is readable at once. The default constructor starts empty so that XML loading
            // can fill it through DataString.
            parameterValues = new List<byte>(new byte[ParameterSetSize]);
        }

        /// <summary>
        /// Gets the type of the dataSet
        /// </summary>
        [XmlIgnore]
        public DataSetType DataSetType => dataSetType;

        /// <summary>
        /// Gets or sets the dataset content in base64 format.
        /// </summary>
        [XmlElement(ElementName = "Data")]
        public string DataString
        {
            get => Convert.ToBase64String(parameterValues.ToArray());
            set
            {
                // The set takes whatever length the Base64 text decodes to, which need not be
                // ParameterSetSize. Invalid Base64 throws before Clear, so the old content is
                // kept.
                var bytes = Convert.FromBase64String(value);
                parameterValues.Clear();
                parameterValues.AddRange(bytes);
            }
        }

        /// <summary>
        /// Gets the binary data content as a list.
        /// </summary>
        [XmlIgnore]
        public List<byte> Data
        {
            get
            {
                // Returns the live list, not a copy: changes made through it change this data set.
                return parameterValues;
            }
        }

        /// <summary>
        /// Replaces the parameter values with the given bytes
        /// </summary>
        /// <param name="sourceData">Source bytes</param>
        public void AssignData(List<byte> sourceData)
        {
            // Clear happens first, so the new content always replaces the old one, and the length
            // becomes the source length.
            parameterValues.Clear();
            parameterValues.AddRange(sourceData);
        }

        /// <summary>
        /// Assigns the content of one DataSet to another
        /// </summary>
        /// <param name="source">Source DataSet</param>
        public void AssignData(DataSet source)
        {
            // Calling this with the same data set as source and target empties it, because Clear
            // runs before the copy from that same list.
            AssignData(source.Data);
        }

        /// <summary>
        /// Assigns part of the content from one byte array to the parameter values
        /// </summary>
        /// <param name="sourceData">Source bytes</param>
        /// <param name="sourceIndex">Start index in the source at which the copiing starts.</param>
        /// <param name="destinationIndex">Start index in the destination arrary at which the copiing starts.</param>
        public void AssignData(byte[] sourceData, int sourceIndex, int destinationIndex)
        {
            // Copies only as far as both arrays allow, so nothing past either end is touched.
            // Example: with 894 values, destinationIndex 890 and a 10-byte source from index 0,
            // only 4 bytes are copied. The data set never grows here.
            var length = Math.Min(parameterValues.Count - destinationIndex, sourceData.Length - sourceIndex);

            for (var i = 0; i < length; ++i)
            {
                parameterValues[destinationIndex + i] = sourceData[sourceIndex + i];
            }
        }

        /// <summary>
        /// Returns the byte at the given address in the data set.
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter set.</param>
        /// <returns>Byte at the given address in the data set</returns>
        public byte GetByteValue(int address)
        {
            var len = 1;

            // The check uses len, the width of the access, so the same form guards all the single-
            // and multi-byte reads and writes.
            if (address < 0 || address + len > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            return parameterValues[address];
        }

        /// <summary>
        /// Sets the byte at the given address in the data set.
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter set.</param>
        /// <param name="value">Byte value</param>
        public void SetByteValue(int address, byte value)
        {
            var len = 1;
            if (address < 0 || address + len > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            parameterValues[address] = value;
        }

        /// <summary>
        /// Returns a 2 byte value at the given address in the data set
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter sets.</param>
        /// <returns>Value at the given address as 16bit signed integer</returns>
        public short GetWordValue(int address)
        {
            var len = 2;
            if (address < 0 || address + len > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));
            // Big-endian: the byte at address is the high byte. Example: bytes 0x12, 0x34 give
            // 0x1234 (4660); bytes 0xFF, 0xFE give -2 after the cast to short.
            return (short)((short)(parameterValues[address] << 8) + parameterValues[address + 1]);
        }

        /// <summary>
        /// Sets the 2 byte value at the given address in the data set.
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter set.</param>
        /// <param name="value">Byte value</param>
        public void SetWordValue(int address, short value)
        {
            var len = 2;
            if (address < 0 || address + len > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            // Stored big-endian to match GetWordValue: the low byte goes to address + 1 and the
            // high byte to address. Writing -2 stores 0xFF, 0xFE.
            parameterValues[address + 1] = (byte)(value & 0xff);
            parameterValues[address] = (byte)((value >> 8) & 0xff);
        }

        /// <summary>
        /// Returns the character at the given address in the parameter data set
        /// </summary>
        /// <param name="address">Index of the character as a byte in the device parameter set.</param>
        /// <returns>Character as a char value</returns>
        public char GetCharacterValue(int address)
        {
            // Only one byte is read, so the result is always in the range 0 to 255.
            return (char)GetByteValue(address);
        }
        /// <summary>
        /// Sets the character as byte at the given address in the data set.
        /// </summary>
        /// <param name="address">Address of the byte to set the char to</param>
        /// <param name="character">New value for the character on given address</param>
        public void SetCharacterValue(int address, char character)
        {
            // The cast keeps only the low 8 bits of the character, so characters above 255 are
            // stored truncated.
            SetByteValue(address, (byte)character);
        }

        /// <summary>
        /// Returns the string at the given address with the provided length.
        /// </summary>
        /// <param name="address">Index of the string in the device parameter set.</param>
        /// <param name="stringLength">Stringlength in bytes</param>
        /// <returns>String at the given address in the data set</returns>
        public string GetStringValue(int address, int stringLength)
        {
            if (address < 0 || address + stringLength > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));
            
            // Bytes above 127 are not valid ASCII and are decoded as '?'. Only trailing zero bytes
            // are removed, so a zero inside the text stays in the result.
            var byteString = parameterValues.GetRange(address, stringLength).ToArray();

            // trim 0 literals at the end
            return ASCIIEncoding.ASCII.GetString(byteString).TrimEnd((Char)0);
        }
        /// <summary>
        /// Sets the string at the given address in the data set.
        /// </summary>
        /// <param name="address">Index of the string in the device parameter set.</param>
        /// <param name="stringLength">stringlength in bytes</param>
        public void SetStringValue(int address, string value, int stringLength)
        {
            if (address < 0 || address + stringLength > parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            // The buffer starts filled with zeros, so a value shorter than stringLength is padded
            // with zero bytes up to the full field length.
            char[] valueBytes = new char[stringLength];

            // copy all the bytes into array, omit the terminating 0 
            value.Substring(0, Math.Min(value.Length, stringLength)).ToCharArray().CopyTo(valueBytes, 0);
            // fill the data set
            for (var i = 0; i < stringLength; i++)
            {
                // Each character is cast to a byte, so non-ASCII characters lose their high bits.
                parameterValues[address + i] = (byte)valueBytes[i];
            }
        }

        /// <summary>
        /// returns a bit from a byte
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter set.</param>
        /// <param name="bitPosition">Bit position (0-7)</param>
        /// <returns></returns>
        public byte GetBitValue(int address, int bitPosition)
        {
            if (address < 0 || address >= parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            // Only the upper limit is checked here. The bit position must be in the range 0 to 7.
            if (bitPosition > 7)
                throw new ArgumentOutOfRangeException(nameof(bitPosition));

            return (byte)((parameterValues[address] >> bitPosition) & 0x01);
        }

        /// <summary>
        /// Sets a bit at a given position
        /// </summary>
        /// <param name="address">Index of the byte in the device parameter set.</param>
        /// <param name="value">the new value for the bit</param>
        /// <param name="bitPosition">the bit position (0-7)</param>
        public void SetBitValue(int address, byte value, int bitPosition)
        {
            if (address < 0 || address >= parameterValues.Count)
                throw new ArgumentOutOfRangeException(nameof(address));

            if (bitPosition > 7)
                throw new ArgumentOutOfRangeException(nameof(bitPosition));

            var mask = (byte)(0x01 << bitPosition);

            // Only the lowest bit of value counts, so 2 clears the bit and 3 sets it.
            if ((value & 0x01) == 0x01)
            {
                parameterValues[address] |= mask;
            }
            else
            {
                // The complement mask keeps every other bit of the byte unchanged.
                parameterValues[address] &= (byte)~mask;
            }
        }
    }
}
