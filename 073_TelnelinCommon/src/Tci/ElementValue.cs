using System;
using System.ComponentModel;
using System.Text;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// Holds three values indexed by ValueKind: Default, Value (current) and ChangedValue (pending
    /// edit). The array order must match the enum numbers, because every accessor indexes it by
    /// casting the kind.
    /// </summary>
    public abstract class ElementValue : Element, IElementValue
    {
        #region Members

        /// <summary>
        /// Must hold at least three entries, one per ValueKind. A shorter array makes the accessors
        /// throw IndexOutOfRangeException.
        /// </summary>
        readonly IValue[] m_Values;
        bool m_AsciiEncoding;
        String m_Format;

        #endregion

        #region Methods

        #region public routines

        /// <summary>
        /// Retrieves the element's string value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>string value</returns>
        public string GetStringValue(ValueKind kind)
        {
            // The kind is cast straight to an index, so only Default, Value and ChangedValue are
            // valid.
            return m_Values[(int)kind].StringValue;
        }

        /// <summary>
        /// Sets the element's string value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">string value</param>
        public void SetStringValue(ValueKind kind, string value)
        {
            m_Values[(int)kind].StringValue = value;
        }

        /// <summary>
        /// Retrieves the element's byte value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>byte value</returns>
        public byte GetByteValue(ValueKind kind)
        {
            // Typed getters convert the stored value and throw OverflowException when it falls
            // outside the target type, for example 300 read as byte.
            return m_Values[(int)kind].ByteValue;
        }

        /// <summary>
        /// Sets the element's byte value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">byte value</param>
        public void SetByteValue(ValueKind kind, byte value)
        {
            // Typed setters go through text, so the number must parse as the element's own type.
            // For example, setting 200 on an SByte element throws.
            m_Values[(int)kind].ByteValue = value;
        }

        /// <summary>
        /// Retrieves the element's sbyte value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>sbyte value</returns>
        public sbyte GetSByteValue(ValueKind kind)
        {
            return m_Values[(int)kind].SByteValue;
        }

        /// <summary>
        /// Sets the element's sbyte value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">sbyte value</param>
        public void SetSByteValue(ValueKind kind, sbyte value)
        {
            m_Values[(int)kind].SByteValue = value;
        }

        /// <summary>
        /// Retrieves the element's ushort value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>ushort value</returns>
        public ushort GetUInt16Value(ValueKind kind)
        {
            return m_Values[(int)kind].UInt16Value;
        }

        /// <summary>
        /// Sets the element's ushort value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">ushort value</param>
        public void SetUInt16Value(ValueKind kind, ushort value)
        {
            m_Values[(int)kind].UInt16Value = value;
        }

        /// <summary>
        /// Retrieves the element's short value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>short value</returns>
        public short GetInt16Value(ValueKind kind)
        {
            return m_Values[(int)kind].Int16Value;
        }

        /// <summary>
        /// Sets the element's short value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">short value</param>
        public void SetInt16Value(ValueKind kind, short value)
        {
            m_Values[(int)kind].Int16Value = value;
        }

        /// <summary>
        /// Retrieves the element's uint value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>uint value</returns>
        public uint GetUInt32Value(ValueKind kind)
        {
            return m_Values[(int)kind].UInt32Value;
        }

        /// <summary>
        /// Sets the element's uint value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">uint value</param>
        public void SetUInt32Value(ValueKind kind, uint value)
        {
            m_Values[(int)kind].UInt32Value = value;
        }

        /// <summary>
        /// Retrieves the element's int value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>int value</returns>
        public int GetInt32Value(ValueKind kind)
        {
            return m_Values[(int)kind].Int32Value;
        }

        /// <summary>
        /// Sets the element's int value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">int value</param>
        public void SetInt32Value(ValueKind kind, int value)
        {
            m_Values[(int)kind].Int32Value = value;
        }

        /// <summary>
        /// Retrieves the element's formatted string value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>formatted string value</returns>
        public string GetFormattedValue(ValueKind kind)
        {
            return m_Values[(int)kind].FormattedValue;
        }

        /// <summary>
        /// Sets the element's formatted string value.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <param name="value">formatted string value</param>
        public void SetFormattedValue(ValueKind kind, string value)
        {
            m_Values[(int)kind].FormattedValue = value;
        }

        #endregion

        #region protected routines

        /// <summary>
        /// The array is kept as given, not copied, so the caller must not reuse it.
        /// </summary>
        protected ElementValue(IValue[] values, String id) : this(values, id, id) { }

        protected ElementValue(IValue[] values, String id, String text)
            :base(id, text)
        {
            m_Values = values;
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Specifies the character encoding of the string.
        /// </summary>
        public bool AsciiEncoding
        {
            get
            {
                return m_AsciiEncoding;
            }
            set
            {
                // Pushes the flag to all three values so they encode alike. Setting it on a single
                // IValue through the indexer would let them differ.
                m_AsciiEncoding = value;
                foreach (var value1 in m_Values)
                {
                    value1.AsciiEncoding = m_AsciiEncoding;
                }
            }
        }

        /// <summary>
        /// Specifies the data format.
        /// </summary>
        public string Format
        {
            get
            {
                return m_Format;
            }
            set
            {
                m_Format = value;
                // Same propagation as AsciiEncoding. For example, Format "xx" on a string element
                // makes all three values treat their text as hex.
                foreach (var value1 in m_Values)
                {
                    value1.Format = m_Format;
                }
            }
        }

        /// <summary>
        /// Retrieves the corresponding min/max/value/etc.
        /// </summary>
        /// <param name="kind">value kind</param>
        /// <returns>corresponding min/max/value/etc.</returns>
        public IValue this[ValueKind kind]
        {
            // Returns the live IValue. Changes made through it act on the element directly and
            // skip the AsciiEncoding and Format propagation.
            get { return m_Values[(int)kind]; }
        }
        #endregion

        #region enum
        /// <summary>
        /// Specifies Value's kind
        /// </summary>
        public enum ValueKind
        {
            /// <summary>
            /// Default
            /// </summary>
            Default = 0,

            /// <summary>
            /// Value
            /// </summary>
            Value = 1,

            /// <summary>
            /// ChangedValue
            /// </summary>
            ChangedValue = 2,
        }
        #endregion

        #region IElementValue Members

        public bool IsDirty()
        {
            // Compared as invariant text. For example, an Int32 value of 5 edited to 5 again stays
            // clean.
            return m_Values[(int)ValueKind.Value].StringValue != m_Values[(int)ValueKind.ChangedValue].StringValue;
        }

        public bool IsDefault()
        {
            return m_Values[(int)ValueKind.Value].StringValue == m_Values[(int)ValueKind.Default].StringValue;
        }

        /// <summary>
        /// Update argument for the element value.
        /// </summary>
        public void UpdateValue()
        {
            // Commits the pending edit. The copy goes through StringValue, so the receiver
            // reparses the text as its own type.
            m_Values[(int)ValueKind.Value].StringValue = m_Values[(int)ValueKind.ChangedValue].StringValue;
        }

        /// <summary>
        /// Restore argument for the element value.
        /// </summary>
        public void RestoreValue()
        {
            // Discards the pending edit by copying the current value back.
            m_Values[(int)ValueKind.ChangedValue].StringValue = m_Values[(int)ValueKind.Value].StringValue;
        }

        /// <summary>
        /// Default argument for the element value.
        /// </summary>
        public void DefaultValue()
        {
            // The assignment chains right to left: Default is read once and written to
            // ChangedValue, then to Value, so all three end up equal.
            m_Values[(int)ValueKind.Value].StringValue = m_Values[(int)ValueKind.ChangedValue].StringValue = m_Values[(int)ValueKind.Default].StringValue;
        }

        protected void InitValues(IValue value)
        {
            IValue currentValue = m_Values[(int)ValueKind.Value];
            string val;
            // The text is read once from value and written to Default and ChangedValue, then to
            // Value below. Afterwards the element is not dirty.
            m_Values[(int)ValueKind.ChangedValue].StringValue = val = m_Values[(int)ValueKind.Default].StringValue = value.StringValue;
            currentValue.StringValue = val;
        }
        #endregion

        #region IValue Members

        /// <summary>
        /// Retrieves this value's TypeCode.
        /// </summary>
        /// <returns>TypeCode.</returns>
        public TypeCode GetTypeCode()
        {
            // The element's type code is taken from its Default value.
            return m_Values[(int)ValueKind.Default].GetTypeCode();
        }

        /// <summary>
        /// Retrieves this value as bytes.
        /// </summary>
        /// <returns>bytes.</returns>
        public byte[] GetBytes(ValueKind kind)
        {
            // The bytes depend on that value's own Format, AsciiEncoding and LittleEndian
            // settings. LittleEndian is not propagated by the element.
            return m_Values[(int)kind].GetBytes();
        }

        public void SetBytes(ValueKind kind, byte[] buffer, int offset, int length)
        {
            // Decodes only into the chosen kind. Decoding into ChangedValue makes the element
            // dirty whenever the result differs from Value.
            m_Values[(int)kind].SetBytes(buffer, offset, length);
        }
        #endregion
    }
}
