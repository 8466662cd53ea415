using Telnelin.Interop;
using Telnelin.RS6045.TransactionService;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Header2 of request telegram
    /// Default class with default values
    /// </summary>
    [StructAttribute(Pack = 1)]
    public class Header2
    {
        /// <summary>
        /// Four single-byte fields, so SizeOf is 4. Size should match that value.
        /// </summary>
        [StructField(Order = 0)]
        public byte Size = 0;
        [StructField(Order = 1)]
        public byte _Destination;
        [StructField(Order = 2)]
        public byte _Source;
        [StructField(Order = 3)]
        public byte _TelegramType;

        public static int SizeOf { get { return 4; } }

        /// <summary>
        /// Get/Set Destination
        /// </summary>
        public eEmbGWAddress Destination
        {
            // The casts do not check the value, so a byte outside the enums still converts.
            get { return (eEmbGWAddress)_Destination; }
            set { _Destination = (byte)value; }
        }

        /// <summary>
        /// Get/Set Source
        /// </summary>
        public eEmbGWAddress Source
        {
            get { return (eEmbGWAddress)_Source; }
            set { _Source = (byte)value; }
        }

        /// <summary>
        /// Get/Set TelegramType
        /// </summary>
        public eEmbGWTeleType TelegramType
        {
            get { return (eEmbGWTeleType)_TelegramType; }
            set { _TelegramType = (byte)value; }
        }

        public static Header2 Default()
        {
            // Size is set to 4 here, while a Header2 made with new keeps Size at 0.
            return new Header2
            {
                Size     = 4,
                Destination = eEmbGWAddress.Im,
                Source      = eEmbGWAddress.ConfigTool,
                TelegramType= eEmbGWTeleType.RSCommand
            };
        }
    }
}
