/*
 * Loads a device alias catalogue from an XML file and turns it into OEM-specific device lists,
 * table columns, rows and localised display values. Initialize(workingDir) must run first, because
 * it sets the base directory that the parameterless Initialize combines with AliasFile. Setting
 * Oem afterwards reloads the file and rebuilds the cached device list for that OEM. The loaded
 * manager and the cached list m_All are shared by the query methods, and captions and values are
 * localised through Language. Filter narrows device sets, while GetColumns and GetRows together
 * produce a read-only table view of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Telnelin.Common.Collection;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.Xml;

namespace Telnelin.DevicePool
{
    public class AliasSelector : IAliasSelector
    {
        public static readonly string DefaultAliasFile = "ALIASES.XML";

        private string m_OemId;
        private string m_AliasPath;
        private string m_BaseDir;
        private XmlAliasManager m_XmlAliasManager;

        /// <summary>
        /// Devices that have at least one alias for the current Oem, each copied with only that
        /// OEM's aliases; rebuilt on every Initialize.
        /// </summary>
        private IEnumerable<XmlDevice> m_All;

        public AliasSelector()
        {
            AliasFile = DefaultAliasFile;
            Language = CultureInfo.CurrentUICulture;
        }

        public CultureInfo Language { get; set; }

        public string AliasFile { get; set; }

        public string[] Oems { get; private set; }

        public string Oem
        {
            get { return m_OemId; }
            // Every assignment reloads the alias file and rebuilds m_All, so it needs m_BaseDir to
            // be set by Initialize(workingDir) beforehand.
            set
            {
                m_OemId = value;
                Initialize();
            }
        }

        private void Initialize()
        {
            // Path.Combine throws ArgumentNullException while m_BaseDir is still null, which is
            // why the public Initialize overload must come first.
            m_AliasPath = Path.Combine(m_BaseDir, AliasFile);
            m_XmlAliasManager = XmlSerialization.Deserialize<XmlAliasManager>(m_AliasPath);
            // Distinct keeps the order of first appearance, so Oems[0] is the OEM of the first
            // alias in the file.
            Oems = m_XmlAliasManager.Alias.Select(alias => alias.OemId).Distinct().ToArray();

            // When no OEM was chosen, the first one is selected. This assignment re-enters
            // Initialize through the setter, and the rest of this call then builds m_All for that
            // OEM.
            if (Oems.Count() > 0 &&  string.IsNullOrEmpty(Oem))
            {
                Oem = Oems[0];
            }

            // Example: a device with aliases for OEMs A and B and Oem = "A" becomes a new
            // XmlDevice holding only its A aliases. A device with only B aliases is dropped.
            m_All = m_XmlAliasManager.Device
                .Where(device => device.Alias.Any(alias => alias.OemId == Oem))
                .Select(device => new XmlDevice
                {
                    DeviceFamily = device.DeviceFamily,
                    DeviceType = device.DeviceType,
                    Alias = device.Alias.Where(xmlAlias => xmlAlias.OemId == Oem).ToArray()
                }).ToList();
        }
        
        public void Initialize(string workingDir)
        {
            m_BaseDir = workingDir;
            Initialize();
        }

        public IEnumerable<XmlDevice> All()
        {
            return m_All;
        }

        /// <summary>
        /// Unlike All(), this returns every device of every OEM unfiltered, and null before any
        /// initialization.
        /// </summary>
        public IEnumerable<XmlDevice> XmlDevices
        {
            get
            {
                if (m_XmlAliasManager != null)
                {
                    return m_XmlAliasManager.Device;
                }
                return null;
            }
        }

        public IEnumerable<XmlDevice> Filter(IEnumerable<XmlDevice> devices, string valueId, string value)
        {
            return devices.Where(device => device.Alias.Any(alias => alias.ValueId == valueId && alias.Value == value));
        }

        /// <summary>
        /// A device matches when any of its aliases matches any filter, so filters combine with OR.
        /// A filter matches an alias with the same ValueId whose value starts with the filter text,
        /// ignoring case, e.g. ("Type", "ab") matches "ABC".
        /// </summary>
        public IEnumerable<XmlDevice> Filter(IEnumerable<XmlDevice> devices, IEnumerable<KeyValuePair<string, string>> filters)
        {
            return devices.Where(device => device.Alias.Any(alias => filters.Where(filter => alias.ValueId == filter.Key && alias.Value.StartsWith(filter.Value, StringComparison.CurrentCultureIgnoreCase)).Count() > 0));
        }

        /// <summary>
        /// One read-only column per alias of the current OEM. With non-empty tags, only aliases
        /// whose catalogue entry shares a tag are kept. The caption is the alias text in Language,
        /// and Bool aliases get a bool column while all others get string.
        /// </summary>
        public DataColumn[] GetColumns(string[] tags)
        {
            return m_XmlAliasManager.Alias
                .Where(alias => alias.OemId == Oem && (Arrays.IsNullOrEmpty(tags) || m_XmlAliasManager.FastFind(alias.OemId, alias.ValueId).Tags.Intersect(tags).Count() > 0))
                .Select(alias => new DataColumn
                    {
                        ReadOnly = true,
                        Caption = m_XmlAliasManager.Resources.FastFind(Language).FastFind(alias.TextId),
                        ColumnName = alias.ValueId,
                        DataType = (alias.DataType == XmlAliasDataType.Bool) ? typeof(bool) : typeof(string),
                    })
                .ToArray();
        }

        /// <summary>
        /// Rows come from table.NewRow, so they share the table's columns, but they are returned
        /// without being added to the table. Each row's Tag holds its source device.
        /// </summary>
        public DataRow[] GetRows(IEnumerable<XmlDevice> devices, CustomRowDataTable table)
        {
            var rows = new List<DataRow>();
            foreach (var device in devices)
            {
                var row = table.NewRow() as TaggedDataRow;

                foreach (DataColumn column in table.Columns)
                {
                    row[column.ColumnName] = GetFormattedValue(device, column.ColumnName);
                    row.Tag = device;
                }

                rows.Add(row);
            }

            return rows.ToArray();
        }

        /// <summary>
        /// Gives the first alias across all devices with this valueId for the current OEM, as the
        /// valueId paired with its localised caption, or null when none matches.
        /// </summary>
        public NamedObject GetNamedObject(IEnumerable<XmlDevice> devices, string valueId)
        {
            return devices
                .SelectMany(device => device.Alias, (x, y) => new { device = x, alias = y })
                .Where(press => press.alias.ValueId == valueId && press.alias.OemId == Oem)
                .Select(press => new NamedObject(valueId, m_XmlAliasManager.Resources.FastFind(Language).FastFind(m_XmlAliasManager.FastFind(press.alias.OemId, valueId).TextId)))
                .FirstOrDefault();
        }

        public NamedObject GetNamedObject(XmlDevice device, string valueId)
        {
            return device.Alias
                .Where(alias => alias.ValueId == valueId && alias.OemId == Oem)
                .Select(alias => new NamedObject(valueId, m_XmlAliasManager.Resources.FastFind(Language).FastFind(m_XmlAliasManager.FastFind(alias.OemId, valueId).TextId)))
                .FirstOrDefault();
        }

        public NamedObject[] GetNamedObjects(IEnumerable<XmlDevice> devices, string[] tags)
        {
            return devices
                .SelectMany(device => device.Alias, (x, y) => new { device = x, alias = y })
                .Where(press => press.alias.OemId == Oem && (Arrays.IsNullOrEmpty(tags) || m_XmlAliasManager.FastFind(press.alias.OemId, press.alias.ValueId).Tags.Intersect(tags).Count() > 0))
                .Select(press => new NamedObject(press.alias.ValueId, m_XmlAliasManager.Resources.FastFind(Language).FastFind(m_XmlAliasManager.FastFind(press.alias.OemId, press.alias.ValueId).TextId)))
                .Distinct(new NamedObjectComparer())
                .ToArray();
        }
        
        /// <summary>
        /// No OEM check is made here. The name of each result is the raw alias value and its text
        /// is the value formatted for Language.
        /// </summary>
        public NamedObject[] GetNamedObjectValues(IEnumerable<XmlDevice> devices, string valueId, string[] tags)
        {
            return devices
                .SelectMany(device => device.Alias, (x, y) => new { device = x, alias = y })
                .Where(press => press.alias.ValueId == valueId && (Arrays.IsNullOrEmpty(tags) || m_XmlAliasManager.FastFind(press.alias.OemId, press.alias.ValueId).Tags.Intersect(tags).Count() > 0))
                .Select(press => new NamedObject(press.alias.Value, m_XmlAliasManager.GetFormattedValue(Language, press.alias.OemId, press.alias.ValueId, press.alias.Value).ToString()))
                .Distinct(new NamedObjectComparer())
                .ToArray();
        }

        /// <summary>
        /// Searches only m_All, so devices without aliases for the current Oem are never found.
        /// Returns null when nothing matches.
        /// </summary>
        public XmlDevice GetDevice(string deviceFamily, string deviceType)
        {
            return m_All
                .Where(device => device.DeviceFamily == deviceFamily && device.DeviceType == deviceType)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns null when the device has no alias for the current Oem and valueId. Otherwise the
        /// alias manager formats the value for Language.
        /// </summary>
        public object GetFormattedValue(XmlDevice xmlDevice, string valueId)
        {
            XmlAliasValue xmlAliasValue = xmlDevice.FastFind(Oem, valueId);
            if (xmlAliasValue != null)
            {
                return m_XmlAliasManager.GetFormattedValue(Language, xmlAliasValue);
            }
            return null;
        }
    }
}
