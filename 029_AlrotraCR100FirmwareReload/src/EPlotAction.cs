using System;
using System.Linq;


namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Steps reported while a reload runs. Values are grouped by tens per stage, so 10 to 14 belong
	/// to the kernel and 20 to 23 to erasing; the same value arrives as the plotAction byte of the
	/// status callback, so every member must stay within 0 to 255 and keep its number. Within a
	/// group the last digit follows the same pattern: 0 reads the file, 1 checks it, 2 loads the
	/// buffer and 3 reports success. Boot and shell steps sit outside that pattern, as 69, 77, 94
	/// and 95, and application variants take 74 to 76. Renumbering a member silently changes which
	/// step the callback reports.
	/// </summary>
	public enum EPlotAction
		{
	// Summary:
	//     Find if the device is in boot mode or normal mode.
	FIND_DEVICE_STATE = 0,
	// Summary:
	//     Display normal mode, not continue.
	DISPLAY_DEVICE_STATE_NORMAL = 1,
	// Summary:
	//     Display normal mode, continue with Kernel loading.
	DISPLAY_DEVICE_STATE_NORMAL_VK = 2,
	// Summary:
	//     Display normal mode, continue with boot loading.
	DISPLAY_DEVICE_STATE_NORMAL_VB = 3,
	// Summary:
	//     Display boot mode.
	DISPLAY_DEVICE_STATE_BOOT = 4,
	// Summary:
	//     Display error mode. this is the starting point only when boot has detected
	//     an error with the reload manager.
	DISPLAY_DEVICE_STATE_UR_BOOT = 5,
	// Summary:
	//     Action of download.
	PERFORM_BOOT = 6,
	// Summary:
	//     Action of load.
	PERFORM_LOAD = 7,
	// Summary:
	//     Display stage 1 of two stage reload
	DISPLAY_AMS_STATE_NORMAL_VDK = 8,
	// Summary:
	//     Display sttage 2 here means whether or not it would be used boot.
	DISPLAY_AMS_STATE_NORMAL_VDB = 9,
	// Summary:
	//     Start read kernel file.
	KERNEL_START_READ_FILE = 10,
	// Summary:
	//     Get CR100 supply voltage and communication speed
	KERNEL_GET_INFO = 11,
	// Summary:
	//     Ask CR100 to have its boot automatically reloaded from other boot.
	KERNEL_PERFORN_UR_BOOT = 12,
	// Summary:
	//     Loading of kernel.
	KERNEL_START_BOOT_BUFFER = 13,
	// Summary:
	//     Loading of kernel OK.
	KERNEL_OK = 14,
	// Summary:
	//     Start read erasing file.
	ERASE_START_READ_FILE = 20,
	// Summary:
	//     Erasing.
	ERASE_GET_INFO = 21,
	// Summary:
	//     Updating of erasing.
	ERASE_START_BOOT_BUFFER = 22,
	// Summary:
	//     Updating of erasing OK.
	ERASE_OK = 23,
	// Summary:
	//     Start read configuration file.
	CONFIG_START_READ_FILE = 30,
	// Summary:
	//     Configuring.
	CONFIG_GET_INFO = 31,
	// Summary:
	//     Updating of configuration.
	CONFIG_START_BOOT_BUFFER = 32,
	// Summary:
	//     Updating of configuration OK.
	CONFIG_OK = 33,
	// Summary:
	//     Start read writing file.
	WRITE_START_READ_FILE = 40,
	// Summary:
	//     Writing in NVRAM.
	WRITE_GET_INFO = 41,
	// Summary:
	//     Updating in NVRAM.
	WRITE_START_BOOT_BUFFER = 42,
	// Summary:
	//     Updating in NVRAM OK.
	WRITE_OK = 43,
	// Summary:
	//     Start read reading file.
	READ_START_READ_FILE = 50,
	// Summary:
	//     Reading in NVRAM.
	READ_GET_INFO = 51,
	// Summary:
	//     Updating from NVRAM.
	READ_START_BOOT_BUFFER = 52,
	// Summary:
	//     Updating from NVRAM OK.
	READ_OK = 53,
	// Summary:
	//     Start read file information.
	INFO_START_READ_FILE = 60,
	// Summary:
	//     Information file check.
	INFO_GET_INFO = 61,
	// Summary:
	//     Save information file.
	INFO_START_BOOT_BUFFER = 62,
	// Summary:
	//     Save information file ok.
	INFO_OK = 63,
	// Summary:
	//     Start read of boot
	BOOT_START_READ_FILE = 69,
	// Summary:
	//     Start read of application.
	APPLICATION_START_READ_FILE = 70,
	// Summary:
	//     Application check.
	APPLICATION_GET_INFO = 71,
	// Summary:
	//     Load application.
	APPLICATION_START_BOOT_BUFFER = 72,
	// Summary:
	//     Load of application OK.
	APPLICATION_OK = 73,
	// Summary:
	//     Start read of shell.
	APPLICATION_START_READ_FILE_SH = 74,
	// Summary:
	//     Start read of DSP.
	APPLICATION_START_READ_FILE_DSP = 75,
	// Summary:
	//     Load of application with partial Flash erasing
	APPLICATION_BOOT_BUFFER_NO_CHECK = 76,
	// Summary:
	//     Load boot loader.
	BOOT_START_BOOT_BUFFER = 77,
	// Summary:
	//     Progress of loading the application file into the reload buffer (done/total).
	APPLICATION_START_RELOAD = 78,
	// Summary:
	//     Progress of writing the application to flash (done/total), with the device reply.
	APPLICATION_START_INFO = 79,
	// Summary:
	//     Verification of flash application.
	VERITFY_APPLICATION_START = 80,
	// Summary:
	//     Read of flash application.
	VERITFY_APPLICATION_READ = 81,
	// Summary:
	//     Verification finished.
	VERITFY_APPLICATION_STOP = 82,
	// Summary:
	//     Verification result.
	VERITFY_APPLICATION_RESULT = 83,
	// Summary:
	//     Start read DSP file.
	DSP_START_READ_FILE = 90,
	// Summary:
	//     DSP check.
	DSP_GET_INFO = 91,
	// Summary:
	//     Updating DSP.
	DSP_START_BOOT_BUFFER = 92,
	// Summary:
	//     Update of DSP OK.
	DSP_OK = 93,
	// Summary:
	//     Load of the shell microprocessor.
	SH_START_BOOT_BUFFER = 94,
	// Summary:
	//     Boot loader check.
	BOOT_GET_INFO = 95,
	// Summary:
	//     Factory setting request.
	SET_FACTORY_DEFAULT_CONFIRM = 100,
	// Summary:
	//     Launch of factory setting.
	SET_FACTORY_DEFAULT = 101,
	// Summary:
	//     Factory setting OK
	SET_FACTORY_DEFAULT_OK = 102,
	// Summary:
	//     Factory setting error.
	SET_FACTORY_DEFAULT_FAILED = 103,
	// Summary:
	//     Factory setting finish.
	SET_FACTORY_DEFAULT_FINISHED = 104,
	// Summary:
	//     Factory setting reception error.
	SET_FACTORY_DEFAULT_RECEIVE_ERROR = 105,
				}
				

}
