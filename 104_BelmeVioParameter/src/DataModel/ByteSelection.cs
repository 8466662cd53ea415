namespace BelmeVio.Parameter.DataModel {

   using System;
   using System.Collections.ObjectModel;
   using System.Xml.Serialization;

   /// <summary>
   /// This element is found in the CR1xxSerlialParam.xml
   /// It defines a selectable value
   /// </summary>
   [XmlType("BYTE_SELECTION")]
   public class ByteSelection : ByteParameter, IParameterSelection {

      /// <summary>
      /// Stored only from the size attribute. No lookup in this class reads it.
      /// </summary>
      private int size;
      private Collection<SelectionItem> selectionItems;

      /// <summary>
      /// SelectionItems stays null until the XML supplies SELECTION_ITEM elements. Register and
      /// every lookup enumerate it, so it must be set first.
      /// </summary>
      public ByteSelection() {
      }

      [XmlElement(ElementName = "SELECTION_ITEM", Type = typeof(SelectionItem))]
      public Collection<SelectionItem> SelectionItems {
         get { return selectionItems; }
         set { selectionItems = value; }
      }

      /// <summary>
      /// Size of the array as four character hex string.
      /// </summary>
      [XmlAttribute("size")]
      public string SizeString {
         get { return ConvertValueToString(Size); }
         set
         {
            try {
               Size = Convert.ToUInt16(value, 16);
            } catch (FormatException) {
            }
         }
      }

      [XmlIgnore]
      public int Size {
         get { return size; }
         set { size = value; }
      }

      /// <summary>
      /// The base Register runs first so that DataService is copied from the owner before the items
      /// point back here. SelectionItem.ToString reads the owner's DataService.
      /// </summary>
      public override void Register(System.Collections.Generic.Dictionary<string, ParameterItem> dictionary, ParameterItem owner) {
         base.Register(dictionary, owner);
         SetItemsOwner();
      }

      /// <summary>
      /// Gets the selection item that holds the value. It will return null if the value is not found.
      /// </summary>
      /// <param name="value">Value of the selection.</param>
      /// <returns>SelectionItem corresponding to the value or null.</returns>
      public SelectionItem ValueItem(int value) {
         // Items are scanned in XML order, and the first item with a matching value wins.
         foreach (SelectionItem item in SelectionItems) {
            // Only the low 8 bits of the argument are compared, so 0x1A5 matches an item with
            // value 0x00A5.
            if (item.Value == (byte)value) {
               return item;
            }
         }
         return null;
      }

      /// <summary>
      /// Gets the selection item that holds the temporary value.
      /// </summary>
      /// <returns>SelectionItem corresponding to the value or null.</returns>
      public SelectionItem TempValueItem() {
         // With a bitmask, TempValue holds the masked bits in place, so item values must be
         // written the same way.
         return ValueItem(TempValue);
      }

      /// <summary>
      /// Gets the index of the item in the selection items collection.
      /// </summary>
      /// <returns>Index or -1.</returns>
      public int ValueItemIndex(SelectionItem item) {
         return SelectionItems.IndexOf(item);
      }

      /// <summary>
      /// Gets the index of the temporary value's item in the selection items collection.
      /// </summary>
      /// <returns>Index or -1.</returns>
      public int TempValueItemIndex() {
         // When no item matches, null is passed to IndexOf and the result is -1.
         return ValueItemIndex(TempValueItem());
      }

      /// <summary>
      /// Sets each item's Owner to this object. It is called when the selection items are initialized.
      /// </summary>
      public void SetItemsOwner() {
         foreach (SelectionItem item in SelectionItems) {
            item.Owner = this;
         }
      }
   }
}
