/*
 * Reload service contract in which buffer setup and reload start both return an EReloadResult
 * code.
 */
namespace Alrotra.CR100.FirmwareReload
{
	public interface IReloadService
		{
				EReloadResult InitBuffer(EDeviceType deviceType, SerialConfig serialConfig,
										DeviceDataDefinition deviceDefinition);

		EReloadResult StartReload();
	}
}
