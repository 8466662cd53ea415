using System;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// An element value with separate Min and Max bounds. This class stores the bounds but does not
    /// check the value against them.
    /// </summary>
    public class Range<T> : ElementValue<T>, IRange where T : IConvertible
    {
        public IValue Min { get; private set; }
        public IValue Max { get; private set; }

        public Range(T value, String id) : this(value, id, id) { }

        public Range(T value, String id, String text)
            : base(value, id, text)
        {
            // Both bounds start at default(T). For a string T their text is null, so Description
            // shows them blank.
            Min = new Value<T>();
            Max = new Value<T>();
        }

        public override string Description
        {
            // Bounds are shown as their invariant text, for example "Range [Min: 0, Max: 100]".
            get { return string.Format("Range [Min: {0}, Max: {1}]", Min, Max); }
        }
    }
}
