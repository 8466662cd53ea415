/*
 * Shared connection states, buffer sizes, and the delegate signatures native code calls back
 * through.
 */
using System;
using Wrapper.CodeUtil2.Def;

namespace Wrapper.CodeUtil2
{
  public enum ConnectionStatus
  {
    /// <summary>
    /// Zero is Disconnecting, so a default-initialized value does not mean Disconnected.
    /// </summary>
    Disconnecting = 0,
    Disconnected,
    Connecting,
    Connected,
    Disturbed,
    Disposed
  }


  public static class Constants
  {
    /// <summary>
    /// Byte size of buffers for XML read from native code; ReaderInfoSize sizes GetReaderInfo's
    /// buffer.
    /// </summary>
    public const int MaxPacketSize = 65535;
		public const int ReaderInfoSize = 1024;
  }

  public delegate void DeviceNotificationCallback(int status, IntPtr xmlString, UIntPtr xmlStringLength);

  public delegate int DownloadProgessCallback(IntPtr handle, FileDownloadStatus status, int progress);

  public delegate void HWChangeCallback(int status, IntPtr xmlString, UIntPtr xmlStringLength);

  public delegate int ImageUploadProgessCallback(IntPtr handle, IntPtr xmlHeaderString, UIntPtr xmlHeaderLength, IntPtr imageData, UIntPtr imageDataLength, int progress);

  public delegate int ReceiveDataCallback(IntPtr handle, DataType type, IntPtr buffer, UIntPtr bufSize);
}
