/*
 * Maps string keys to colors. Writes add a new key or overwrite an existing one, and lookups fall
 * back to a default when the key is missing.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Telnelin.FieldEditor
{
    public class ColorTableBase: Dictionary<string, Color>
    {
        public ColorTableBase() : base(){ }
        public ColorTableBase(int capacity) : base(capacity) { }

        /// <summary>
        /// This checks for the key first, so an existing key is overwritten instead of making
        /// Dictionary.Add throw on the duplicate.
        /// </summary>
        public virtual void InsertUpdateValue(string key, Color color)
        {
            if (base.ContainsKey(key))
                base[key] = color;
            else
                base.Add(key, color);
        }
        public virtual Color GetColor(string key, Color defColor)
        {
            Color color;
            if (!(base.TryGetValue(key, out color)))
                color = defColor;
            return color;
        }
        /// <summary>
        /// A missing key leaves TryGetValue's out value at default(Color), which is Color.Empty.
        /// </summary>
        public virtual Color GetColor(string key)
        {
            Color color;
            base.TryGetValue(key, out color);
            return color;
        }
    }
}
