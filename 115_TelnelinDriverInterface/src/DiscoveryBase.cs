/*
 * Base of the discoveries. It gives defaults for the timeout, adapter scanning and termination,
 * plus the four events with protected Fire methods that subclasses call to raise them. The default
 * all-adapters search hands the first adapter from ListLocalAdapter to the per-adapter overload,
 * or completes at once when there is none. DiscoveryTimeElapsed routes to Terminate, so a subclass
 * overrides only Terminate to stop its search.
 */
using System;

namespace Telnelin.DriverInterface
{
    /// <summary>
    /// Common part of the discoveries: the events and their Fire methods. A discovery that cannot
    /// search all adapters at once searches the first listed adapter when asked to.
    /// </summary>
    public abstract class DiscoveryBase : IDiscovery
    {
        /// <summary>
        /// Ten, in the unit of the timeout parameters of DiscoverDevices.
        /// </summary>
        public virtual uint DefaultTimeout
        {
            get { return 10; }
        }

        public abstract void ListLocalAdapter(out LocalAdapterItem[] localAdapterItems);

        /// <summary>
        /// False means callers pick an adapter; the all-adapters overload below then searches only
        /// the first one.
        /// </summary>
        public virtual bool AllowScanAllAdapters()
        {
            return false;
        }

        public abstract void DiscoverDevices(LocalAdapterItem localAdapterItem, DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress);

        public virtual void DiscoverDevices(DeviceTypeDescription deviceTypeDescription, uint timeout, ReportsProgress reportsProgress)
        {
            LocalAdapterItem[] items;
            ListLocalAdapter(out items);
            if (items != null && items.Length > 0)
            {
                DiscoverDevices(items[0], deviceTypeDescription, timeout, reportsProgress);
            }
            else
            {
                // Without any adapter the search still ends with a completion event, carrying null
                // in place of a device list.
                FireOnDiscoveryComplete(new DiscoveryCompleteEventArgs(null));
            }
        }

        public virtual void Terminate()
        {
        }

        public virtual void DiscoveryTimeElapsed()
        {
            Terminate();
        }

        public virtual void Dispose()
        {
        }

        public event Action<LocalAdapterItem> OnAdapterChanged;

        public event EventHandler<DeviceResolvedEventArgs> OnDeviceResolved;

        public event EventHandler<DiscoveryCompleteEventArgs> OnDiscoveryComplete;

        public event EventHandler<EventArgs> OnReportDetail;

        protected virtual void FireOnAdapterChanged(LocalAdapterItem item)
        {
            // The delegate is copied first, so a handler removed between the check and the call
            // causes no null reference; all Fire methods use this pattern.
            var handler = OnAdapterChanged;
            if (handler != null)
            {
                handler(item);
            }
        }

        protected virtual void FireOnDeviceResolved(DeviceItem deviceItem)
        {
            var handler = OnDeviceResolved;
            if (handler != null)
            {
                handler(this, new DeviceResolvedEventArgs(deviceItem));
            }
        }

        protected virtual void FireOnDiscoveryComplete(DiscoveryCompleteEventArgs e)
        {
            var handler = OnDiscoveryComplete;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void FireOnReportDetail(EventArgs e)
        {
            var handler = OnReportDetail;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
