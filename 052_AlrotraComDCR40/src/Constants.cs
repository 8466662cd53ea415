namespace Alrotra.Com.DCR40
{
    public static class Constants
    {
        /// <summary>
        /// Milliseconds allowed for a whole image upload.
        /// </summary>
        public const int ImageTransferTimeout = 20000; // 20 seconds
        /// <summary>
        /// Pause in milliseconds between successive config commands.
        /// </summary>
        public const int ConfigCommandDelay = 50; // Then number of millisecs to wait between sending successive config commands
    }
}
