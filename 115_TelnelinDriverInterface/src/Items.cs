using System.Collections.Generic;

namespace Telnelin.DriverInterface
{
    /// <summary>
    /// A local adapter a discovery can search on (a port, a radio, a network name); shown by its
    /// ToString.
    /// </summary>
    public class LocalAdapterItem
    {
        public LocalAdapterItem()
        {
        }

        public LocalAdapterItem(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }

    /// <summary>
    /// The entry "all adapters" of an adapter list.
    /// </summary>
    public class AllLocalAdpaters : LocalAdapterItem
    {
        public AllLocalAdpaters(string text)
            : base(text)
        {
        }
    }

    /// <summary>
    /// A device found by a discovery. Hit is true when it matches the searched device type.
    /// </summary>
    public class DeviceItem
    {
        protected string m_address = string.Empty;

        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }

        public string Name { get; set; }

        public string DevFamily { get; set; }

        public string DevType { get; set; }

        public string OemId { get; set; }

        public string SerialNumber { get; set; }

        public string FWVersion { get; set; }

        public string Description { get; set; }

        public bool Hit { get; set; }

        public LocalAdapterItem LocalAdapter { get; set; }

        /// <summary>
        /// Name of the service the device offers (Bluetooth SPP service, mDNS service).
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// RFCOMM channel of the serial port service (Bluetooth).
        /// </summary>
        public uint SppChannel { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Address : Name;
        }
    }

    /// <summary>
    /// What a discovery searches for: the service name and the device family, OEM and sub types.
    /// Empty filters match every device.
    /// </summary>
    public class DeviceTypeDescription
    {
        public string ServiceName { get; set; }

        public string DevFamily { get; set; }

        public string OemId { get; set; }

        public SubDeviceType[] SubDeviceTypes { get; set; }
    }

    /// <summary>
    /// One device type of a family with its identification entries (e.g. "COD").
    /// </summary>
    public class SubDeviceType
    {
        private Dictionary<string, string> m_entries = new Dictionary<string, string>();

        public string DevFamiliy { get; set; }

        public string OemId { get; set; }

        public string DevType { get; set; }

        public Dictionary<string, string> Entries
        {
            get { return m_entries; }
        }
    }
}
