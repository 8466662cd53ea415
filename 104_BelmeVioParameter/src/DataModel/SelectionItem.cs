namespace BelmeVio.Parameter.DataModel {
   using System;
   using System.Globalization;
   using System.Xml.Schema;
   using System.Xml.Serialization;

   /// <summary>
   /// This class holds named values for a selection parameter.
   /// </summary>
   [XmlType("SELECTION_ITEM")]
   public class SelectionItem : ConfigItem {

      /// <summary>
      /// Kept as a signed short. Hex "FFFF" parses to -1, which selections compare after narrowing.
      /// </summary>
      private short itemValue;

      // It is owned by the selection parameter.
      // It is here for convience.
      private IParameterSelection owner;

      public SelectionItem()
         : this(string.Empty, 0) {
      }

      public SelectionItem(string name, short value)
         :base(name) {
         itemValue = value;
      }

      /// <summary>
      /// Value as four character hex string.
      /// </summary>
      [XmlAttribute("value")]
      public string ValueString {
         // Formatting a short keeps 16 bits, so -1 is written back as "FFFF".
         get { return string.Format(CultureInfo.InvariantCulture, "{0:X04}", itemValue); }
         set
         {
            try {
               // Text that is not valid hex leaves the previous value in place.
               itemValue = Convert.ToInt16(value, 16);
            } catch (FormatException) {
            }
         }
      }

      [XmlIgnore]
      public short Value {
         // Read-only; it is set only by the constructor or by ValueString.
         get { return itemValue; }
      }

      /// <summary>
      /// Owner of the this SelectionItem. Set when the Register is called.
      /// </summary>
      [XmlIgnore]
      public IParameterSelection Owner {
         get { return owner; }
         set { owner = value; }
      }

      public override string ToString() {
         // With an owner, Name is used as a string id for the owner's DataService. Before Register
         // there is no owner, so the plain Name is shown.
         return owner == null ? Name : ((ParameterItem)owner).DataService.GetString(Name);
      }
   }
}
