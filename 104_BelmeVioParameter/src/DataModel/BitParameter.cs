/*
 * Represents one bit of a device byte. Address picks the byte and BitPosition picks the bit. Each
 * value property reads or writes that bit in one of the DataService's temporary, current or
 * default data sets, and IsModified and IsDefault compare the temporary bit with the other two.
 */
namespace BelmeVio.Parameter.DataModel {
   using System;
   using System.Xml.Serialization;

   /// <summary>
   /// This element is found in the CR1xxSerlialParam.xml
   /// It defines a single bit value
   /// </summary>
   [XmlType("BIT")]
   public class BitParameter : BaseParameter {

      private int bitPosition;

      /// <summary>
      /// Parameterless constructor that XmlSerializer needs; name, address and bit position are
      /// then filled in from the XML attributes.
      /// </summary>
      public BitParameter()
         : this(string.Empty, 0, 0) {
      }

      [CLSCompliant(false)]
      public BitParameter(string name, uint address, int bitPosition)
         :base(name, address) {
         this.bitPosition = bitPosition;
      }

      /// <summary>
      /// Bit position as four characters hex string.
      /// </summary>
      [XmlAttribute("bitposition")]
      public string BitPositionString {
         get { return ConvertValueToString(BitPosition); }
         set {
            try {
               // Parses hex, so "0003" selects bit 3. On a FormatException the previous position
               // is kept, and a value above FFFF throws OverflowException out of the setter.
               BitPosition = Convert.ToUInt16(value, 16);
            } catch (FormatException) {
            }
         }
      }

      [XmlIgnore]
      public int BitPosition {
         get { return bitPosition; }
         set { bitPosition = value; }
      }

      [XmlIgnore]
      public bool TempValue {
         // A bit reads as true only when GetBitValue returns exactly 1. Setting it passes 0xFF or
         // 0x00 to SetBitValue together with the position.
         get { return DataService.TempData.GetBitValue((int)Address, bitPosition) == 1; }
         set { DataService.TempData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition); }
      }

      [XmlIgnore]
      public bool CurrentValue {
         get { return DataService.CurrentData.GetBitValue((int)Address, bitPosition) == 1; }
         set { DataService.CurrentData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition); }
      }

      [XmlIgnore]
      public bool DefaultValue {
         get { return  DataService.DefaultData.GetBitValue((int)Address, bitPosition) == 1; }
         set { DataService.DefaultData.SetBitValue((int)Address, (byte)(value ? 0xFF : 0x00), bitPosition); }
      }

      [XmlIgnore]
      public override bool IsModified {
         get { return !(TempValue == CurrentValue); }
      }

      [XmlIgnore]
      public override bool IsDefault {
         get { return TempValue == DefaultValue; }
      }
   }
}
