using Telnelin.Interop;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// DataDescription
    /// 
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class DataDescription
    {
        /// <summary>
        /// The 16-bit type code comes first, then the 16-bit size. Size only matters for extended
        /// types.
        /// </summary>
        [StructField(Order = 0)] public ushort _DataType;
        [StructField(Order = 1)] public ushort Size; // Only for extented data types

        /// <summary>
        /// Unknown type codes cast without error, so the returned value may have no name in the
        /// enum.
        /// </summary>
        public DataTypeDef DataType
        {
            get { return (DataTypeDef) _DataType; }
            set { _DataType = (ushort) value; }
        }

        /// <summary>
        /// Data types
        /// </summary>
        public enum DataTypeDef : ushort
        {
            /// <summary>
            /// Integer 8 bit unsigned
            /// </summary>
            Int8 = 0x0001,

            /// <summary>
            /// Integer 16 bit unsigned
            /// </summary>
            Int16 = 0x0002,

            /// <summary>
            /// Integer 32 bit unsigned
            /// </summary>
            Int32 = 0x0004,

            /// <summary>
            /// Null terminated string, UInt MaximumSize of Byte array (!incl. count of the null character [+0x0004])
            /// </summary>
            Str = 0x0100,

            /// <summary>
            /// Extended: the size is defined by the following UInt
            /// </summary>
            Extnd = 0x8000,

            // Names the internal commands use for the types above (the count goes in Size).
            TwoTwoByteValueToHost = Int16, OneFourByteValueToHost = Int32,
        }
    }
}
