/*
 * Word parameter whose value is picked from a list of selection items read from XML. Registration
 * runs the base registration and then makes this parameter the owner of every item, so the items
 * can localize their names. The lookups below match the masked temporary value against item values
 * to find the selected item and its index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("WORD_SELECTION")]
    public class WordSelection : WordParameter, IParameterSelection
    {
        #region Fields

        /// <summary>
        /// This size comes only from the XML attribute and is separate from the number of selection
        /// items.
        /// </summary>
        private int size;
        private Collection<SelectionItem> selectionItems;

        #endregion

        #region Construction

        public WordSelection()
        {
        }

        #endregion

        #region Properties

        [XmlElement(ElementName="SELECTION_ITEM",Type = typeof(SelectionItem))]
        public Collection<SelectionItem> SelectionItems
        {
            get { return selectionItems; }
            set { selectionItems = value; }
        }

		[XmlAttribute("size")]
        public string SizeString
        {
            get { return Alrotra.PT.Parameter.DataModel.ConfigItem.ConvertValueToString(this.Size); }
            // The attribute is parsed as hex. Text that is not hex leaves Size unchanged.
            set { 
                try
                {
                    this.Size = Convert.ToUInt16(value, 16);
                }
                catch(FormatException)
                {
                }
            }
        }

        [XmlIgnore]
        public int Size
        {
            get { return size; }
            set { size = value; }
        }
        
        #endregion

        #region Methods

        public override void Register(Dictionary<string,ParameterItem> dictionary,ParameterItem owner)
        {
            base.Register(dictionary,owner);
            // Owners are assigned after the base registration, and SelectionItems must not be null
            // at this point.
            SetItemsOwner();
        }

        public override string TypeString()
        {
            return "WORD_SELECTION";
        }

        public SelectionItem ValueItem(int value)
        {
            foreach(SelectionItem item in this.SelectionItems)
            {
                // Only the low 16 bits are compared, so 0x10001 matches an item with value 1. The
                // first match in list order wins, and null means no item matches.
                if((ushort)item.Value == (ushort)value)
                {
                    return item;
                }
            }
            return null;
        }

        public SelectionItem TempValueItem()
        {
            // TempValue is already masked, so the item values must use the same masked bit
            // positions.
            return ValueItem(this.TempValue);
        }

        public int ValueItemIndex(SelectionItem item)
        {
            return SelectionItems.IndexOf(item);
        }

        public int TempValueItemIndex()
        {
            // When no item matches, IndexOf(null) returns -1, unless the collection holds a null
            // entry.
            return ValueItemIndex(TempValueItem());
        }

        public void SetItemsOwner()
        {
            foreach(SelectionItem item in SelectionItems)
            {
                item.Owner = this;
            }
        }

        #endregion
    }
}
