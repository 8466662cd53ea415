/*
 * Top of the deserialized parameter XML, holding the DEVICE element and the top-level STRUCTURE
 * elements.
 */
namespace BelmeVio.Parameter.DataModel {
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Xml.Serialization;

   /// <summary>
   /// ParameterRoot stores the information in the DeviceInfo, then call Register on the ParameterStructure children.
   /// </summary>
   [XmlType("PARAMETER_ROOT")]
   public class ParameterRoot {

      private DeviceInfo deviceInfo;
      private Collection<ParameterStructure> children;

      /// <summary>
      /// Parameterless constructor for XmlSerializer.
      /// </summary>
      public ParameterRoot() {
      }

      /// <summary>
      /// DeviceInfo in the config xml
      /// </summary>
      [XmlElement(ElementName = "DEVICE", Type = typeof(DeviceInfo))]
      public DeviceInfo DeviceInfo {
         get { return deviceInfo; }
         set { deviceInfo = value; }
      }

      [XmlElement(ElementName = "STRUCTURE", Type = typeof(ParameterStructure))]
      public Collection<ParameterStructure> Children {
         get { return children; }
         set { children = value; }
      }

      /// <summary>
      /// Assigns the service to each top-level structure before registering it with no owner. Each
      /// such structure's Key is then just its own name, and every descendant copies the service
      /// from its parent during its own Register.
      /// </summary>
      public void Register(Dictionary<string, ParameterItem> dictionary, ParameterDataService service) {
         foreach (ParameterStructure child in children) {
            child.DataService = service;
            child.Register(dictionary, null);
         }
      }
   }
}
