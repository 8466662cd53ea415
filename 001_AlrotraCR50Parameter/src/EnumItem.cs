/*
 * Represents one choice of an enumeration: a string id, a numeric value, a label, a command text
 * and a Lookup used for translation. Name picks the text to show. ToString returns Name, so
 * anything that formats the item displays the translated text when translation applies.
 */
using System;
using System.Text;

using Telnelin.Services;
using Telnelin.Xml.Resources;

namespace Alrotra.CR50.Parameter 
{
    public class EnumItem
    {
		string m_ID;
		public string ID {
			get {
				return m_ID;
			}
			set {
				m_ID = value;
			}
		}
		long m_intValue;
		public long IntValue {
			get {
				return m_intValue;
			}
		}
		string m_itemLabel;
		public string StringValue { get { return m_itemLabel; } set { m_itemLabel = value; } }
		bool m_translate;
		public bool Translate {
			get {
				return m_translate;
			}
			set {
				m_translate = value;
			}
		}
		public string Name {
			get {
				// With Translate set and a Lookup present, the text comes from the Lookup's
				// IResourceAccess service, keyed by ID. A null Lookup falls back to the label even
				// when Translate is true.
				return Translate && Lookup != null ? Lookup.LookFor<IResourceAccess>().GetString(ID) : m_itemLabel;
			}
		}

		string m_valueCommand;

		Lookup m_lookup;
		public Lookup Lookup {
			get {
				return m_lookup;
			}
			set {
				m_lookup = value;
			}
		}


        public EnumItem()
            : this(string.Empty, 0L, string.Empty, string.Empty, false, null) {
        }

        public EnumItem(string id, string stringValue, string command)
            : this(id, stringValue, command, false , null) {
        }

		/// <summary>
		/// stringValue must parse as a long: "5" gives IntValue 5 and label "5", while non-numeric
		/// text makes Convert.ToInt64 throw.
		/// </summary>
		public EnumItem(string id, string stringValue, string command, bool translate, Lookup lookup)
			: this(id, Convert.ToInt64(stringValue), stringValue, command, translate, lookup) {
		}

		/// <summary>
		/// This overload reuses the id as the label, so an item ("Off", 0, ...) with Translate
		/// false shows "Off".
		/// </summary>
		public EnumItem(string id, long intValue, string command, bool translate, Lookup lookup)
			: this(id, intValue, id, command, translate, lookup) {
		}

		public EnumItem(string id, long intValue, string label, string command, bool translate, Lookup lookup) {
			m_ID = id;
			m_itemLabel = label;
			m_intValue = intValue;
			m_valueCommand = command;
			m_translate = translate;
			m_lookup = lookup;
		} 

        public override string ToString()
        {
            return Name;
        }
    }
}
