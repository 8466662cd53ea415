/*
 * One named choice of a selection parameter, holding an integer value that the XML stores as hex
 * text. An item shows its name localized through its owner's data service once an owner has been
 * assigned.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("SELECTION_ITEM")]
    public class SelectionItem : ConfigItem
    {
        #region Fields

        private int itemValue;
        private IParameterSelection owner;

        #endregion

        #region Construction

        public SelectionItem()
            : this(string.Empty, 0)
        {
        }

        public SelectionItem(string name, short value)
            :
            base(name)
        {
            this.itemValue = value;
        }

        #endregion

        #region Properties

        [XmlAttribute("value")]
        public string ValueString
        {
            get
            {
                // The value is written as eight uppercase hex digits with leading zeros, for
                // example 26 becomes "0000001A".
                return string.Format(CultureInfo.InvariantCulture, "{0:X08}", itemValue);
            }
            set 
            {
                try
                {
                    // Text that is not hex is ignored, so the value keeps its previous contents,
                    // which is 0 for a new item.
                    this.itemValue = Convert.ToInt32(value, 16);
                }
                catch (FormatException)
                {
                }
            }
        }

        [XmlIgnore]
        public int Value
        {
            get { return itemValue; }
        }

        [XmlIgnore]
        public IParameterSelection Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            if (owner != null)
            {
                // The owner is set by the selection's SetItemsOwner during Register. Until then
                // the raw Name is returned. The owner must also be a ParameterItem, or the cast
                // yields null and the call throws.
                return (owner as ParameterItem).DataService.GetString(this.Name);
            }
            return this.Name;
        }

        #endregion
    }
}
