using System;

namespace Telnelin.DriverInterface
{
    /// <summary>
    /// One connection to a device over one interface (serial, LAN, Bluetooth, reader library).
    /// Connect reports its result through OnConnect; received bytes arrive through OnDataReceived
    /// in the pieces the interface delivers them.
    /// </summary>
    public interface ITransport : IDisposable
    {
        bool Connected { get; }

        /// <summary>
        /// Opens the connection; timeout in seconds. Failures are reported through OnConnect with
        /// the exception set.
        /// </summary>
        void Connect(ConnectData connectData, uint timeout);

        void SendData(byte[] data);

        void Disconnect();

        event EventHandler<ConnectEventArgs> OnConnect;

        event EventHandler<DataSendEventArgs> OnDataSend;

        event EventHandler<DataReceivedEventArgs> OnDataReceived;

        event EventHandler<EventArgs> OnDisconnect;

        event EventHandler<EventArgs> OnReportDetail;
    }
}
