using Telnelin.DriverInterface;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// A local serial port, shown by its name.
    /// </summary>
    public class SerialPortItem : LocalAdapterItem
    {
        public SerialPortItem(string portName)
            : base(portName)
        {
        }

        public string PortName
        {
            get { return Name; }
        }
    }
}
