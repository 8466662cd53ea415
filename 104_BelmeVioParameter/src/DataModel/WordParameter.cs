/*
 * Maps a 16-bit unsigned parameter at Address onto the DataService's temporary, default and
 * current data sets. A non-zero bitMask restricts each value to its masked bits: reads are ANDed
 * with the mask, and writes keep the stored bits outside it. Values go to SetWordValue as short,
 * which keeps the 16-bit pattern, and come back through ushort casts. IsModified and IsDefault
 * compare the masked values.
 */
namespace BelmeVio.Parameter.DataModel {

   using System;
   using System.Xml.Serialization;

   /// <summary>
   /// ushort value
   /// </summary>
   [XmlType("WORD")]
   public class WordParameter : BaseParameter {

      private ushort minimum;
      private ushort maximum;
      private ushort bitMask;

      /// <summary>
      /// Parameterless constructor needed by XmlSerializer; limits and mask are then set from the
      /// hex attributes.
      /// </summary>
      public WordParameter()
         : this(string.Empty, 0, 0, 0) {
      }

      [CLSCompliant(false)]
      public WordParameter(string name, ushort addr, ushort min, ushort max)
         : this(name, addr, min, max, 0) {
      }

      [CLSCompliant(false)]
      public WordParameter(string name, ushort addr, ushort min, ushort max, ushort bitmask) :base(name, addr) {
         minimum = min;
         maximum = max;
         bitMask = bitmask;
      }

      [XmlIgnore]
      public override int Minimum {
         get { return minimum; }
         set {
            // Narrowed to 16 bits in the default unchecked context, so a parsed 0x1FFFF becomes
            // 0xFFFF.
            minimum = (ushort)value;
         }
      }

      [XmlIgnore]
      public override int Maximum {
         get { return maximum; }
         set {
            maximum = (ushort)value;
         }
      }

      [XmlIgnore]
      public override int Bitmask {
         get { return bitMask; }
         // The AND keeps the mask within 16 bits; a mask of 0 selects the whole word.
         set { bitMask = (ushort)(value & 0xFFFF); }
      }

      [XmlIgnore]
      [CLSCompliant(false)]
      public ushort TempValue {
         get
         {
            switch (bitMask) {
               case 0:
                  return (ushort)DataService.TempData.GetWordValue((int)Address);
               default:
                  // Masked bits keep their position, so with bitMask 0xFF00 a stored 0x1234 reads
                  // as 0x1200.
                  return (ushort)(bitMask & DataService.TempData.GetWordValue((int)Address));
            }
         }
         set
         {
            switch (bitMask) {
               case 0:
                  // The short cast keeps the bit pattern: 0xFFFF is stored as -1 and reads back as
                  // 0xFFFF through the ushort cast in the getter.
                  DataService.TempData.SetWordValue((int)Address, (short)value);
                  break;
               default: {
                     // Clears the masked bits and fills them from value. Example: bitMask 0x00F0,
                     // stored 0x1234 and value 0x0ABC give 0x1204 | 0x00B0 = 0x12B4, which the
                     // getter returns as 0x00B0.
                     ushort mergedValue = (ushort)(~bitMask & DataService.TempData.GetWordValue((int)Address));
                     mergedValue |= (ushort)(bitMask & value);
                     DataService.TempData.SetWordValue((int)Address, (short)mergedValue);
                     break;
                  }
            }
            // Every temporary write sets IsDirty, even when the stored word is unchanged.
            DataService.IsDirty = true;
         }
      }

      [XmlIgnore]
      [CLSCompliant(false)]
      public ushort DefaultValue {
         get {
            switch (bitMask) {
               case 0:
                  return (ushort)DataService.DefaultData.GetWordValue((int)Address);
               default:
                  return (ushort)(bitMask & DataService.DefaultData.GetWordValue((int)Address));
            }
         }
         set
         {
            switch (bitMask) {
               case 0:
                  DataService.DefaultData.SetWordValue((int)Address, (short)value);
                  break;
               default: {
                     ushort mergedValue = (ushort)(~bitMask & DataService.DefaultData.GetWordValue((int)Address));
                     mergedValue |= (ushort)(bitMask & value);
                     DataService.DefaultData.SetWordValue((int)Address, (short)mergedValue);
                     break;
                  }
            }
         }
      }

      [XmlIgnore]
      [CLSCompliant(false)]
      public ushort CurrentValue {
         get
         {
            switch (bitMask) {
               case 0:
                  return (ushort)DataService.CurrentData.GetWordValue((int)Address);
               default:
                  return (ushort)(bitMask & DataService.CurrentData.GetWordValue((int)Address));
            }
         }
         set
         {
            switch (bitMask) {
               case 0:
                  DataService.CurrentData.SetWordValue((int)Address, (short)value);
                  break;
               default: {
                     ushort mergedValue = (ushort)(~bitMask & DataService.CurrentData.GetWordValue((int)Address));
                     mergedValue |= (ushort)(bitMask & value);
                     DataService.CurrentData.SetWordValue((int)Address, (short)mergedValue);
                     break;
                  }
            }
            // Writes to the current data set set IsDirty as well.
            DataService.IsDirty = true;
         }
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
