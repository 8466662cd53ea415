/*
 * A typed element holding three Value<T> slots in ValueKind order (default, value, changed value),
 * all built from the constructor's value.
 */
using System;

namespace Telnelin.Common.Tci
{
    public class ElementValue<T> : ElementValue where T : IConvertible
    {
        public ElementValue(T value, String id) : this(value, id, id) { }

        public ElementValue(T value, String id, String text)
            : base(new IValue[] { new Value<T>(value) /*default*/, 
                                  new Value<T>(value) /*value*/, 
                                  new Value<T>(value) /*changed value*/ },
                  id, text)
        {
            // Copies the value's invariant string into all three slots, so they start equal and
            // IsDirty reports false.
            InitValues(new Value<T>(value));
        }
    }
}
