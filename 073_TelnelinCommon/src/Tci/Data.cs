/*
 * An element value of type T with a MaxLength that feeds only its Description text, for example
 * "Data [Max: 16]".
 */
using System;

namespace Telnelin.Common.Tci
{
    public class Data<T> : ElementValue<T>, IData where T : IConvertible
    {
        public int MaxLength { get; set; }

        public Data(T value, String id) : this(value, id, id) { }

        public Data(T value, String id, String text) : base(value, id, text) { }

        public override string Description
        {
            get { return string.Format("Data [Max: {0}]", MaxLength); }
        }
    }
}
