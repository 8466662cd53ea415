/*
 * Turns the enum entries of a value template into EnumItem objects keyed by entry ID, keeping only
 * the entries that apply to the instance of the owning parameter. EnumItem exposes an entry's raw
 * value and display order, and a name that is either translated through the resource access or
 * equal to the raw value. The class then maps between stored data, IDs and names. It validates
 * data by requiring its string value to match one entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Telnelin.Xml.Resources;
using Telnelin.Services;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Exceptions;

namespace Telnelin.Parameter
{
    public class EnumItem
    {
        private readonly XmlEnum             XmlEnum;
        private readonly IResourceAccess m_ResourceAccess;
        /// <summary>
        /// When Translate is set, the entry's ID is used as the resource key; otherwise the raw
        /// value serves as the name.
        /// </summary>
        public string Name          { get { return XmlEnum.Translate ? m_ResourceAccess.GetString(XmlEnum.ID) : StringValue; } }
        public string ID            { get { return XmlEnum.ID; } }
        public string StringValue   { get { return XmlEnum.Value; } }
        public int    Order         { get { return XmlEnum.DisplayOrder; } }
        public EnumItem(XmlEnum xmlEnum, IResourceAccess resourceAccess)
        {
            XmlEnum             = xmlEnum;
            m_ResourceAccess    = resourceAccess;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class EnumParameterClass : ParameterClass
    {
        /// <summary>
        /// Builds a new dictionary from the entries sorted by Order on each call;
        /// EnumerationDescending does the same in reverse order.
        /// </summary>
        public Dictionary<string, EnumItem> EnumerationAscending
        {
            get
            {
                return Enumeration.OrderBy(item => item.Value.Order).ToDictionary(pair => pair.Key, pair => pair.Value);
            }
        }

        public Dictionary<string, EnumItem> EnumerationDescending
        {
            get
            {
                return Enumeration.OrderByDescending(item => item.Value.Order).ToDictionary(pair => pair.Key, pair => pair.Value);
            }
        }

        public readonly Dictionary<string, EnumItem> Enumeration = new Dictionary<string, EnumItem>();
        readonly Lookup m_Lookup;

        /// <summary>
        /// The lookup combines this object with the caller's lookup, which must supply the
        /// IBaseParameter and IResourceAccess that UpdateValueTemplate looks for; that is why it is
        /// assigned before the call.
        /// </summary>
        public EnumParameterClass(XmlValueTemplate valueTemplate, Lookup lookup) : base(valueTemplate)
        {
            m_Lookup = new ProxyLookup(new Lookup[] { Lookups.Singleton(this), lookup });
            UpdateValueTemplate(valueTemplate);
        }

        private void UpdateValueTemplate(XmlValueTemplate valueTemplate)
        {
            if (!valueTemplate.ClassType.Equals(XmlParameterClassType.Enumeration))
                throw new UnsupportedParameterClassException();

            var baseParameter = m_Lookup.LookFor<IBaseParameter>();
            // The list is rebuilt from scratch on each template change; two applicable entries
            // with the same ID make Dictionary.Add throw.
            Enumeration.Clear();
            foreach (var xmlEnum in valueTemplate.Enums)
            {
                // Uses the instance of the last path element. For example, an entry with Include
                // and instances 1 and 2 is kept for instance 2 and dropped for instance 3, Exclude
                // with the same list does the opposite, and any other usage keeps the entry.
                var instance = baseParameter.ID.Path.Last().Instance;
                if (xmlEnum.InstancesUsage == InstanceUsage.Include)
                {
                    foreach (var inst in xmlEnum.Instances)
                    {
                        if (instance == inst)
                        {
                            Enumeration.Add(xmlEnum.ID, new EnumItem(xmlEnum, m_Lookup.LookFor<IResourceAccess>()));
                            break;
                        }                        
                    }
                }
                else if (xmlEnum.InstancesUsage == InstanceUsage.Exclude)
                {
                    bool found = false;
                    foreach (var inst in xmlEnum.Instances)
                    {
                        if (instance == inst)
                        {
                            found = true;
                            break;
                        }                        
                    }
                    if (!found)
                        Enumeration.Add(xmlEnum.ID, new EnumItem(xmlEnum, m_Lookup.LookFor<IResourceAccess>()));
                    
                }
                else
                    Enumeration.Add(xmlEnum.ID, new EnumItem(xmlEnum, m_Lookup.LookFor<IResourceAccess>()));
            }
        }

        public override void OnChangingValueTemplate(XmlValueTemplate valueTemplate)
        {
            UpdateValueTemplate(valueTemplate);
        }

        public override string DataToString(Data data, IFormatProvider formatProvider)
        {
            return Data2Item(data).Name;
        }

        public EnumItem ID2Item(string ID)
        {
            EnumItem enumItem;
            if (Enumeration.TryGetValue(ID, out enumItem))
                return enumItem;
            return null;
        }

        /// <summary>
        /// Matches on the raw stored value and returns the first hit, or null when none matches.
        /// </summary>
        public EnumItem Data2Item(Data data)
        {
            foreach (var enumItem in Enumeration)
            {
                if (enumItem.Value.StringValue.Equals(data.StringValue))
                    return enumItem.Value;
            }
            return null;
        }

        /// <summary>
        /// Compares against the display name, which may be translated, so the result depends on the
        /// current resources.
        /// </summary>
        public EnumItem NameToItem(string name)
        {
            foreach (var enumItem in Enumeration)
            {
                if (enumItem.Value.Name.Equals(name))
                    return enumItem.Value;
            }
            return null;
        }

        public string Data2ID(string value)
        {
            foreach (var enumItem in Enumeration)
            {
                if (enumItem.Value.StringValue == value)
                    return enumItem.Key;
            }
            return null;
        }

        /// <summary>
        /// Checks a key, unlike the Data overload below, which checks the stored value.
        /// </summary>
        public void ValidateData(string id)
        {
            if (!Enumeration.ContainsKey(id))
                throw new Exception(string.Format("Validation failed: Value (key) not in enumeration."));
        }

        public override void ValidateData(Data data)
        {
            if (Data2Item(data) == null)
                throw new Exception(string.Format("Validation failed: Value not in enumeration."));
        }

        /// <summary>
        /// Returns a new lookup holding only this object, not the combined lookup built in the
        /// constructor.
        /// </summary>
        public override Lookup GetLookup()
        {
            var lookup = new object[] { this };
            return new SimpleLookup(lookup);
        }


        /// <summary>
        /// True only when exactly one entry applies and its raw value is exactly the case-sensitive
        /// string inactive.
        /// </summary>
        public override bool Inactive
        {
            get
            {
                if (Enumeration.Count() == 1)
                    return Enumeration.First().Value.StringValue.Equals("inactive");
                return false;
            }
        }
    }
}
