using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Telnelin.I18N
{
    public class CultureSwitcher
    {
        private CultureInfo _cultureInfo = Thread.CurrentThread.CurrentUICulture;

        public CultureInfo Language { get { return _cultureInfo; }set{_cultureInfo = value;} }

        public void ApplyLanguage(Control control, Type type)
        {
            var f = control as Form;

            if (f != null)
            {
                while (f.Owner != null)
                {
                    f = f.Owner;
                    type = f.GetType();
                }
                // Starting from the top-most owner lets the walk reach every owned form through
                // its OwnedForms property, so the whole window family switches language together.
                ApplyLanguage(null, f, type, 0);
                return;
            }

            ApplyLanguage(null, control, type, 0);
        }

        public  void ApplyLanguage(Control control)
        {
            ApplyLanguage(control, control.GetType());
        }

        private static readonly string[] I18nProps = new [] { "Text", "HeaderText", "Header", "TooltipText" };

        public void SetBlacklistedControls(IEnumerable<Type> blackListedControls)
        {
            if (_blacklist == null)
            {
                _blacklist = new List<Type>();
            }
            else
            {
                _blacklist.Clear();
            }
            _blacklist.AddRange(blackListedControls);
        }
        List<Type> _blacklist;

        private void ApplyLanguage(ComponentResourceManager resources, object control, Type controlType, int indent)
        {
            // The depth is only carried along the recursion; nothing in this class reads it to
            // change behaviour.
            indent++;
            var c = control as Control;
            if (c != null)
            {
                // Main control
                try
                {
                    // Resources are looked up by the runtime type of the control, so a control
                    // without its own resource file keeps using the manager inherited from its
                    // parent.
                    var crm = new ComponentResourceManager(controlType);
                    crm.GetResourceSet(_cultureInfo, true, true);
                    ApplyResourceOnType(crm, control, "$this", indent);
                    // Children found below this point use this control's resources, because their
                    // keys are named after them inside this control's resource file.
                    resources = crm;
                }
                catch (MissingManifestResourceException)
                {
                    // No resources for the control
                }
            }

            foreach (PropertyInfo prop in controlType.GetProperties())
            {
                switch (prop.Name)
                {
                    case "Items":
                    case "DropDownItems":
                    case "Controls":
                    case "OwnedForms":
                    case "Columns":
                        // A property with one of these names that is not enumerable is skipped
                        // rather than iterated.
                        if (prop.PropertyType.GetInterface("IEnumerable") == null)
                        {
                            continue;
                        }
                        var collection = prop.GetValue(control, null) as IEnumerable;
                        if (collection == null)
                        {
                            continue;
                        }

                        foreach (object ctrl in collection)
                        {
                            ApplyLanguage(resources, ctrl, ctrl.GetType(), indent);
                            // Each element is first walked with its own resources if it is a
                            // control, then named against the parent's resources when any
                            // have been found so far.
                            if (resources != null)
                            {
                                ApplyResourceOnType(resources, ctrl, null, indent);
                            }
                        }
                        break;

                    case "ContextMenuStrip":
                        // ContextMenuStrip is not among the collection properties, because it is contained in the controls collection
                        // and gonna get get set from there...
                        // Call the function only if there is an actual ContextMenuStrip set,
                        // because a new one would be created otherwise
                        var ct = prop.GetValue(control, null) as Control;
                        if (ct != null)
                        {
                            ApplyLanguage(resources, ct, ct.GetType(), indent);
                            // The recursion gets the menu itself, but the resources are reapplied
                            // to the owning control here, not to the menu, when any have been found.
                            if (resources != null)
                            {
                                ApplyResourceOnType(resources, control, null, indent);
                            }
                        }
                        break;
                    default:
                        continue;
                }

            }
        }

        private void ApplyResourceOnType(ComponentResourceManager resources, object control, string controlName, int indent)
        {
            var type = control.GetType();
            var nameProp = type.GetProperty("Name");
            if (nameProp == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(controlName))
            {
                // A Name property returning null would throw here; an empty name means no resource
                // key can be built, so the object is left alone.
                controlName = nameProp.GetValue(control, null).ToString();

                if (string.IsNullOrEmpty(controlName))
                {
                    return;
                }
            }

            // Blacklisting matches the exact runtime type only; derived types are still
            // translated.
            if (_blacklist != null && _blacklist.Contains(type))
            {
                return;
            }

            // ComboBox and ListBox are not touched at all.
            // ComboBox has a very strange behavior, when the code forces it to display
            // at least 1 row of data. It's especially irritation when the ComboBox is Sorted.
            if (control is ComboBox || control is ListBox)
            {
                return;
            }

            foreach (string i18nProp in I18nProps)
            {
                PropertyInfo prop = GetRecentPropertyInfo(i18nProp, type);
                if (prop == null || !prop.CanWrite)
                {
                    continue;
                }

                // Keys take the form "name.Property", for example "okButton.Text"; a missing key
                // gives null and leaves the current value untouched.
                object newValue = resources.GetObject(GetName(control, controlName, i18nProp), _cultureInfo);
                if (newValue == null)
                {
                    continue;
                }
                prop.PropertyType.IsInstanceOfType(newValue);
                // A resource whose type does not match the property makes SetValue throw.
                prop.SetValue(control, newValue, null);
            }
        }

        private PropertyInfo GetRecentPropertyInfo(string i18nProp, Type controlType)
        {

            PropertyInfo result = null;
            try
            {
                // GetProperty throws AmbiguousMatchException when a derived class hides the
                // property with new, giving two public candidates of the same name.
                result = controlType.GetProperty(i18nProp, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
            }
            catch (AmbiguousMatchException)
            {
                // This exception might get occouring in a situation when the property for which
                // this method is queried has been redefined by the  NEW keyword in any of the descendent classes.
                // So, in this case, we walk up the class hierarchy, starting at the most derived type,
                // and take the first property declared directly on a type.
                Type t = controlType;
                do
                {
                    // DeclaredOnly returns just the property on this exact type, so the most
                    // derived declaration wins.
                    result = t.GetProperty(i18nProp, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
                    t = t.BaseType;
                }
                while (result == null && t != null && t != typeof(object));
            }
            return result;
        }

        private string GetName(object control, string controlName, string propertyName)
        {
            return string.Format("{0}.{1}", controlName, propertyName);
        }

        private string GetItemName(object control, PropertyInfo controlNameProp, int i)
        {
            // Index 0 yields "name.Items", later ones "name.Items1", "name.Items2" and so on.
            string s = string.Format("{0}.{1}", controlNameProp.GetValue(control, null), "Items");
            if (i != 0)
            {
                s = string.Format("{0}{1}", s, i);
            }
            return s;
        }

        public static string Indent(int count)
        {
            return "".PadLeft(count);
        }
    }
}
