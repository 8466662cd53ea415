/*
 * Read-only view over one parsed XmlDevice that exposes its handle, path and type. IsUsb and
 * IsSerial each test for two of the device types, and ToString returns the path.
 */
using System;
using Wrapper.CodeUtil2.Def.Xml;

namespace Wrapper.CodeUtil2
{
	public class DevicePort
	{
		private readonly XmlDevice _Device;

		public DevicePort(XmlDevice device)
		{
			_Device = device;
		}

		public IntPtr DeviceHandle
		{
			get
			{
				return _Device.DevHandle;
			}
		}

		public string Connector
		{
			get
			{
				return _Device.Path;
			}
		}

		public XmlDeviceType DeviceType
		{
			get
			{
				return _Device.Type;
			}
		}

		public bool IsUsb
		{
			get
			{
				return _Device.Type == XmlDeviceType.NON_BLUETOOTH_USB || _Device.Type == XmlDeviceType.BLUETOOTH_USB;
			}
		}

		public bool IsSerial
		{
			get
			{
				return _Device.Type == XmlDeviceType.WIRED_SERIAL || _Device.Type == XmlDeviceType.BLUETOOTH_SERIAL;
			}
		}

		public override string ToString()
		{
			return Connector;
		}
	}
}
