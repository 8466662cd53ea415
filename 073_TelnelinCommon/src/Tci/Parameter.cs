using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// An XML list of name/value pairs, each written as a ParameterItem element with Name and Value
    /// attributes.
    /// </summary>
    public class ParameterList
    {
        public ParameterList()
        {
            Items = new List<ParameterItem>();
        }

        [XmlElement("ParameterItem")]
        public List<ParameterItem> Items { get; set; }

        /// <summary>
        /// Names are compared with a case-sensitive Equals. The first match wins, and an unknown
        /// name gives string.Empty.
        /// </summary>
        public string getValueForItem(string name)
        {
            string returnValue = string.Empty;

            foreach(ParameterItem item in Items)
            {
                if (item.Name.Equals(name))
                {
                    returnValue = item.Value;
                    break;
                }
            }

            return returnValue;
        }
    }

    public class ParameterItem
    {
        [XmlAttribute]
        public String Name { get; set; }

        [XmlAttribute]
        public String Value { get; set; }
    }
}
