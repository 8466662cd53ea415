namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Action requested from the reload; stored as a byte, so values must stay within 0 to 255.
	/// </summary>
	public enum EReloadAction : byte
		{
				// Launch of the loading boot.
				START_APP_BOOT = 0,
				
				// Launch of the boot.
				START_BOOT = 1,
				
				// Launch a boot.
				START_UR_BOOT = 2,
				
				// Launch a erasing.
				START_ERASE_BOOT = 3,
				
				// Launch a configuration.
				START_CONFIG_BOOT = 4,
				
				// Launch a Write.
				START_WRITE_BOOT = 5,
				
				// Launch a Read.
				START_READ_BOOT = 6,
				
				// Launch a backup of info.
				START_INFO_BOOT = 7,
				
				// Launch a verify flash.
				START_VERIFY_APP = 8,
				// Launch a recovery kernel.
				START_KERNEL_BOOT = 9,
				// Quit the boot
				QUIT_BOOT = 10
		}
		

}
