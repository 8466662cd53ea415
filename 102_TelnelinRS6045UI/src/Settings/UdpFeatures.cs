using System.Collections.Generic;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// The contents a UDP measurement telegram can carry, one bit each of the UDPDataConfig
    /// parameter (M:1.UDPModASet:1), as MiscUdpModCtrl lists them (the
    /// parts follow 119's telegram layout: state image, beam description, beams). No source gives
    /// the device's bit numbers: PLACEHOLDER bits 0-2.
    /// </summary>
    public static class UdpFeatures
    {
        public static List<UdpFeatureItem> GetUdpFeatureList(CultureSwitcher cultureSwitcher)
        {
            System.Globalization.CultureInfo language = cultureSwitcher != null ? cultureSwitcher.Language : null;
            return new List<UdpFeatureItem>
            {
                new UdpFeatureItem(Resources.ResourceManager.GetString("UdpFeatureStateImage", language), 0),
                new UdpFeatureItem(Resources.ResourceManager.GetString("UdpFeatureBeamDescription", language), 1),
                new UdpFeatureItem(Resources.ResourceManager.GetString("UdpFeatureMeasurementValues", language), 2),
            };
        }
    }
}
