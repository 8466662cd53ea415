/*
 * Holds one immutable piece of a record identity: a raw Value used for comparison and equality,
 * and a DisplayValue used for text.
 */
namespace Telnelin.RS6045.FieldEditor
{
    public class Fragment
    {
        public string Name { get; private set; }
        public object Value { get; private set; }
        public string DisplayValue { get; private set; }

        public Fragment(string name, object value, string displayValue)
        {
            Name = name;
            Value = value;
            DisplayValue = displayValue;
        }
    }
}
