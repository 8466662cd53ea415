/*
 * Represents a fixed-length text field at Address whose Minimum and Maximum are lengths rather
 * than values. Size is another name for Maximum, and every read or write of the temporary, default
 * or current data passes Size as the length.
 */
namespace BelmeVio.Parameter.DataModel {

   using System;
   using System.Xml.Serialization;

   public class StringParameter : BaseParameter {

      private int minimumLength;
      private int maximumLength;

      /// <summary>
      /// Parameterless constructor for XmlSerializer; both lengths start at 0.
      /// </summary>
      public StringParameter()
         : this(string.Empty, 0, 0, 0) {
      }

      /// <summary>
      /// Shortcut that sets the minimum length to 0.
      /// </summary>
      [CLSCompliant(false)]
      public StringParameter(string name, uint address, int max)
         : this(name, address, 0, max) {
      }

      [CLSCompliant(false)]
      public StringParameter(string name, uint address, int min, int max)
         :base(name, address) {
         minimumLength = min;
         maximumLength = max;
      }

      [XmlIgnore]
      public override int Minimum {
         get { return minimumLength; }
         set { 
            minimumLength = value;
         }
      }

      [XmlIgnore]
      public override int Maximum {
         get { return maximumLength; }
         set {
            maximumLength = value;
         }
      }

      /// <summary>
      /// Maximum int as four character hex string.
      /// This property is DEPRECATED. Please use MaximumString instead.
      /// </summary>
      [XmlAttribute("size")]
      public string SizeString {
         // The size attribute and the maximum attribute both parse into the same maximum length,
         // so Size and Maximum can never differ.
         get { return MaximumString; }
         set { MaximumString = value; }
      }

      [XmlIgnore]
      public int Size {
         get { return Maximum; }
         set { Maximum = value; }
      }

      /// <summary>
      /// TempValue is virtual, so a subclass can change how the temporary text is read or written
      /// while IsModified and IsDefault still go through it.
      /// </summary>
      [XmlIgnore]
      public virtual string TempValue {
         get { return DataService.TempData.GetStringValue((int)Address, Size); }
         set { DataService.TempData.SetStringValue((int)Address, value, Size); }
      }

      [XmlIgnore]
      public string DefaultValue {
         get { return DataService.DefaultData.GetStringValue((int)Address, Size); }
         set { DataService.DefaultData.SetStringValue((int)Address, value, Size); }
      }

      [XmlIgnore]
      public string CurrentValue {
         get { return DataService.CurrentData.GetStringValue((int)Address, Size); }
         set { DataService.CurrentData.SetStringValue((int)Address, value, Size); }
      }

      [XmlIgnore]
      public override bool IsModified {
         // String inequality compares characters ordinally, and two null strings count as equal.
         get { return TempValue != CurrentValue; }
      }

      [XmlIgnore]
      public override bool IsDefault {
         get { return TempValue == DefaultValue; }
      }
   }
}
