/*
 * Carries the reason a notification fired and the full device list parsed from it; the factory
 * only produces DeviceAdded or DeviceRemoved.
 */
using System;
using Wrapper.CodeUtil2.Def.Xml;

namespace Wrapper.CodeUtil2
{
	public class DeviceNotificationHandlerArgs : EventArgs
	{
		public DeviceNotificationHandlerArgs(State why, XmlCodeDevices codeDevices)
		{
			Why = why;
			Devices = codeDevices;
		}

		public enum State
		{
			Unknown,
			DeviceAdded,
			DeviceRemoved
		};

		public State Why { get; private set; }
		public XmlCodeDevices Devices { get; private set; }
	}
}
