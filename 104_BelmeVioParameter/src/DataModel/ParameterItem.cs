/*
 * Gives each node of the parameter tree a parent link, a shared data service and a dotted Key, and
 * records the node in a lookup dictionary when Register runs.
 */
namespace BelmeVio.Parameter.DataModel {
   using System.Collections.Generic;
   using System.Xml.Schema;
   using System.Xml.Serialization;

   public abstract class ParameterItem : ConfigItem {

      private string key;
      private ParameterItem parent;

      // This field is the same reference in the ParameterStructures and in this base.
      private ParameterDataService parameterDataService;

      protected ParameterItem(string name)
         :base(name) {
      }

      [XmlIgnore]
      public string Key {
         get { return key; }
         protected set {
            key = value;
         }
      }

      [XmlIgnore]
      public ParameterItem Parent {
         get { return parent; }
         protected set { parent = value; }
      }

      [XmlIgnore]
      public virtual ParameterDataService DataService {
         get { return parameterDataService; }
         set { parameterDataService = value; }
      }

      public virtual void Register(Dictionary<string, ParameterItem> dictionary, ParameterItem owner) {
         Parent = owner;
         // A node with an owner takes the owner's DataService. A top-level node keeps whatever
         // service was assigned before the call.
         if (owner != null)
            parameterDataService = owner.DataService;
         // Joins the parent's key and this name, so parent "Main" and name "Baud" give
         // "Main.Baud". The parent's Key must therefore already be set.
         if (Parent != null)
            Key = Parent.Key + "." + Name;
         else
            Key = Name;

         // Dictionary.Add throws ArgumentException when two items produce the same key.
         dictionary.Add(Key, this);
      }
   }
}
