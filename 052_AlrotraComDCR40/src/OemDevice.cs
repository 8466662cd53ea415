/*
 * Keeps a fixed table of known reader models and maps a device ID to one of them by prefix.
 * Callers get a model from GetDeviceByIdPrefix, or from GetDefaultDevice when no prefix matches.
 * The static constructor checks that the table has exactly one default entry, so edits to the
 * table must keep that rule.
 */
using System;
using System.Linq;

namespace Alrotra.Com.DCR40
{
    public class OemDevice
    {
        public Boolean Default { get; internal set; }

        public String ID { get; internal set; }
        public String DisplayName { get; internal set; }

        public String ProductFamily { get; internal set; }
        public String ProductName { get; internal set; }

        public String DeviceType { get; internal set; }
    }

    public static class OemDeviceMap
    {
        /// <summary>
        /// Filled once by the static constructor and never changed after that, so lookups need no
        /// locking.
        /// </summary>
        private static readonly OemDevice[] _devices;
             
        static OemDeviceMap()
        {
            _devices = new OemDevice[]
                {
                    new OemDevice
                        {
                            // The default entry has an empty ID on purpose, so prefix matching
                            // skips it and it can only be reached through GetDefaultDevice.
                            Default = true,
                            ID = "",
                            DisplayName = "DCR40/50",
                            ProductFamily = "DCR40/50/55",
                            ProductName = "DCR40/50",
                            DeviceType = "DCR4x5x"
                        },
                    new OemDevice
                        {
                            ID = @"\\?\hid#vid_11fa&pid_8201",
                            DisplayName = "DCR55 (Keyboard Mode)",
                            ProductFamily = "DCR40/50/55",
                            ProductName = "DCR55",
                            DeviceType = "DCR55 (USB)"
                        },
                    new OemDevice
                        {
                            ID = @"\\?\hid#vid_11fa&pid_8202",
                            DisplayName = "DCR55 (Native Mode)",
                            ProductFamily = "DCR40/50/55",
                            ProductName = "DCR55",
                            DeviceType = "DCR55 (USB)"
                        }
                };

            // If the table breaks the single-default rule, this throws on first use of the class,
            // and the runtime surfaces the error as a TypeInitializationException.
            var defaultCount = _devices.Count(oemDevice => oemDevice.Default);
            if (defaultCount == 0)
            {
                throw new InvalidOperationException("No default device was specified!");
            }

            if (defaultCount > 1)
            {
                throw new InvalidOperationException("More than one default device was specified!");
            }
        }

        /// <summary>
        /// Returns the first entry in table order whose ID begins the given id, using a
        /// case-sensitive match, or null if no entry matches. For example, an id starting with
        /// @"\\?\hid#vid_11fa&amp;pid_8202" matches the third entry. The id must not be null.
        /// </summary>
        public static OemDevice GetDeviceByIdPrefix(String id)
        {
            foreach (var device in _devices)
            {
                // Entries with an empty ID are skipped because every string starts with the empty
                // string, so the default entry would otherwise match any id.
                if (!String.IsNullOrEmpty(device.ID))
                {
                    if (id.StartsWith(device.ID))
                        return device;
                }
            }

            return null;
        }

        public static OemDevice GetDefaultDevice()
        {
            // Never null while the constructor's check holds.
            return _devices.FirstOrDefault(oemDevice => oemDevice.Default);
        }
    }
}
