namespace Wrapper.CodeUtil2
{
  /// <summary>
  /// Status the native library passes to DeviceNotificationCallback: a device came or went.
  /// </summary>
  public enum DeviceNotificationEvent
  {
    CODE_DEVICE_ADD = 0,
    CODE_DEVICE_REMOVE
  }
}
