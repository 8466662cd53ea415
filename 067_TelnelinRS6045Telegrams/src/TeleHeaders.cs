/*
 * Binary layout classes for telegram headers and typed data descriptions. Header1 and Header2 list
 * their fields with Order numbers under Pack = 1 and report fixed sizes through SizeOf. Header2
 * adds enum views over its raw address and type bytes, plus a Default factory. DataDescription
 * pairs a data type code with a size and converts implicitly from the same-named type of the
 * Alrotra telegram library.
 */
using System;
using Telnelin.Interop;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
    /// <summary>
    /// Size of this telegram header is 8 byte
    /// </summary>
    [Struct(Pack = 1)]
    public class Header1
    {
        [StructField(Order = 0)]
        public uint TotalSize;
        [StructField(Order = 1)]
        public byte Size;
        [StructField(Order = 2)]
        public byte FollowFlag;
        [StructField(Order = 3)]
        public ushort ReqID;

        /// <summary>
        /// The constant 8 is the sum of the field sizes: 4 (uint) + 1 + 1 + 2 (ushort).
        /// </summary>
        public static int SizeOf
        {
            get
            {
                return 8;
            }
        }

        public Header1()
        {
        }
    }

    /// <summary>
    /// Size of this telegram header is 4 byte
    /// </summary>
    [Struct(Pack = 1)]
    public class Header2
    {
        [StructField(Order = 0)]
        public byte Size;
        [StructField(Order = 1)]
        public byte _Destination;
        [StructField(Order = 2)]
        public byte _Source;
        [StructField(Order = 3)]
        public byte _TelegramType;

        /// <summary>
        /// The constant 4 is one byte for each of the four fields.
        /// </summary>
        public static int SizeOf
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// These properties are enum views over the raw byte, and values not defined in the enum
        /// pass through the casts unchanged.
        /// </summary>
        public eEmbGWAddress Destination 
        {
            get
            {
                return (eEmbGWAddress)_Destination;
            }
            set
            {
                _Destination = (byte)value;
            }
        }

        public eEmbGWAddress Source
        {
            get
            {
                return (eEmbGWAddress)_Source;
            }
            set
            {
                _Source = (byte)value;
            }
        }

        public eEmbGWTeleType TelegramType
        {
            get
            {
                return (eEmbGWTeleType)_TelegramType;
            }
            set
            {
                _TelegramType = (byte)value;
            }
        }

        /// <summary>
        /// Default RS-6045 telegramm header
        /// </summary>
        public static Header2 Default()
        {
            // Size is set to 4, equal to SizeOf. The request defaults in TeleRequest use the same
            // CPU1 destination and RS6045 type.
            return new Header2() { Size = 4, Destination = eEmbGWAddress.CPU1, Source = eEmbGWAddress.HMI, TelegramType = eEmbGWTeleType.RS6045 };
        }
    }

    [Struct(Pack = 1)]
    public class DataDescription
    {
        public enum DataTypeDef : ushort
        {
            Int8 = 0x0001,
            Int16 = 0x0002,
            Int32 = 0x0004,
            Str = 0x0100,
            Extnd = 0x8000,

            // Names the internal commands use for the types above (the count goes in Size).
            Byte = Int8, D_U16 = Int16, D_U32 = Int32, OneFourByteValueToHost = Int32,
            D_String = Str, ASCIIChar = Str,
        }

        /// <summary>
        /// The same type/size pair as declared in Alrotra.Telegrams.RS.Base.
        /// </summary>
        public static implicit operator DataDescription(Alrotra.Telegrams.RS.Base.DataDescription d)
        {
            // A null source gives null instead of an exception; otherwise both fields are copied
            // into a new object.
            return d == null ? null : new DataDescription { _DataType = d._DataType, Size = d.Size };
        }

        [StructField(Order = 0)]
        public ushort _DataType;
        [StructField(Order = 1)]
        public ushort Size;

        /// <summary>
        /// Codes outside DataTypeDef, such as Extnd combined with Int32 (0x8000 | 0x0004 = 0x8004),
        /// still round-trip through the casts.
        /// </summary>
        public DataTypeDef DataType
        {
            get
            {
                return (DataTypeDef)_DataType;
            }
            set
            {
                _DataType = (ushort)value;
            }
        }
    }
}
