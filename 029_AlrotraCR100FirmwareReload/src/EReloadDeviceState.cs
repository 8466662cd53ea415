namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Device state, stored as a byte; INIT is the zero default.
	/// </summary>
	public enum EReloadDeviceState : byte
		{
				// Initial state.
				INIT = 0,
				
				// Normal mode.
				NORMAL = 1,
				
				// Boot mode.
				BOOT = 2,
				
				/// <summary>
				/// Distinct from BOOT, which is the plain boot mode.
				/// </summary>
				PRIMARY_BOOT = 3
		}
		

}
