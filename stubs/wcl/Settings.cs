// Part of the stand-in for the wcl Bluetooth library (Wireless Communication Library), which no
// registry here serves. Reads the radio and the devices that the stand-in "sees" from a small XML
// file: the path in the environment variable WCL_SETTINGS, else wcl.settings.xml beside this
// assembly. No file: no radio, so the Bluetooth transport does not exist.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace wcl
{
    /// <summary>
    /// Load reads the file once under a lock and keeps the lists until Reload clears them or
    /// WCL_SETTINGS names another path; FindDevice matches addresses ignoring case. Missing
    /// attributes take defaults: a radio gets api Microsoft and a 500 ms discovery; a device gets
    /// cod 0 (read as hex), not paired and in range; a service gets channel 1, TCP port 0 and the
    /// serial-port UUID.
    /// </summary>
    internal sealed class ServiceSetting
    {
        public string Name;
        public byte Channel;
        /// <summary>Loopback TCP port that carries the RFCOMM channel (wclClient); 0: none.</summary>
        public int TcpPort;
        public Guid Uuid;
    }

    internal sealed class DeviceSetting
    {
        public string Address;
        public string Name;
        public uint Cod;
        public bool Paired;
        public bool InRange;
        public string Pin;
        public readonly List<ServiceSetting> Services = new List<ServiceSetting>();
    }

    internal sealed class RadioSetting
    {
        public string Address;
        public string Name;
        public string Api;
        public int DiscoveryMs;
    }

    internal static class Settings
    {
        private static readonly object s_lock = new object();
        private static List<RadioSetting> s_radios;
        private static List<DeviceSetting> s_devices;
        private static string s_path;

        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("WCL_SETTINGS");
                if (!string.IsNullOrEmpty(path))
                    return path;
                return Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location) ?? ".", "wcl.settings.xml");
            }
        }

        public static List<RadioSetting> Radios
        {
            get { Load(); return s_radios; }
        }

        public static List<DeviceSetting> Devices
        {
            get { Load(); return s_devices; }
        }

        public static DeviceSetting FindDevice(string address)
        {
            foreach (DeviceSetting device in Devices)
            {
                if (string.Equals(device.Address, address, StringComparison.OrdinalIgnoreCase))
                    return device;
            }
            return null;
        }

        /// <summary>Reads the file again on the next access (pairing state is kept in memory only).</summary>
        public static void Reload()
        {
            lock (s_lock)
            {
                s_radios = null;
                s_devices = null;
            }
        }

        private static void Load()
        {
            lock (s_lock)
            {
                // Another file named by WCL_SETTINGS is another scene: it is read anew.
                string path = FilePath;
                if (s_radios != null && path == s_path)
                    return;
                s_path = path;
                var radios = new List<RadioSetting>();
                var devices = new List<DeviceSetting>();
                if (File.Exists(path))
                {
                    XElement root = XDocument.Load(path).Root;
                    foreach (XElement r in root.Elements("radio"))
                    {
                        radios.Add(new RadioSetting
                        {
                            Address = (string)r.Attribute("address") ?? string.Empty,
                            Name = (string)r.Attribute("name") ?? string.Empty,
                            Api = (string)r.Attribute("api") ?? "Microsoft",
                            DiscoveryMs = (int?)r.Attribute("discoveryMs") ?? 500
                        });
                    }
                    foreach (XElement d in root.Elements("device"))
                    {
                        var device = new DeviceSetting
                        {
                            Address = (string)d.Attribute("address") ?? string.Empty,
                            Name = (string)d.Attribute("name") ?? string.Empty,
                            Cod = uint.Parse((string)d.Attribute("cod") ?? "0", NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                            Paired = (bool?)d.Attribute("paired") ?? false,
                            InRange = (bool?)d.Attribute("inRange") ?? true,
                            Pin = (string)d.Attribute("pin")
                        };
                        foreach (XElement s in d.Elements("service"))
                        {
                            string uuid = (string)s.Attribute("uuid");
                            device.Services.Add(new ServiceSetting
                            {
                                Name = (string)s.Attribute("name") ?? string.Empty,
                                Channel = (byte)((int?)s.Attribute("channel") ?? 1),
                                TcpPort = (int?)s.Attribute("tcpPort") ?? 0,
                                Uuid = string.IsNullOrEmpty(uuid) ? wclUUIDs.SerialPortServiceClass_UUID : new Guid(uuid)
                            });
                        }
                        devices.Add(device);
                    }
                }
                s_radios = radios;
                s_devices = devices;
            }
        }
    }
}
