namespace BelmeVio.Parameter.DataModel {
   using System.Xml.Serialization;

   /// <summary>
   /// DeviceInfo stores information from the config xml, such as device_type and device_version
   /// </summary>
   public class DeviceInfo {
      /// <summary>
      /// Both attributes are kept as text, and each stays null when its attribute is absent from
      /// the XML.
      /// </summary>
      private string deviceType;
      private string deviceVersion;

      public DeviceInfo() {
      }

      /// <summary>
      /// DeviceType in the config xml
      /// </summary>
      [XmlAttribute("device_type")]
      public string DeviceType {
         get { return deviceType; }
         set { deviceType = value; }
      }

      /// <summary>
      /// DeviceVersion in the config xml
      /// </summary>
      [XmlAttribute("device_version")]
      public string DeviceVersion {
         get { return deviceVersion; }
         set { deviceVersion = value; }
      }
   }
}
