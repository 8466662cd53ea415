namespace BelmeVio.Parameter.DataModel {
   using System.Collections.ObjectModel;
   using System.Xml.Serialization;

   /// <summary>
   /// Both of the selection parameters, ByteSelection and WordSelection, implement the IParameterSelection interface.
   /// </summary>
   public interface IParameterSelection {

      /// <summary>
      /// Collection of the selection items.
      /// </summary>
      Collection<SelectionItem> SelectionItems {
         // Both implementers enumerate this in Register and in every lookup, so it must not be
         // null at that point.
         get; set;
      }

      /// <summary>
      /// Same as Size. Size of the parameter as four character hex string. It is DEPRECATED.
      /// </summary>
      string SizeString {
         // In both implementers this is parsed as hex, and malformed text keeps the previous size.
         get; set;
      }

      /// <summary>
      /// Size of the parameter.
      /// </summary>
      int Size {
         // The shown implementers only store this value. Lookups and indexes work on
         // SelectionItems alone.
         get; set;
      }

      /// <summary>
      /// Gets the selection item that holds the value. It will return null if the value is not found.
      /// </summary>
      /// <param name="value">Value of the selection.</param>
      /// <returns>SelectionItem corresponding to the value or null.</returns>
      SelectionItem ValueItem(int value);

      /// <summary>
      /// Gets the selection item that holds the TempValue. It will return null if the value is not found.
      /// </summary>
      /// <returns>SelectionItem corresponding to the value or null.</returns>
      SelectionItem TempValueItem();

      /// <summary>
      /// Sets each SelectionItem's Owner to this parameter object.
      /// </summary>
      void SetItemsOwner();

      /// <summary>
      /// Gets the index of the SelectionItem holding a specific value in the SelectionItems Collection.
      /// </summary>
      /// <returns>Index or -1.</returns>
      int ValueItemIndex(SelectionItem item);

      /// <summary>
      /// Gets the index of the SelectionItem holding the TempValue in the SelectionItems Collection.
      /// </summary>
      /// <returns>Index or -1.</returns>
      int TempValueItemIndex();
   }
}
