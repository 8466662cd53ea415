/*
 * Declares the full set of identification values a device reports: family and type, parameter
 * version, configuration checksums, MAC addresses, communication config, service and config names,
 * config time, signature, firmware and hardware versions. Every member except ConfigTime is
 * read-write. ConfigTime has only a getter, so callers can read it but never set it through this
 * interface.
 */
using System;

namespace Alrotra.Telegrams.RS.Common
{
    public interface IDeviceIdentification
    {
        #region Public properties

        string DevFamily { get; set; }

        string DevType { get; set; }
        string ParVersion { get; set; }
        string OemId { get; set; }
        string ChecksumConfig { get; set; }
        string ChecksumMisc { get; set; }
        string ChecksumComm { get; set; }

        string EthMac { get; set; }
        string PcMac { get; set; }
        string UsbMac { get; set; }
        CComConfig ComConfig { get; set; }

        string ServiceName { get; set; }
        string ServiceNameDevice { get; set; }

        string ConfigName { get; set; }

        long InternalConfigTime { get; set; }

        string ConfigTimeDisplay { get; set; }

        string Signature { get; set; }

        string RespPers { get; set; }

        string MachineId { get; set; }

        uint SafetyExtraDistance { get; set; }

        CFwVersion FwVersion { get; set; }
        string ComFwVersion { get; set; }
        string HwVersion { get; set; }
        string HwVariant { get; set; }

        DateTime ConfigTime { get; }

        #endregion Public properties
    }
}
