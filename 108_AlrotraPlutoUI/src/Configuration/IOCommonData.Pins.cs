using System.Collections.Generic;
using Telnelin.Common.Data;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The user pins of the device's connector and the signals kept for them in the DTM's user
    /// configuration (PlutoView fills them from the device's IO use answer).
    /// Variant 'A' has 8 user pins with IOs 1-4 on pins 1-4, the other variants 12 user pins with
    /// IOs 1-8 on pins 1-8 (IOManager.GetDeviceVariant); the remaining pins carry no IO.
    /// </summary>
    public static partial class IOCommonData
    {
        /// <summary>The user configuration key of each user pin (index 0 is pin 1).</summary>
        public static readonly IList<string> PinsConfigurationList = new string[]
        {
            "IO.Pin1", "IO.Pin2", "IO.Pin3", "IO.Pin4", "IO.Pin5", "IO.Pin6",
            "IO.Pin7", "IO.Pin8", "IO.Pin9", "IO.Pin10", "IO.Pin11", "IO.Pin12"
        };

        /// <summary>The IO number (1-8) on a user pin (1-based), or -1 when the pin has none.</summary>
        public static int GetPinsIoNumber(char variant, int pin)
        {
            int ioCount = variant.Equals('A') ? 4 : 8;
            return pin >= 1 && pin <= ioCount ? pin : -1;
        }

        /// <summary>
        /// Puts every user pin of the device's variant into the user configuration with the signal
        /// "inactive", so that the device's answer can set the pins it reports.
        /// </summary>
        public static void SetDefaultDataStorage(DataStorage storage, IOManager ioManager)
        {
            int pinCount = ioManager != null && !ioManager.GetDeviceVariant().Equals('A') ? 12 : 8;
            for (int i = 0; i < pinCount; i++)
            {
                if (storage.Contains(PinsConfigurationList[i]))
                    storage.Set(PinsConfigurationList[i], "inactive");
                else
                    storage.Add(PinsConfigurationList[i], StorageType.Transient, "inactive");
            }
        }
    }
}
