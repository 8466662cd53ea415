namespace BelmeVio.Parameter.DataModel {
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Xml.Serialization;

   /// <summary>
   /// The config xml uses a tree structure to hold the parameters. ParameterStructure
   /// is a node in the tree representing an array of ParameterItems (children).
   /// </summary>
   [XmlType("STRUCTURE")]
   public class ParameterStructure : ParameterItem {

      private Collection<ParameterItem> children;
      /// <summary>
      /// Holds the parsed size attribute until Size is read, which replaces it with the child
      /// count.
      /// </summary>
      private int size;

      public ParameterStructure()
         : this(string.Empty) {
      }

      public ParameterStructure(string name)
         : base(name) {
      }

      /// <summary>
      /// This is the xml children array.
      /// </summary>
      [XmlElement(ElementName = "STRUCTURE", Type = typeof(ParameterStructure))]
      [XmlElement(ElementName = "BYTE", Type = typeof(ByteParameter))]
      [XmlElement(ElementName = "BYTE_SELECTION", Type = typeof(ByteSelection))]
      [XmlElement(ElementName = "WORD", Type = typeof(WordParameter))]
      [XmlElement(ElementName = "WORD_SELECTION", Type = typeof(WordSelection))]
      [XmlElement(ElementName = "CHARACTER", Type = typeof(CharacterParameter))]
      [XmlElement(ElementName = "STRING", Type = typeof(StringParameter))]
      [XmlElement(ElementName = "BIT", Type = typeof(BitParameter))]
      public Collection<ParameterItem> Children {
         get { return children; }
         set { children = value; }
      }

      /// <summary>
      /// DEPRECATED USE CHILDREN INSTEAD to get the actual children count.
      /// </summary>
      [XmlAttribute("size")]
      public string SizeString {
         get { return ConvertValueToString(Size); }
         // Malformed hex is not caught here and ends deserialization with an exception.
         set { Size = Convert.ToInt16(value, 16); }
      }

      [XmlIgnore]
      public int Size {
         get
         {
            // Always reports the actual number of children, and 0 when there are none, ignoring
            // the size attribute.
            size = Children == null ? 0 : Children.Count;
            return size;
         }
         set { size = value; }
      }

      /// <summary>
      /// Registers the children's Keys and references for faster retrieval.
      /// </summary>
      public override void Register(Dictionary<string, ParameterItem> dictionary, ParameterItem owner) {
         // The base call comes first so that this node's Key and DataService exist before the
         // children build their keys and copy the service.
         base.Register(dictionary, owner);
         //Calls Register on each child
         foreach (ParameterItem item in Children) {
            // Registration is depth-first, so a parent's key is added to the dictionary before its
            // children's keys.
            item.Register(dictionary, this);
         }
      }
   }
}
