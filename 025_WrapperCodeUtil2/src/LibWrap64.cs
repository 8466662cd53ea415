/*
 * P/Invoke declarations for the 64-bit native library, loaded on the first call to any of its
 * functions. LibWrap picks this class when pointers are 8 bytes wide. Each method maps one-to-one
 * to a native entry point with a Code_ prefix and returns either a status code or, for
 * GetDeviceHandle, a handle.
 */
using System;
using System.Runtime.InteropServices;
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
	public class LibWrap64
	{
		/// <summary>
		/// Matches LibWrap86 except for the folder, so both native builds must export the same
		/// entry points.
		/// </summary>
		const string CodeUtil2_Dll = @"Lib\x64\CodeUtil2.dll";

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_Init")]
		public static extern int Init();

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_Init2")]
		public static extern int Init2(HWChangeCallback callback);


		/// <summary>
		/// CharSet affects only string and char parameters; all text here travels as IntPtr buffers
		/// that callers allocate and free.
		/// </summary>
		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_GetVersionString", CharSet = CharSet.Ansi)]
		public static extern int GetVersionString(IntPtr version, UIntPtr length);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_DetectDevices")]
		public static extern int DetectDevices(IntPtr devices, UIntPtr length, DeviceNotificationCallback callback);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_GetDeviceList")]
		public static extern int GetDeviceList(IntPtr buffer, UIntPtr bufferLength);

		/// <summary>
		/// Takes an ANSI path pointer that CodeDeviceFactory makes with StringToHGlobalAnsi.
		/// </summary>
		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_GetDeviceHandle")]
		public static extern IntPtr GetDeviceHandle(IntPtr devicePath);

		/// <summary>
		/// The callback delegates use default marshalling; CodeDevice keeps them in fields so they
		/// outlive this call.
		/// </summary>
		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_OpenDevice")]
		public static extern int OpenDevice(IntPtr handle, ReceiveDataCallback onReceiveData, ImageUploadProgessCallback onImageProgress);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_CloseDevice", CharSet = CharSet.Ansi)]
		public static extern int CloseDevice(IntPtr handle);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_DestroyDevice", CharSet = CharSet.Ansi)]
		public static extern int DestroyDevice(IntPtr handle);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_SendCommand", CharSet = CharSet.Ansi)]
		public static extern int SendCommand(IntPtr handle, IntPtr cmd, UIntPtr cmdSize);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_SwitchHidKeyboardToHidVendor")]
		public static extern int SwitchHidKeyboardToHidVendor(IntPtr handle);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_DownloadFirmware", CharSet = CharSet.Ansi)]
		public static extern int DownloadFirmware(IntPtr handle, IntPtr fileName, UIntPtr fileNameLength, DownloadProgessCallback progessCallback);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_DownloadFile", CharSet = CharSet.Ansi)]
		public static extern int DownloadFile(IntPtr handle, IntPtr fileName, UIntPtr fileNameLength, FileType fileType, DownloadProgessCallback progessCallback);
		
		/// <summary>
		/// The length given counts the terminating NUL of the settings XML.
		/// </summary>
		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_SetCommSettings", CharSet = CharSet.Ansi)]
		public static extern int SetCommSettings(IntPtr handle, IntPtr settings, UIntPtr length);

		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_GetCommSettings", CharSet = CharSet.Ansi)]
		public static extern int GetCommSettings(IntPtr handle, IntPtr xmlString, UIntPtr xmlStringLength);
	
		[DllImport(CodeUtil2_Dll, EntryPoint = "Code_GetReaderInfo", CharSet = CharSet.Ansi)]
		public static extern int GetReaderInfo(IntPtr handle, IntPtr xmlString, UIntPtr xmlStringLength);
	}
}
