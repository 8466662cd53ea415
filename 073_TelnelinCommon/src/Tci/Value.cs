/*
 * Wraps one value of type T, limited to string, byte, sbyte, ushort, short, uint or int. It
 * records the matching TypeCode and converts between that value, invariant strings, typed
 * accessors, formatted text and byte arrays. Every setter stores through TryParse, so a number set
 * through an accessor is turned into text and parsed back as T. An out-of-range number therefore
 * throws instead of wrapping. As bytes, strings are ASCII, UTF-8 or hex (Format "xx"), and
 * integers are big-endian unless LittleEndian is set.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Telnelin.Common.Utils;

namespace Telnelin.Common.Tci
{
    public class Value<T> : IValue where T : IConvertible
    {
        #region Members

        T m_Value;
        /// <summary>
        /// Fixed at construction, and it picks the branch that every conversion method takes.
        /// </summary>
        TypeCode m_TypeCode;

        #endregion

        #region Methods

        /// <summary>
        /// default(T) is null for a string T, and zero for the numeric types.
        /// </summary>
        public Value() : this(default(T)) { }

        public Value(T value)
        {
            if (typeof(T) == typeof(String))
            {
                m_TypeCode = TypeCode.String;
            }
            else if (typeof(T) == typeof(Byte))
            {
                m_TypeCode = TypeCode.Byte;
            }
            else if (typeof(T) == typeof(SByte))
            {
                m_TypeCode = TypeCode.SByte;
            }
            else if (typeof(T) == typeof(UInt16))
            {
                m_TypeCode = TypeCode.UInt16;
            }
            else if (typeof(T) == typeof(Int16))
            {
                m_TypeCode = TypeCode.Int16;
            }
            else if (typeof(T) == typeof(UInt32))
            {
                m_TypeCode = TypeCode.UInt32;
            }
            else if (typeof(T) == typeof(Int32))
            {
                m_TypeCode = TypeCode.Int32;
            }
            else
            {
                // Any other T, for example long or bool, fails here even though it is
                // IConvertible.
                throw new NotSupportedException(string.Format("The specified type '{0}' isn't supported by this class.", typeof(T).ToString()));
            }

            // New values default to ASCII text and big-endian byte order.
            AsciiEncoding = true;
            LittleEndian = false;
            m_Value = value;
        }
        #endregion

        #region IValue Members

        /// <summary>
        /// this value as string.
        /// </summary>
        /// <returns>string value</returns>
        public String StringValue
        {
            // The text is culture-independent, so -5 gives "-5", and it is null only for a string
            // T holding null.
            get { return m_Value == null ? null : m_Value.ToString(CultureInfo.InvariantCulture); }
            // Text that T's converter cannot parse, such as "abc" for an int T, throws.
            set { m_Value = TryParse(value); }
        }

        /// <summary>
        /// this value as byte.
        /// </summary>
        /// <returns>byte value</returns>
        public byte ByteValue
        {
            // Converts through IConvertible, so an int value of 300 throws OverflowException. A
            // string T holding "12" gives 12.
            get { return m_Value.ToByte(CultureInfo.InvariantCulture); }
            // A byte of 200 set on an sbyte T fails in TryParse because 200 is outside sbyte's
            // range.
            set { m_Value = TryParse(value.ToString()); }
        }

        /// <summary>
        /// this value as sbyte.
        /// </summary>
        /// <returns>sbyte value</returns>
        public sbyte SByteValue
        {
            get { return m_Value.ToSByte(CultureInfo.InvariantCulture); }
            set { m_Value = TryParse(value.ToString()); }
        }

        /// <summary>
        /// this value as ushort.
        /// </summary>
        /// <returns>ushort value</returns>
        public ushort UInt16Value
        {
            get { return m_Value.ToUInt16(CultureInfo.InvariantCulture); }
            set { m_Value = TryParse(value.ToString()); }
        }

        /// <summary>
        /// this value as short.
        /// </summary>
        /// <returns>short value</returns>
        public short Int16Value
        {
            get { return m_Value.ToInt16(CultureInfo.InvariantCulture); }
            set { m_Value = TryParse(value.ToString()); }
        }

        /// <summary>
        /// this value as uint.
        /// </summary>
        /// <returns>uint value</returns>
        public uint UInt32Value
        {
            get { return m_Value.ToUInt32(CultureInfo.InvariantCulture); }
            set { m_Value = TryParse(value.ToString()); }
        }

        /// <summary>
        /// this value as int.
        /// </summary>
        /// <returns>int value</returns>
        public int Int32Value
        {
            get { return m_Value.ToInt32(CultureInfo.InvariantCulture); }
            set
            { 
                m_Value = TryParse(value.ToString()); 
            }
        }

        /// <summary>
        /// Specifies the value endian.
        /// </summary>
        public bool LittleEndian { get; set; }

        /// <summary>
        /// Specifies the data format.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Retrieves/sets this value with format applied.
        /// </summary>
        /// <returns>formatted string value.</returns>
        public String FormattedValue
        {
            get
            {
                String value = null;

                // A string value with no Format is returned as is. With "xx" it is shown as hex of
                // its bytes, and with any other Format the result is null.
                if (string.IsNullOrEmpty(Format) && m_TypeCode == TypeCode.String)
                {
                    value = StringValue;
                }
                else if (m_TypeCode == TypeCode.String)
                {
                    if (Format == "xx")
                    {
                        value = Conversion.BinaryToHexString(GetBytes());
                    }
                }
                else if (m_TypeCode == TypeCode.Byte || m_TypeCode == TypeCode.SByte)
                {
                    // Numbers use .NET format strings. Byte 10 with "X2" gives "0A", and with an
                    // empty Format gives "10".
                    value = m_TypeCode == TypeCode.SByte ? SByteValue.ToString(Format) : ByteValue.ToString(Format);
                }
                else if (m_TypeCode == TypeCode.UInt16)
                {
                    value = UInt16Value.ToString(Format);
                }
                else if (m_TypeCode == TypeCode.Int16)
                {
                    value = Int16Value.ToString(Format);
                }
                else if (m_TypeCode == TypeCode.UInt32)
                {
                    value = UInt32Value.ToString(Format);
                }
                else if (m_TypeCode == TypeCode.Int32)
                {
                    value = Int32Value.ToString(Format);
                }

                return value;
            }
            set {
                // Only a string value with "xx" reads hex. Every other case parses the text the
                // way StringValue does and does not apply Format.
                if (m_TypeCode == TypeCode.String && Format == "xx")
                {
                    byte[] bytes = Conversion.HexStringToBinary(value);
                    // The decoded bytes go through SetBytes, which stores them as
                    // BinaryToHexString text again.
                    SetBytes(bytes, 0, bytes.Length);
                }
                else
                {
                    m_Value = TryParse(value);
                }
            }
        }

        /// <summary>
        /// Specifies the character encoding of the string.
        /// </summary>
        public bool AsciiEncoding { get; set; }

        /// <summary>
        /// Retrieves this value's TypeCode.
        /// </summary>
        /// <returns>TypeCode.</returns>
        public System.TypeCode GetTypeCode()
        {
            return m_TypeCode;
        }

        /// <summary>
        /// Retrieves this value as bytes.
        /// </summary>
        /// <returns>bytes.</returns>
        public byte[] GetBytes()
        {
            byte[] buffer = null;

            // Every TypeCode the constructor allows has a branch, so the buffer is filled for each
            // supported T.
            if (m_TypeCode == TypeCode.String)
            {
                if (Format == "xx")
                {
                    buffer = Conversion.HexStringToBinary(StringValue);
                }
                else
                {
                    // ASCII encoding replaces characters outside ASCII with '?', so such text does
                    // not survive a round trip unless AsciiEncoding is false.
                    buffer = AsciiEncoding ? Encoding.ASCII.GetBytes(StringValue) : Encoding.UTF8.GetBytes(StringValue);
                }
            }
            else if (m_TypeCode == TypeCode.Byte || m_TypeCode == TypeCode.SByte)
            {
                // sbyte -1 is stored as the single byte 0xFF by the unchecked cast.
                buffer = new byte[] { m_TypeCode == TypeCode.SByte ? unchecked((byte)SByteValue) : ByteValue };
            }
            else if (m_TypeCode == TypeCode.UInt16)
            {
                buffer = BitConverter.GetBytes(UInt16Value);
                // BitConverter uses host order. On a little-endian host, ushort 0x1234 gives
                // {0x34, 0x12}, and because LittleEndian is false this is reversed to {0x12,
                // 0x34}.
                if (BitConverter.IsLittleEndian != LittleEndian)
                    System.Array.Reverse(buffer);
            }
            else if (m_TypeCode == TypeCode.Int16)
            {
                buffer = BitConverter.GetBytes(Int16Value);
                if (BitConverter.IsLittleEndian != LittleEndian)
                    System.Array.Reverse(buffer);
            }
            else if (m_TypeCode == TypeCode.UInt32)
            {
                buffer = BitConverter.GetBytes(UInt32Value);
                if (BitConverter.IsLittleEndian != LittleEndian)
                    System.Array.Reverse(buffer);
            }
            else if (m_TypeCode == TypeCode.Int32)
            {
                buffer = BitConverter.GetBytes(Int32Value);
                if (BitConverter.IsLittleEndian != LittleEndian)
                    System.Array.Reverse(buffer);
            }

            return buffer;
        }

        /// <summary>
        /// Swaps byte order, for example 0x1234 becomes 0x3412, and the 32-bit overloads turn
        /// 0x11223344 into 0x44332211.
        /// </summary>
        private static ushort ConvertEndian(ushort v) { return (ushort)(((v & 0x00ff) << 8) | ((v & 0xff00) >> 8)); }
        private static uint ConvertEndian(uint v) { return ((v & 0x000000ff) << 24) | ((v & 0x0000ff00) << 8) | ((v & 0x00ff0000) >> 8) | ((v & 0xff000000) >> 24); }

        private static short ConvertEndian(short v) { return (short)(((v & 0x00ff) << 8) | ((v & 0xff00) >> 8)); }
        private static int ConvertEndian(int v) { return (int)(((v & 0x000000ff) << 24) | ((v & 0x0000ff00) << 8) | ((v & 0x00ff0000) >> 8) | ((v & 0xff000000) >> 24)); }

        /// <summary>
        /// Numeric types read 1, 2 or 4 bytes from offset and ignore length. BitConverter throws
        /// when fewer bytes remain.
        /// </summary>
        public void SetBytes(byte[] buffer, int offset, int length)
        {
            if (m_TypeCode == TypeCode.String)
            {
                if (Format == "xx")
                {
                    StringValue = Conversion.BinaryToHexString(buffer, offset, length);
                }
                else
                {
                    StringValue = AsciiEncoding ? Encoding.ASCII.GetString(buffer, offset, length) : Encoding.UTF8.GetString(buffer, offset, length);
                }
            }
            else if (m_TypeCode == TypeCode.Byte || m_TypeCode == TypeCode.SByte)
            {
                if (m_TypeCode == TypeCode.SByte)
                    SByteValue = unchecked((sbyte)buffer[offset]);
                else
                    ByteValue = buffer[offset];
            }
            else if (m_TypeCode == TypeCode.UInt16)
            {
                // With big-endian data on a little-endian host, {0x12, 0x34} first reads as
                // 0x3412, and the swap gives 0x1234 (4660). The value then passes through the
                // UInt16Value setter, so it is stored via its text form.
                UInt16Value = BitConverter.IsLittleEndian == LittleEndian ? BitConverter.ToUInt16(buffer, offset) : ConvertEndian(BitConverter.ToUInt16(buffer, offset));
            }
            else if (m_TypeCode == TypeCode.Int16)
            {
                Int16Value = BitConverter.IsLittleEndian == LittleEndian ? BitConverter.ToInt16(buffer, offset) : ConvertEndian(BitConverter.ToInt16(buffer, offset));
            }
            else if (m_TypeCode == TypeCode.UInt32)
            {
                UInt32Value = BitConverter.IsLittleEndian == LittleEndian ? BitConverter.ToUInt32(buffer, offset) : ConvertEndian(BitConverter.ToUInt32(buffer, offset));
            }
            else if (m_TypeCode == TypeCode.Int32)
            {
                Int32Value = BitConverter.IsLittleEndian == LittleEndian ? BitConverter.ToInt32(buffer, offset) : ConvertEndian(BitConverter.ToInt32(buffer, offset));
            }
        }
        #endregion


        protected static T TryParse(string inValue)
        {
            // Uses T's TypeDescriptor converter with the invariant culture. For a string T the
            // text is kept as given, and numeric T throws on invalid or out-of-range text.
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, inValue);
        }

        public override string ToString()
        {
            // Option and Range Description strings print values through this text.
            return StringValue;
        }
    }
}
