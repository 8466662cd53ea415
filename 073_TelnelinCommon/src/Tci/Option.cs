using System;
using System.Collections.Generic;
using System.Linq;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// An element whose value is picked from the named Items.
    /// </summary>
    public class Option<T> : ElementValue<T>, IOption where T : IConvertible
    {
        public IDictionary<String, IValue> Items { get; private set; }

        public Option(T value, String id) : this(value, id, id) { }

        public String GetKeyValue(ValueKind kind)
        {
            // Compares string forms. It returns the first key whose item text equals the slot's
            // text, or null when none matches.
            foreach (var kv in Items)
            {
                if (kv.Value.StringValue.Equals(GetStringValue(kind)))
                    return kv.Key;
            }

            return null;
        }

        public void SetKeyValue(ValueKind kind, string key)
        {
            // An unknown key leaves the slot unchanged.
            foreach (var kv in Items)
            {
                if (kv.Key.Equals(key))
                    SetStringValue(kind, kv.Value.StringValue);
            }
        }

        public Option(T value, String id, String text)
            : base(value, id, text)
        {
            Items = new Dictionary<string, IValue>();
        }

        public override string Description
        {
            // Items {On→1, Off→0} give "Option [On(1),Off(0)]", since each IValue prints its
            // StringValue.
            get { return string.Format("Option [{0}]", string.Join(",", Items.Select(kv => string.Format("{0}({1})", kv.Key, kv.Value)).ToArray())); }
        }
    }
}
