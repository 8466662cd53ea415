namespace Telnelin.RS6045.Telegrams
{
    public partial class TeleShowTextOnDisplayReq
    {
        /// <summary>
        /// The part of the device display a text is meant for. The RS6045 DTM passes it (as a byte)
        /// where the request takes its first number; the lower row is the one it writes its
        /// download messages ("AWAITING CONFIG", "DOWNLOAD CONFIG", the safety signature) to.
        /// </summary>
        public enum ePartsOfDisplay : byte
        {
            LowerRow = 1,
        }
    }
}
