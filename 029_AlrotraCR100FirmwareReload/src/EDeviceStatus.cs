namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Device family passed as the plotMode byte of the status callback.
	/// </summary>
	public enum EDeviceStatus : byte
	{
		// CR100 with the Motorola controller.
		CR100_MOTOROLA = 0
	}
}
