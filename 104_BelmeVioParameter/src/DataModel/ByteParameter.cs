/*
 * Maps an 8-bit parameter at Address onto the DataService's temporary, default and current data
 * sets. When Bitmask is non-zero, every read is masked and every write is merged, so only the
 * masked bits change and the other bits of the shared byte keep their stored value. Masked bits
 * are not shifted: with Bitmask 0xF0, a stored 0xA5 reads as 0xA0. IsModified and IsDefault
 * compare these masked values.
 */
namespace BelmeVio.Parameter.DataModel {
   using System.Xml.Serialization;

   /// <summary>
   /// This class represents uint8_t value.
   /// </summary>
   [XmlType("BYTE")]
   public class ByteParameter : BaseParameter {

      private byte minimum;
      private byte maximum;
      private byte bitMask;

      /// <summary>
      /// Parameterless constructor needed by XmlSerializer; limits and mask come later from the hex
      /// attributes parsed in BaseParameter.
      /// </summary>
      public ByteParameter()
         : this(string.Empty, 0, 0, 0) {
      }

      public ByteParameter(string name, byte address, byte min, byte max)
         : this(name, address, min, max, 0) {
      }

      public ByteParameter(string name, byte address, byte min, byte max, byte bitmask)
         :base(name, address) {
         minimum = min;
         maximum = max;
         bitMask = bitmask;
      }

      [XmlIgnore]
      public override int Minimum {
         get { return minimum; }
         // The cast keeps only the low 8 bits in the default unchecked context, so a parsed 0x1FF
         // becomes 0xFF.
         set { minimum = (byte)value; }
      }

      [XmlIgnore]
      public override int Maximum {
         get { return maximum; }
         set { maximum = (byte)value; }
      }

      [XmlIgnore]
      public override int Bitmask {
         get { return bitMask; }
         // Bits above the low byte are dropped, so the mask always fits a byte; a mask of 0 means
         // the whole byte is used.
         set { bitMask = (byte)(0xFF & value); }
      }

      [XmlIgnore]
      public byte TempValue {
         get
         {
            switch (Bitmask) {
               case 0:
                  return DataService.TempData.GetByteValue((int)Address);
               default:
                  return (byte)(Bitmask & DataService.TempData.GetByteValue((int)Address));
            }
         }
         set
         {
            switch (Bitmask) {
               case 0:
                  DataService.TempData.SetByteValue((int)Address, value);
                  break;
               default: {
                     // Clears the masked bits of the stored byte, then fills them from value.
                     // Example: Bitmask 0x0F, stored 0xA5 and value 0x3C give 0xA0 | 0x0C = 0xAC,
                     // and the getter then returns 0x0C.
                     byte mergedValue = (byte)(~Bitmask & DataService.TempData.GetByteValue((int)Address));
                     mergedValue |= (byte)(Bitmask & value);
                     DataService.TempData.SetByteValue((int)Address, mergedValue);
                     break;
                  }
            }
            // Every temporary write sets IsDirty, even when the stored byte is unchanged.
            DataService.IsDirty = true;
         }
      }

      [XmlIgnore]
      public byte DefaultValue {
         get {
            switch (Bitmask) {
               case 0:
                  return DataService.DefaultData.GetByteValue((int)Address);
               default:
                  return (byte)(Bitmask & DataService.DefaultData.GetByteValue((int)Address));
            }
         }
         set
         {
            switch (Bitmask) {
               case 0:
                  DataService.DefaultData.SetByteValue((int)Address, value);
                  break;
               default: {
                     byte mergedValue = (byte)(~Bitmask & DataService.DefaultData.GetByteValue((int)Address));
                     mergedValue |= (byte)(bitMask & value);
                     DataService.DefaultData.SetByteValue((int)Address, mergedValue);
                     break;
                  }
            }
         }
      }

      [XmlIgnore]
      public byte CurrentValue {
         get {
            switch (Bitmask) {
               case 0:
                  return DataService.CurrentData.GetByteValue((int)Address);
               default:
                  return (byte)(Bitmask & DataService.CurrentData.GetByteValue((int)Address));
            }
         }
         set {
            switch (Bitmask) {
               case 0:
                  DataService.CurrentData.SetByteValue((int)Address, value);
                  break;
               default: {
                     byte mergedValue = (byte)(~Bitmask & DataService.CurrentData.GetByteValue((int)Address));
                     mergedValue |= (byte)(Bitmask & value);
                     DataService.CurrentData.SetByteValue((int)Address, mergedValue);
                     break;
                  }
            }
            // Writes to the current data set set IsDirty as well, just as temporary writes do.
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
