namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Which boot the reload starts; byte-sized values.
	/// </summary>
	public enum EReloadMode : byte
		{
			// Start the user boot.
			USER_BOOT			= 0,

			// Start the primary boot.
			PRIMARY_BOOT		= 0x01,

			//  used only by BK for testing reload procedure
			BK_BOOT				= 0x02
		}
		

}
