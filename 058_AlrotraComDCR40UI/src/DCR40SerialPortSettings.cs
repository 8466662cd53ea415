/*
 * Exposes the serial line settings of a SerialDCR4x5xInterface through ISerialPortSettings. Every
 * get and set goes straight to that object, so changes show up on it at once.
 */
using System.IO.Ports;
using Alrotra.StdProtocol.BusInformation;
using Ixmerix.UIControlLibrary.Comm;

namespace Alrotra.Com.DCR40.UI {
	public class DCR40SerialPortSettings : ISerialPortSettings {
		private readonly SerialDCR4x5xInterface _busInfo;

		public object PortName {
			get { return _busInfo.PortName; }
			// The object value is stored as its ToString() text. A null value throws here.
			set { _busInfo.PortName = value.ToString(); }
		}
		public int BaudRate {
			get { return _busInfo.BaudRate; }
			set { _busInfo.BaudRate = value; }
		}
		public int DataBits {
			get { return _busInfo.DataBits; }
			set { _busInfo.DataBits = value; }
		}
		public Parity Parity {
			get { return _busInfo.Parity; }
			set { _busInfo.Parity = value; }
		}
		public StopBits StopBits {
			get { return _busInfo.StopBits; }
			set { _busInfo.StopBits = value; }
		}
		public Handshake Handshake {
			get { return _busInfo.Handshake; }
			set { _busInfo.Handshake = value; }
		}

		/// <summary>
		/// The reference is kept without a null check, so a null busInfo fails only on the first
		/// property access.
		/// </summary>
		public DCR40SerialPortSettings( SerialDCR4x5xInterface busInfo ) {
			_busInfo = busInfo;
		}
	}
}
