using System;

namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Device discovery over one interface. DiscoverDevices returns at once; devices arrive
    /// through OnDeviceResolved and the end through OnDiscoveryComplete.
    /// </summary>
    public interface IDiscovery : IDisposable
    {
        /// <summary>Default discovery time in seconds.</summary>
        uint DefaultTimeout { get; }

        void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems);

        bool AllowScanAllAdapters();

        void DiscoverDevices(LocalAdapterItem localAdapterItem, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress);

        void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress);

        /// <summary>Stops a running discovery; OnDiscoveryComplete follows.</summary>
        void Terminate();

        /// <summary>Tells the discovery that the time the host allowed has run out.</summary>
        void DiscoveryTimeElapsed();

        event Action<LocalAdapterItem> OnAdapterChanged;

        event EventHandler<DeviceResolvedEventArgs> OnDeviceResolved;

        event EventHandler<DiscoveryCompleteEventArgs> OnDiscoveryComplete;

        event EventHandler<EventArgs> OnReportDetail;
    }
}
