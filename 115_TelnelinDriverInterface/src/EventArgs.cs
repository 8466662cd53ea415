using System;

namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Result of ITransport.Connect: the address actually reached, or the exception.
    /// </summary>
    public class ConnectEventArgs : EventArgs
    {
        public ConnectEventArgs()
        {
        }

        public ConnectEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public string Address { get; set; }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Raised after data was handed to the interface; Exception is set when sending failed.
    /// </summary>
    public class DataSendEventArgs : EventArgs
    {
        public DataSendEventArgs()
        {
        }

        public DataSendEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Bytes received from the device; only the first Size bytes of Data are valid.
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] data, int size)
        {
            Data = data;
            Size = size;
        }

        public byte[] Data { get; private set; }

        public int Size { get; private set; }
    }

    /// <summary>
    /// A device found by a discovery.
    /// </summary>
    public class DeviceResolvedEventArgs : EventArgs
    {
        public DeviceResolvedEventArgs(DeviceItem deviceItem)
        {
            DeviceItem = deviceItem;
        }

        public DeviceItem DeviceItem { get; private set; }
    }

    /// <summary>
    /// End of a discovery with every device found (null when none or on a failure).
    /// </summary>
    public class DiscoveryCompleteEventArgs : EventArgs
    {
        public DiscoveryCompleteEventArgs(DeviceItem[] deviceItems)
        {
            DeviceItems = deviceItems;
        }

        public DeviceItem[] DeviceItems { get; private set; }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Progress detail of a transport or a discovery; a Scan step asks the host to show a
    /// progress dialog with Caption and Message, any other step closes it.
    /// </summary>
    public class ReportDetailEventArgs : EventArgs
    {
        public ReportDetailEventArgs()
        {
        }

        public ReportDetailEventArgs(eDiscoveryStep discoveryStep)
        {
            DiscoveryStep = discoveryStep;
        }

        public eDiscoveryStep DiscoveryStep { get; set; }

        public string Caption { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// Discovery progress: device CntCurr of CntTotal in the given step.
    /// </summary>
    public class DiscoveryDetailEventArgs : ReportDetailEventArgs
    {
        public DiscoveryDetailEventArgs(eDiscoveryStep discoveryStep, uint cntCurr, uint cntTotal)
            : base(discoveryStep)
        {
            CntCurr = cntCurr;
            CntTotal = cntTotal;
        }

        public uint CntCurr { get; set; }

        public uint CntTotal { get; set; }
    }
}
