/*
 * Selects at run time between the 64-bit and 32-bit native import classes, so one assembly works
 * in either process type. Every method checks the pointer size, forwards its arguments unchanged
 * to LibWrap64 or LibWrap86, and returns the native result as it is. CodeCoException carries a
 * native Result so callers can inspect the code.
 */
using System;
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
  /// <summary>
  /// Thrown by the device and factory code when a native call returns anything other than Code_OK;
  /// the message formats the Result after "Code: ".
  /// </summary>
  public class CodeCoException : Exception
  {
	  public Result Result { get; private set; }

	  public CodeCoException(Result result)
		  : base(string.Format("Code: {0}", result))
	  {
		  Result = result;
	  }
  }

	public static class LibWrap
  {
    static LibWrap()
    {
    }

		/// <summary>
		/// IntPtr is 8 bytes in a 64-bit process and 4 in a 32-bit one, so any other size selects
		/// the x86 library.
		/// </summary>
		static bool Is64BitProcess()
		{
			return IntPtr.Size == 8;
		}

		/// <summary>
		/// CodeDeviceFactory.Init treats any nonzero return as failure and casts it to Result.
		/// </summary>
		public static int Init()
		{
			if (!Is64BitProcess())
				return LibWrap86.Init();

			return LibWrap64.Init();
		}

		public static int Init2(HWChangeCallback callback)
		{
			if (!Is64BitProcess())
				return LibWrap86.Init2(callback);

			return LibWrap64.Init2(callback);
		}

		public static int GetVersionString(IntPtr version, UIntPtr length)
		{
			if (!Is64BitProcess())
				return LibWrap86.GetVersionString(version, length);

			return LibWrap64.GetVersionString(version, length);
		}

		/// <summary>
		/// The callback is registered along with the detection; CodeDeviceFactory treats a positive
		/// return as the number of characters written into devices.
		/// </summary>
		public static int DetectDevices(IntPtr devices, UIntPtr length, DeviceNotificationCallback callback)
		{
			if (!Is64BitProcess())
				return LibWrap86.DetectDevices(devices, length, callback);

			return LibWrap64.DetectDevices(devices, length, callback);
		}

		public static int GetDeviceList(IntPtr buffer, UIntPtr bufferLength)
		{
			if (!Is64BitProcess())
				return LibWrap86.GetDeviceList(buffer, bufferLength);

			return LibWrap64.GetDeviceList(buffer, bufferLength);
		}

		/// <summary>
		/// CodeDeviceFactory treats a zero handle as an unavailable port.
		/// </summary>
		public static IntPtr GetDeviceHandle(IntPtr devicePath)
		{
			if (!Is64BitProcess())
				return LibWrap86.GetDeviceHandle(devicePath);

			return LibWrap64.GetDeviceHandle(devicePath);
		}

		/// <summary>
		/// The delegates are marshalled as function pointers; callers must keep the delegate
		/// objects alive while native code can use them, as CodeDevice does with its fields.
		/// </summary>
		public static int OpenDevice(IntPtr handle, ReceiveDataCallback onReceiveData, ImageUploadProgessCallback onImageProgress)
		{
			if (!Is64BitProcess())
				return LibWrap86.OpenDevice(handle, onReceiveData, onImageProgress);

			return LibWrap64.OpenDevice(handle, onReceiveData, onImageProgress);
		}

		public static int CloseDevice(IntPtr handle)
		{
			if (!Is64BitProcess())
				return LibWrap86.CloseDevice(handle);

			return LibWrap64.CloseDevice(handle);
		}

		public static int DestroyDevice(IntPtr handle)
		{
			if (!Is64BitProcess())
				return LibWrap86.DestroyDevice(handle);

			return LibWrap64.DestroyDevice(handle);
		}

		public static int SendCommand(IntPtr handle, IntPtr cmd, UIntPtr cmdSize)
		{
			if (!Is64BitProcess())
				return LibWrap86.SendCommand(handle, cmd, cmdSize);

			return LibWrap64.SendCommand(handle, cmd, cmdSize);
		}

		public static int SwitchHidKeyboardToHidVendor(IntPtr handle)
		{
			if (!Is64BitProcess())
				return LibWrap86.SwitchHidKeyboardToHidVendor(handle);

			return LibWrap64.SwitchHidKeyboardToHidVendor(handle);
		}

		public static int DownloadFirmware(IntPtr handle, IntPtr fileName, UIntPtr fileNameLength, DownloadProgessCallback progessCallback)
		{
			if (!Is64BitProcess())
				return LibWrap86.DownloadFirmware(handle, fileName, fileNameLength, progessCallback);

			return LibWrap64.DownloadFirmware(handle, fileName, fileNameLength, progessCallback);
		}

		/// <summary>
		/// Both download calls report progress through DownloadProgessCallback, which receives the
		/// device handle, a FileDownloadStatus and an int progress.
		/// </summary>
		public static int DownloadFile(IntPtr handle, IntPtr fileName, UIntPtr fileNameLength, FileType fileType, DownloadProgessCallback progessCallback)
		{
			if (!Is64BitProcess())
				return LibWrap86.DownloadFile(handle, fileName, fileNameLength, fileType, progessCallback);

		  return LibWrap64.DownloadFile(handle, fileName, fileNameLength, fileType, progessCallback);
		}

		/// <summary>
		/// CodeDevice passes the XML length plus one for the terminating NUL here.
		/// </summary>
		public static int SetCommSettings(IntPtr handle, IntPtr settings, UIntPtr length)
		{
			if (!Is64BitProcess())
				return LibWrap86.SetCommSettings(handle, settings, length);

			return LibWrap64.SetCommSettings(handle, settings, length);
		}

		/// <summary>
		/// Here and in GetReaderInfo, the length is the capacity of a buffer the native side fills.
		/// </summary>
		public static int GetCommSettings(IntPtr handle, IntPtr xmlString, UIntPtr xmlStringLength)
		{
			if (!Is64BitProcess())
				return LibWrap86.GetCommSettings(handle, xmlString, xmlStringLength);

			return LibWrap64.GetCommSettings(handle, xmlString, xmlStringLength);
		}

		public static int GetReaderInfo(IntPtr handle, IntPtr xmlString, UIntPtr xmlStringLength)
		{
			if (!Is64BitProcess())
				return LibWrap86.GetReaderInfo(handle, xmlString, xmlStringLength);

			return LibWrap64.GetReaderInfo(handle, xmlString, xmlStringLength);
		}


	}
}
