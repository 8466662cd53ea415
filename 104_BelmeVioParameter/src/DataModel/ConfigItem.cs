namespace BelmeVio.Parameter.DataModel {
   using System.Globalization;
   using System.Xml.Serialization;

   /// <summary>
   /// Base class of most data in the CR1xx configureation.
   /// </summary>
   public abstract class ConfigItem {

      private string itemName;

      protected ConfigItem(string name) {
         itemName = name;
      }

      /// <summary>
      /// Name of the config item.
      /// </summary>
      [XmlAttribute("name")]
      public string Name {
         get { return itemName; }
         set { itemName = value; }
      }

      /// <summary>
      /// Formats as at least four uppercase hex digits: 26 gives "001A", 0x12345 gives "12345" and
      /// -1 gives "FFFFFFFF".
      /// </summary>
      protected static string ConvertValueToString(int value) {
         return string.Format(CultureInfo.InvariantCulture, "{0:X04}", value);
      }
   }
}
