using System;
using System.Collections.Generic;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// One typed value with text, numeric and byte views (implemented by Value&lt;T&gt;).
    /// </summary>
    public interface IValue
    {
        string StringValue { get; set; }
        byte ByteValue { get; set; }
        sbyte SByteValue { get; set; }
        ushort UInt16Value { get; set; }
        short Int16Value { get; set; }
        uint UInt32Value { get; set; }
        int Int32Value { get; set; }
        bool LittleEndian { get; set; }
        string Format { get; set; }
        string FormattedValue { get; set; }
        bool AsciiEncoding { get; set; }
        TypeCode GetTypeCode();
        byte[] GetBytes();
        void SetBytes(byte[] buffer, int offset, int length);
    }

    /// <summary>
    /// An element holding default, current and changed value (implemented by ElementValue).
    /// </summary>
    public interface IElementValue
    {
        string ID { get; }
        string Text { get; set; }
        string Description { get; }
        bool ReadOnly { get; }
        bool AsciiEncoding { get; set; }
        string Format { get; set; }
        IValue this[ElementValue.ValueKind kind] { get; }
        string GetStringValue(ElementValue.ValueKind kind);
        void SetStringValue(ElementValue.ValueKind kind, string value);
        string GetFormattedValue(ElementValue.ValueKind kind);
        void SetFormattedValue(ElementValue.ValueKind kind, string value);
        TypeCode GetTypeCode();
        byte[] GetBytes(ElementValue.ValueKind kind);
        void SetBytes(ElementValue.ValueKind kind, byte[] buffer, int offset, int length);
        bool IsDirty();
        bool IsDefault();
        void UpdateValue();
        void RestoreValue();
        void DefaultValue();
    }

    /// <summary>
    /// An element with bounds (implemented by Range&lt;T&gt;).
    /// </summary>
    public interface IRange : IElementValue
    {
        IValue Min { get; }
        IValue Max { get; }
    }

    /// <summary>
    /// An element choosing among keyed items (implemented by Option&lt;T&gt;).
    /// </summary>
    public interface IOption : IElementValue
    {
        IDictionary<string, IValue> Items { get; }
        string GetKeyValue(ElementValue.ValueKind kind);
        void SetKeyValue(ElementValue.ValueKind kind, string key);
    }

    /// <summary>
    /// A free data element (implemented by Data&lt;T&gt;).
    /// </summary>
    public interface IData : IElementValue
    {
        int MaxLength { get; set; }
    }
}
