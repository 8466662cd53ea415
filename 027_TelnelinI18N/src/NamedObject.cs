/*
 * Wraps any value with a display name so a ComboBox lists it by that name through ToString, treats
 * wrappers as equal by their wrapped value alone, and selects a combo item by that value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telnelin.I18N
{
    public sealed class NamedObject
    {
        public object Something { get; private set; }

        public string Name { get; private set; }

        public NamedObject(object something, string name)
        {
            Something = something;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class NamedObjectComparer : IEqualityComparer<NamedObject>
    {

        /// <summary>
        /// Names are ignored, so wrappers with equal values but different names count as
        /// duplicates; Something must be non-null here.
        /// </summary>
        public bool Equals(NamedObject x, NamedObject y)
        {
            return x.Something.Equals(y.Something);
        }

        public int GetHashCode(NamedObject obj)
        {
            return obj.Something.GetHashCode();
        }
    }

    public static class NamedObjectExtension
    {
        public static bool SelectItemByNamedObject(this ComboBox ctrl, object someThing)
        {
            foreach (object o in ctrl.Items)
            {
                var namedObject = o as NamedObject;
                // Non-NamedObject items are skipped; the first match is selected, and false leaves
                // the selection unchanged.
                if (namedObject != null && namedObject.Something.Equals(someThing))
                {
                    ctrl.SelectedItem = namedObject;
                    return true;
                }
            }
            return false;
        }
    }
}
