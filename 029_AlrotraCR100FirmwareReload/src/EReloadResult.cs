namespace Alrotra.CR100.FirmwareReload
{
	/// <summary>
	/// Result of a reload call. OK is zero and every failure is nonzero, so callers can test
	/// against OK alone. Codes 1 to 10 cover serial setup and transfer, 20 to 46 cover files,
	/// records, checksums and the boot kernel, 60 to 63 cover cancel, verify and compatibility, 70
	/// is the PC20/LXCP failure and 80 is failure to open the port. Gaps between groups are left
	/// free, so a new code belongs in its group's range. NO_DEFINED_ERROR is 255, the top of a
	/// byte, although the type is int.
	/// </summary>
	public enum EReloadResult : int
	{
		OK	=	0,
		
		// Invalid com name detected !
		INVALID_COM_NAME			= 1,

		// Invalid baud rate detected !
		INVALID_BAUDRATE			= 2,

		// Invalid data bits detected !
		INVALID_DATABITS			= 3,

		// Invalid stop bits detected !
		INVALID_START_STOP			= 4,

		// Invalid parity detected !
		INVALID_PARITY				= 5,

		// Invalid COMM handle !
		INVALID_COMM_HANDLE			= 6,

		// Invalid transmit detected !
		INVALID_TRANSMIT			= 7,

		// Invalid receive detected !
		INVALID_RECEIVE				= 8,

		// Invalid purge communication buffer detected !
		INVALID_PURGE_COMM_BUFFER	= 9,

		// Bad check summ detected !
		COMM_BAD_CHECK_SUMM			= 10,

		// Bad record type detected !
		BAD_RECORD_TYPE				= 20,

		//	check that the expected device type matche the one found, not used yet
		UNKNOWN_DEVICE				= 21,

		//	Cannot open kernel file specified, check it exist !
		CAN_NOT_OPEN_FILE_KERNEL		= 22,

		//	Cannot open decoder file specified, check it exist
		CAN_NOT_OPEN_FILE_DECODER		= 23,

		//	Cannot open configuration file specified, check it exist
		CAN_NOT_OPEN_FILE_CONFIG		= 24,

		//	Cannot open erase file specified, check it exist
		CAN_NOT_OPEN_FILE_ERASE			= 25,

		//	Cannot open write file specified, check it exist
		CAN_NOT_OPEN_FILE_WRITE			= 26,

		//	Cannot open read file specified, check it exist
		CAN_NOT_OPEN_FILE_READ			= 27,

		//	Cannot open info file specified, check it exist
		CAN_NOT_OPEN_FILE_INFO			= 28,

		//	Cannot open bk test file specified, check it exist
		CAN_NOT_OPEN_FILE_BK_TEST		= 29,

		//	Cannot open "decoder" file specified, check it exist !
		INVALID_FILE_DECODER			= 30,

		//	Cannot open "kernel" file specified, check it exist !
		INVALID_FILE_KERNEL				= 31,

		//	Cannot open "erase" file specified, check it exist !
		INVALID_FILE_ERASE				= 32,

		//	Cannot open "config" file specified, check it exist !
		INVALID_FILE_CONFIG				= 33,

		//	Cannot open "write" file specified, check it exist !
		INVALID_FILE_WRITE				= 34,

		//	Cannot open "read" file specified, check it exist !
		INVALID_FILE_READ				= 35,

		//	Cannot open "info" file specified, check it exist !
		INVALID_FILE_INFO				= 36,

		//	Cannot open "bk test" file specified, check it exist !
		INVALID_FILE_BK_TEST			= 37,

		//	bad check sum detected in decoder file !
		BAD_DECODER_CHECK_SUM			= 38,

		//	bad check sum detected in boot loader file !
		BAD_BOOT_LOADER_CHECK_SUM		= 39,

		//	bad check sum detected in bootloader record string!
		BAD_RECORD_STRING_CHECK_SUM		= 40,

		/// <summary>
		/// Boot kernel errors run from 41 to 44 and share one prefix.
		/// </summary>
		ERROR_BOOT_KERNEL_NO_SYNCHRONISATION= 41,

		ERROR_BOOT_KERNEL_ADD_RECEIVE		= 42,

		ERROR_BOOT_KERNEL_FAILED			= 43,

		ERROR_BOOT_KERNEL_NO_ERASE			= 44,

		/// <summary>
		/// Failure while receiving a status, outside the kernel group.
		/// </summary>
		ERROR_RECEIVE_STATUS				= 45,

		//	Internal software error: can not wait for the third acknowledgment of normal mode
		ERROR_CAN_NOT_FIND_DEVICE_STATE	= 46,
		
		//	operation cancelled by user
		ERROR_CANCEL			= 60,
		
		//	when verify after programming parts is different
		ERROR_VERIFY			= 61,

		//	alert when the bootloader used is not the same as expected
		ERROR_BPS_BOOT_LOADER_REQUIRED	= 62,

		//	alert when BK try to reload a new application not compatible with
		//	the main revision loaded
		ERROR_MAIN_REVISION_INCOMPATIBLE = 63,

		//	PC20 or LXCP can return error/abort to firmware reload
		ERROR_PC_20_FAILED		= 70,

		/// <summary>
		/// Port open failure, kept apart from INVALID_COMM_HANDLE, which is 6.
		/// </summary>
		ERROR_CAN_NOT_OPEN_COM	= 80,

		//	should never occured
		NO_DEFINED_ERROR		= 255
	}
		

}
