namespace BelmeVio.Parameter.DataModel {
   using System;
   using System.Xml.Serialization;

   /// <summary>
   /// Base class of the all Parameters
   /// </summary>
   public abstract class BaseParameter : ParameterItem {
      /// <summary>
      /// Offset of the field inside each memory image. Every accessor casts it to int.
      /// </summary>
      private uint parameterAddress;

      [CLSCompliant(false)]
      protected BaseParameter(string name, uint address)
         : base(name) {
         parameterAddress = address;
      }

      /// <summary>
      /// Address of the parameter field as four character hex string.
      /// </summary>
      [XmlAttribute("address")]
      public string AddressString {
         get { return ConvertValueToString((int)Address); }
         // Unlike the other hex attributes, malformed address text is not caught, so the exception
         // leaves this setter.
         set { Address = Convert.ToUInt32(value, 16); }
      }

      [XmlIgnore]
      [CLSCompliant(false)]
      public uint Address {
         get { return parameterAddress; }
         set { parameterAddress = value; }
      }

      /// <summary>
      /// Minimum value of the parameter as four characters hex string.
      /// </summary>
      [XmlAttribute("minimum")]
      public string MinimumString {
         get { return ConvertValueToString(Minimum); }
         set
         {
            try {
               // Parsed as Int32, so "FFFF" gives 65535. Overriding setters then narrow it to
               // their field type.
               Minimum = Convert.ToInt32(value, 16);
            } catch (FormatException) {

            }
         }
      }

      /// <summary>
      /// Subclasses that override this keep the value in a narrower field, so what reads back can
      /// differ from what was set: ByteParameter turns 0x1FF into 0xFF.
      /// </summary>
      [XmlIgnore]
      public virtual int Minimum {
         get;
         set;
      }

      /// <summary>
      /// Maximum value of the parameter as four characters hex string.
      /// </summary>
      [XmlAttribute("maximum")]
      public string MaximumString {
         get { return ConvertValueToString(Maximum); }
         set
         {
            try {
               Maximum = Convert.ToInt32(value, 16);
            } catch (FormatException) {
            }
         }
      }

      [XmlIgnore]
      public virtual int Maximum {
         get;
         set;
      }

      /// <summary>
      /// Bitmask of of the parameter value as four characters hex string.
      /// </summary>
      [XmlAttribute("bitmask")]
      public string BitmaskString {
         // Returning null for a mask of 0 leaves the attribute out of the XML. An absent attribute
         // leaves the mask at 0, meaning the whole value.
         get { return Bitmask == 0 ? null : ConvertValueToString(Bitmask); }
         set
         {
            try {
               Bitmask = Convert.ToInt32(value, 16);
            } catch (FormatException) {

            }
         }
      }

      [XmlIgnore]
      public virtual int Bitmask {
         get;
         set;
      }

      /// <summary>
      /// BaseParameter is modified if the temporary value is not equal to the current value.
      /// </summary>
      [XmlIgnore]
      public abstract bool IsModified {
         get;
      }

      /// <summary>
      /// BaseParameter is at its default value if the temporary value is equal to the default value.
      /// </summary>
      [XmlIgnore]
      public abstract bool IsDefault {
         get;
      }
   }
}
