/*
 * Base for parameter types whose value is one member of a .NET enum. A subclass calls initData
 * with the enum type and a default. It builds one EnumItem per member, keyed by the member's
 * numeric value, and sets the default, current and temporary values. Min and max come from the
 * smallest and largest key. Validation checks membership with Enum.IsDefined. Command texts are
 * read from the commands dictionary, which must be filled before initData because each item's
 * command is fetched while the items are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Telnelin.Services;

namespace Alrotra.CR50.Parameter {
	public abstract class EnumerationType : ParameterType {
		protected Dictionary<long, EnumItem> Enumeration;
		protected Dictionary<long, string> commands;
        protected Type m_enumType;


		[System.Xml.Serialization.XmlIgnore]
		public override Lookup Lookup {
			get {
				return base.Lookup;
			}
			set {
				// After the base stores the Lookup, every existing item receives it so translated
				// names follow. This needs initData to have created Enumeration first.
				base.Lookup = value;
				updateEnum();
			}
		}

		public EnumerationType() {
		}

		public EnumerationType(Lookup lookup)
			: this(lookup, string.Empty, new ParameterRegisterInfo(0, 0, 0)) {
		}

        public EnumerationType(Lookup lookup, string name, ParameterRegisterInfo register)
            : base(name, lookup, register)
        {
		}

        protected void initData(Type enumType, long defaultValue)
        {
            m_enumType = enumType;
            Enumeration = new Dictionary<long, EnumItem>();

            foreach(object enumValue in Enum.GetValues(m_enumType)) {
                // Unboxing to long only succeeds when the enum's underlying type is long; an
                // int-based enum throws InvalidCastException here.
                long key = (long)enumValue;
                // The member name serves as both id and label, translation is switched on, and the
                // command comes from commandString(key), which validates the key and then reads
                // commands.
                Enumeration.Add(key, new EnumItem(enumValue.ToString(), key, commandString(key), true, Lookup));
            }
            m_tempValue = m_currentValue = m_defaultValue = defaultValue;

			// Members 0, 2 and 7 give min 0 and max 7. An enum with no members makes First()
			// throw.
			m_minValue = EnumerationAscending().First().Key;
			m_maxValue = EnumerationDescending().First().Key;
        }

		public Dictionary<long, EnumItem> EnumerationAscending() {
			return Enumeration.OrderBy(item => item.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		public Dictionary<long, EnumItem> EnumerationDescending() {
			return Enumeration.OrderByDescending(item => item.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		private void updateEnum() {
			foreach(KeyValuePair<long, EnumItem> pair in Enumeration) {
				pair.Value.Lookup = Lookup;
			}
		}

		public EnumItem ID2Item(long ID) {
			EnumItem result;
			if(Enumeration.TryGetValue(ID, out result))
				return result;
			return null;
		}

		public EnumItem ID2Item(string idString) {
			EnumItem result;
			// Non-numeric text throws from Convert.ToInt64; only a parsed key that is absent
			// returns null.
			if(Enumeration.TryGetValue(Convert.ToInt64(idString), out result))
				return result;
			return null;
		}

        public override void ValidateData(long value)
        {
            if (!Enum.IsDefined(m_enumType, value))
            {
                throw new InvalidCastException(value.ToString() + " is no element of " + m_enumType.ToString());
            }
		}

        public override void ValidateData(string stringValue)
        {
            try
            {
                long index = Convert.ToInt64(stringValue);
                if (Enum.IsDefined(m_enumType, index) == false)
                {
                    throw new InvalidCastException(index.ToString() + " is no valid element of " + m_enumType.ToString());
                }
            }
            catch (Exception)
            {
                throw new InvalidCastException(stringValue + " is no valid element of " + m_enumType.ToString());
            }
        }

        public override string commandString()
        {
            // Looks up the temporary value, not the current one. A key missing from commands
            // throws KeyNotFoundException.
            return commands[m_tempValue];
        }

        public override string commandString(long value)
        {
            ValidateData(value);
            return commands[value];
        }

        public override byte[] serialCommand()
        {
            // Only the UTF-8 command text is sent; no value byte is appended, unlike
            // NumericParameterType.
            return System.Text.Encoding.UTF8.GetBytes(commandString());
        }

        public override byte[] serialCommand(long value)
        {
            return System.Text.Encoding.UTF8.GetBytes(commandString(value));
        }

        /// <summary>
        /// The string is the item's key as text, as ValidateData(string) and ID2Item(string) read it.
        /// </summary>
        public override byte[] serialCommand(string stringValue)
        {
            return serialCommand(Convert.ToInt64(stringValue));
        }
	}
}
