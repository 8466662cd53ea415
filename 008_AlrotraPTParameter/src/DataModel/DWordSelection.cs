/*
 * Adds a list of selectable items to the 32-bit parameter and finds the item that matches the
 * temporary value, along with its index. Register makes this parameter the Owner of each item
 * after the base registration has run.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
	[System.Xml.Serialization.XmlType("DWORD_SELECTION")]
	public class DWordSelection : DWordParameter, IParameterSelection
	{
		#region DataMember

		int size;

		Collection<SelectionItem> selectionItems;

		#endregion

		#region Constructor

		public DWordSelection()
			: base()
		{

		}

		#endregion

		#region Properties

		[System.Xml.Serialization.XmlElement(ElementName = "SELECTION_ITEM", Type = typeof(SelectionItem))]
		public Collection<SelectionItem> SelectionItems
		{
			get { return this.selectionItems; }
			set { this.selectionItems = value; }
		}

		/// <summary>
		/// Size is read and written as hex; text that isn't hex is ignored, and Size keeps its
		/// value.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("size")]
		public string SizeString
		{
			get { return ConfigItem.ConvertValueToString(this.Size); }
			set
			{
				try
				{
					this.Size = System.Convert.ToUInt16(value, 16);
				}
				catch (System.FormatException)
				{
				}
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int Size
		{
			get { return this.size; }
			set { this.size = value; }
		}


		#endregion

		#region IRegister

		public override void Register(Dictionary<string, ParameterItem> dictionary, ParameterItem owner)
		{
			base.Register(dictionary, owner);
			SetItemsOwner();
		}

		#endregion

		#region Service methods

		public override string TypeString()
		{
			return "DWORD_SELECTION";
		}

		/// <summary>
		/// Returns the first item with an equal Value, or null when none matches.
		/// </summary>
		public SelectionItem ValueItem(int value)
		{
			foreach (SelectionItem item in this.SelectionItems)
			{
                // The full 32-bit value is compared, so values that differ only in the upper 16
                // bits match different items.
                if (item.Value == value)
					return item;
			}
			return null;
		}

		public SelectionItem TempValueItem()
		{
            // A temporary value above int.MaxValue turns negative here before the comparison, for
            // example 0x80000000 into int.MinValue.
            return this.ValueItem((int)this.TempValue);
		}

		public int ValueItemIndex(SelectionItem item)
		{
			return this.SelectionItems.IndexOf(item);
		}

		public int TempValueItemIndex()
		{
			// Gets -1 from IndexOf when no item matches, unless the list holds a null entry.
			return this.ValueItemIndex(this.TempValueItem());
		}

		public void SetItemsOwner()
		{
			foreach (SelectionItem item in this.SelectionItems)
			{
				item.Owner = this;
			}
		}

		#endregion
	}
}
