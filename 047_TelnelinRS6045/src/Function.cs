using System;

namespace Telnelin.RS6045
{
    /// <summary>
    /// Function constants of the RS4 product domain
    /// </summary>
    [Flags()]
    public enum Function
    {
        /// <summary>
        /// Konfiguration
        /// </summary>
        Configuration           = 0x00000001,

        /// <summary>
        /// Diagnose
        /// </summary>
        Diagosis                = 0x00000002,

        /// <summary>
        /// Offline-Parametrierung
        /// </summary>
        OfflineParameterize     = 0x00000003,

        /// <summary>
        /// Explore
        /// </summary>
        Observe                 = 0x00000004,

        /// <summary>
        /// No LPS function
        /// </summary>
        MainOperation           = 0x00000005,

        /// <summary>
        /// Not in the spec: F_DetectDevice
        /// </summary>
        DetectDevice            = 0x0000001E,

        /// <summary>
        /// Define cipher key for TCI
        /// </summary>
        TciStartC2Init          = 0x00000028,

        /// <summary>
        /// Restore cipher key for TCI from device
        /// </summary>
        TciStartC2Init_2        = 0x00000032
    }
}
