/*
 * Initializes the native library once, reads the detected devices as XML, and builds CodeDevice
 * objects from that list. Init calls LibWrap.Init, then DetectDevices, which fills a buffer and
 * registers Cb_DeviceNotification. Each later notification replaces the cached XmlCodeDevices and
 * raises OnDeviceNotification. Devices are matched by native handle, and a path is first turned
 * into a handle. When the first parse fails, FixCodeDeviceXml escapes the path text and parsing is
 * tried again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Telnelin.Xml;
using Wrapper.CodeUtil2.Def;
using Wrapper.CodeUtil2.Def.Xml;

namespace Wrapper.CodeUtil2
{
	public class CodeDeviceFactory
	{
		/// <summary>
		/// Cached device list; null means not initialized, so IsInitialized depends on detection
		/// having produced XML.
		/// </summary>
		private XmlCodeDevices _xml = null;
		/// <summary>
		/// Kept in a field so the delegate passed to DetectDevices stays reachable while this
		/// factory lives.
		/// </summary>
		public readonly DeviceNotificationCallback _DeviceNotificationCB;

		public event DeviceNotificationHandler OnDeviceNotification;

		public CodeDeviceFactory()
		{
			_DeviceNotificationCB = Cb_DeviceNotification;
		}

		public bool IsInitialized()
		{
			return _xml != null;
		}

		/// <summary>
		/// A failed library init throws CodeCoException. A detection result of zero or less leaves
		/// _xml null, so a later call runs the whole sequence again.
		/// </summary>
		public void Init()
		{
			if (IsInitialized())
				return;

			// Check status
			var result = LibWrap.Init();
			if (result != 0)
				throw new CodeCoException((Result)result);

			IntPtr xmlString = Marshal.AllocHGlobal(Constants.MaxPacketSize);
			var detectResult = LibWrap.DetectDevices(xmlString, (UIntPtr) Constants.MaxPacketSize, _DeviceNotificationCB);

			// A positive result is used as the character count to read, capped at MaxPacketSize;
			// for example, 70000 reads 65535.
			if (detectResult > 0)
			{
				// Check for excessive \0
				string xmlStringRes = Marshal.PtrToStringAnsi(xmlString, Math.Min(detectResult, Constants.MaxPacketSize));
				SetXml(xmlStringRes);
			}

			Marshal.FreeHGlobal(xmlString);

			if (detectResult <= 0)
				_xml = null;
		}

		public DevicePort[] GetCodeDevices()
		{
			IList<DevicePort> codeDevices = new List<DevicePort>();
			if (IsInitialized())
			{
				foreach (XmlDevice xmlDevice in _xml.Devices)
				{
					codeDevices.Add(new DevicePort(xmlDevice));
				}
			}

			return codeDevices.ToArray();
		}

		public CodeDevice CreateDevice(IntPtr handle)
		{
			return CreateDevice(GetXmlDevice(handle));
		}

		/// <summary>
		/// For BLUETOOTH_USB devices the HID switch is attempted at once; a failure is ignored, so
		/// the device is still returned, and its ConnectionStatus may then be Disturbed.
		/// </summary>
		public CodeDevice CreateDevice(XmlDevice xmlDevice)
		{
			var codeDevice = new CodeDevice(xmlDevice.DevHandle);

			// Switch USB Bluetooth device
			if (xmlDevice.Type == XmlDeviceType.BLUETOOTH_USB)
			{
				try
				{
					codeDevice.SwitchHidKeyboardToHidVendor();
				}
				catch{}
			}

			return codeDevice;
		}

		private XmlDevice GetXmlDevice(IntPtr handle)
		{
			if (!IsInitialized())
				return null;

			return _xml.Devices.FirstOrDefault(xmlDevice => xmlDevice.DevHandle == handle);
		}

		/// <summary>
		/// Asks the native library for the path's handle, freeing the ANSI copy right after; a zero
		/// handle throws.
		/// </summary>
		public CodeDevice CreateDevice(string path)
		{
			// Get device handle
			IntPtr ipPath = Marshal.StringToHGlobalAnsi(path);
			IntPtr handle = LibWrap.GetDeviceHandle(ipPath);
			Marshal.FreeHGlobal(ipPath);

			if (handle == IntPtr.Zero)
				throw new Exception(string.Format("Cannot connect, because port '{0}' isn't available.", path));

			return CreateDevice(handle);
		}

		/// <summary>
		/// If the first parse throws InvalidOperationException, the path fields are escaped and
		/// parsing is retried; a second failure propagates.
		/// </summary>
		private void SetXml(string xml)
		{
			try
			{
				_xml = XmlSerialization.DeserializeFromString<XmlCodeDevices>(xml);
			}
			catch (InvalidOperationException) // Escape xml fields
			{
				_xml = XmlSerialization.DeserializeFromString<XmlCodeDevices>(FixCodeDeviceXml(xml));
			}
		}

		/// <summary>
		/// Any status other than CODE_DEVICE_ADD is reported as DeviceRemoved. Exceptions,
		/// including parse errors, are swallowed so none reaches the native caller.
		/// </summary>
		protected void Cb_DeviceNotification(int status, IntPtr xmlString, UIntPtr xmlStringLength)
		{
			try
			{
				string rawXml = Marshal.PtrToStringAnsi(xmlString, (int)(uint)xmlStringLength);
				SetXml(rawXml);
				var state = status == (int) DeviceNotificationEvent.CODE_DEVICE_ADD ? DeviceNotificationHandlerArgs.State.DeviceAdded : DeviceNotificationHandlerArgs.State.DeviceRemoved;
				FireDeviceNotification(new DeviceNotificationHandlerArgs(state, _xml));
			}
			catch{}
		}

		/// <summary>
		/// Escapes the text between each &lt;path&gt; and &lt;/path&gt; and copies everything else
		/// unchanged; for example, &lt;a&gt;&lt;path&gt;x&amp;y&lt;/path&gt;&lt;/a&gt; becomes
		/// &lt;a&gt;&lt;path&gt;x&amp;amp;y&lt;/path&gt;&lt;/a&gt;.
		/// </summary>
		private static string FixCodeDeviceXml(string xml)
		{
			var newXmlString = new StringBuilder();
			int pos = 0;

			while (true)
			{
				int pathStartPos = xml.IndexOf("<path>", pos);

				if (pathStartPos < 0)
				{
					newXmlString.Append(xml.Substring(pos, xml.Length - pos));
					break;
				}

				pathStartPos += "<path>".Length;
				newXmlString.Append(xml.Substring(pos, pathStartPos - pos));
				int pathEndPos = xml.IndexOf("</path>", pathStartPos);
				newXmlString.Append(SecurityElement.Escape(xml.Substring(pathStartPos, pathEndPos - pathStartPos)));
				// Resumes at the closing tag, which the next pass copies as ordinary text.
				pos = pathEndPos;
			}

			return newXmlString.ToString();
		}

		protected virtual void FireDeviceNotification(DeviceNotificationHandlerArgs args)
		{
			var handler = OnDeviceNotification;
			if (handler != null) handler(this, args);
		}
	}
}
