/*
 * Exposes the serial line settings of a SerialInterfaceBase through ISerialPortSettings, each
 * property reading from and writing to the wrapped interface directly. Nothing is cached here, so
 * changes on either side are seen at once by the other.
 */
namespace Telnelin.SerialInterface.UI
{
    using Alrotra.StdProtocol.BusInformation;
    using Ixmerix.UIControlLibrary.Comm;
    using System.IO.Ports;

    public class SerialPortSettings : ISerialPortSettings
    {
        /// <summary>
        /// Every property goes through this reference, which stays shared with the caller that
        /// built this object.
        /// </summary>
        private readonly SerialInterfaceBase _baseInterface;

        /// <summary>
        /// Typed object here, but the setter stores value.ToString(), so a null value throws
        /// NullReferenceException and any other object is kept as its string form.
        /// </summary>
        public object PortName
        {
            get
            {
                return this._baseInterface.PortName;
            }
            set
            {
                this._baseInterface.PortName = value.ToString();
            }
        }

        public int BaudRate
        {
            get
            {
                return this._baseInterface.BaudRate;
            }
            set
            {
                this._baseInterface.BaudRate = value;
            }
        }

        public int DataBits
        {
            get
            {
                return this._baseInterface.DataBits;
            }
            set
            {
                this._baseInterface.DataBits = value;
            }
        }

        public Parity Parity
        {
            get
            {
                return this._baseInterface.Parity;
            }
            set
            {
                this._baseInterface.Parity = value;
            }
        }

        public StopBits StopBits
        {
            get
            {
                return this._baseInterface.StopBits;
            }
            set
            {
                this._baseInterface.StopBits = value;
            }
        }

        public Handshake Handshake
        {
            get
            {
                return this._baseInterface.Handshake;
            }
            set
            {
                this._baseInterface.Handshake = value;
            }
        }

        /// <summary>
        /// Stored without a null check; a null baseInterface makes each later property access throw
        /// NullReferenceException.
        /// </summary>
        public SerialPortSettings(SerialInterfaceBase baseInterface)
        {
            this._baseInterface = baseInterface;
        }
    }
}
