/*
 * Represents a single character at Address, read and written through the DataService's temporary,
 * default and current data sets. Minimum and Maximum are kept as character codes.
 */
namespace BelmeVio.Parameter.DataModel {

   using System;
   using System.Xml.Serialization;

   public class CharacterParameter : BaseParameter {

      private char minimum;
      private char maximum;

      /// <summary>
      /// Parameterless constructor for XmlSerializer; the '\0' limits hold until the minimum and
      /// maximum attributes are parsed.
      /// </summary>
      public CharacterParameter()
         : this(string.Empty, 0, '\0', '\0') {

      }

      [CLSCompliant(false)]
      public CharacterParameter(string name, uint address, char min, char max)
         :base(name, address) {
         minimum = min;
         maximum = max;
      }

      [XmlIgnore]
      public override int Minimum {
         get { return minimum; }
         // The int is narrowed to a 16-bit char, so only the low 16 bits of the parsed hex value
         // are kept.
         set { minimum = (char)value; }
      }

      [XmlIgnore]
      public override int Maximum {
         get { return maximum; }
         set { maximum = (char)value; }
      }

      [XmlIgnore]
      public char TempValue {
         get { return DataService.TempData.GetCharacterValue((int)Address); }
         set
         {
            DataService.TempData.SetCharacterValue((int)Address, value);
            // Both temporary and current writes set IsDirty after storing the character.
            DataService.IsDirty = true;
         }
      }

      [XmlIgnore]
      public char DefaultValue {
         get { return DataService.DefaultData.GetCharacterValue((int)Address); }
         set { DataService.DefaultData.SetCharacterValue((int)Address, value); }
      }

      [XmlIgnore]
      public char CurrentValue {
         get { return DataService.CurrentData.GetCharacterValue((int)Address); }
         set
         {
            DataService.CurrentData.SetCharacterValue((int)Address, value);
            DataService.IsDirty = true;
         }
      }

      [XmlIgnore]
      public override bool IsModified {
         get { return !(TempValue == CurrentValue); }
      }

      [XmlIgnore]
      public override bool IsDefault {
         // Characters are compared by code, so 'a' against a default of 'A' does not count as
         // default.
         get { return TempValue == DefaultValue; }
      }
   }
}
