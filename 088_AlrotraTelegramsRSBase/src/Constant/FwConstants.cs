namespace Alrotra.Telegrams.RS.Base.Constant
{
    /// <summary>
    /// File names used on the device, plus the zip password strings used by the decompress calls.
    /// </summary>
    public class FwConstants
    {
        public const string SAFETYCONFIG_FILENAME = "SafetyConfig";
        public const string MISCCONFIG_FILENAME = "MiscConfig";
        public const string COMCONFIG_FILENAME = "ComConfig";
        public const string PNCOMCONFIG_FILENAME = "PnComConfig";
        public const string PNIMCONFIG_FILENAME = "PnImConfig";
        public const string ACCCONFIG_FILENAME = "AccConfig";
        public const string ACCESSPOWEROFF_FILENAME = "AccessPowerOff.dat";
        public const string ERRORPOWEROFF_FILENAME = "ErrorPowerOff.dat";
        public const string HWDESC_FILENAME = "HWDescription";
        public const string BOXDESC_FILENAME = "BoxDescription";

        /// <summary>
        /// Password passed to SharpZip.DecompressData for compressed replies.
        /// </summary>
        public const string ZPW = "ZIP_PASSWORD_PLACEHOLDER";

        public const string FWUPDATE_INFORMATION_FILE = "Information.xml";
        public const string FWUPDATE_ZIP_PW_ENCRYPTED = "ENCRYPTED_ZIP_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Used with FWUPDATE_ZIP_PW_ENCRYPTED for firmware update archives.
        /// </summary>
        public const byte FWUPDATE_ZIP_PW_CIPHER = 1;
    }
}
