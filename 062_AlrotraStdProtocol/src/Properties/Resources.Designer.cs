using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Alrotra.StdProtocol.Properties
{
    /// <summary>
    /// Strongly typed resource class for looking up localized strings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Alrotra.StdProtocol.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's UI culture for all resource lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Looks up the localized string for Bluetooth.
        /// </summary>
        public static string Bluetooth
        {
            get { return ResourceManager.GetString("Bluetooth", resourceCulture); }
        }

        /// <summary>
        /// Looks up the localized string for LAN.
        /// </summary>
        public static string LAN
        {
            get { return ResourceManager.GetString("LAN", resourceCulture); }
        }

        /// <summary>
        /// Looks up the localized string for Serial.
        /// </summary>
        public static string Serial
        {
            get { return ResourceManager.GetString("Serial", resourceCulture); }
        }

        /// <summary>
        /// Looks up the localized string for SerialDCR4x5x.
        /// </summary>
        public static string SerialDCR4x5x
        {
            get { return ResourceManager.GetString("SerialDCR4x5x", resourceCulture); }
        }

        /// <summary>
        /// Looks up the localized string for SyncSerial.
        /// </summary>
        public static string SyncSerial
        {
            get { return ResourceManager.GetString("SyncSerial", resourceCulture); }
        }

        /// <summary>
        /// Looks up the localized format string for a type identification.
        /// </summary>
        public static string TypeIdentString
        {
            get { return ResourceManager.GetString("TypeIdentString", resourceCulture); }
        }
    }
}
