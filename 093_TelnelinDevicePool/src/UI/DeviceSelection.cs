/*
 * A modal dialog that lists the devices of an AliasSelector, one list entry per device. Each entry
 * shows the device type followed by that device's formatted value for every tag given to the
 * constructor. The list is built each time AliasSelector is set. When the dialog closes with OK,
 * the FormClosing handler turns the selected entry into Result. It adds the latest device version
 * it can find through the lookup's IDeviceManager2.
 */
using System.Linq;
using System.Windows.Forms;
using Telnelin.Services;

namespace Telnelin.DevicePool.UI
{
    /// <summary>
    /// Dialog in which the user picks the device type by hand while none is identified (the RS6045
    /// and Pluto views and the RS4 import open it). It lists the devices of the AliasSelector (tags
    /// name the alias values shown beside the type, e.g. "Sel"); on OK, Result holds the chosen
    /// device and the latest version the lookup's device manager knows.
    /// </summary>
    public class DeviceSelection : Form
    {
        private readonly Lookup m_lookup;
        private readonly string[] m_tags;
        private readonly ListBox m_list = new ListBox { Dock = DockStyle.Fill };
        private AliasSelector m_aliasSelector;

        public DeviceSelection(Lookup lookup, params string[] tags)
        {
            m_lookup = lookup;
            // A caller can pass an explicit null for the params array; replacing it keeps the tag
            // loop in the AliasSelector setter from failing.
            m_tags = tags ?? new string[0];
            Text = "Device selection";
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(m_list);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            // Setting DialogResult closes the modal form, so a double-click acts like OK, but only
            // on a selected item.
            m_list.DoubleClick += (s, e) => { if (m_list.SelectedItem != null) DialogResult = DialogResult.OK; };
            FormClosing += DeviceSelection_FormClosing;
        }

        public AliasSelector AliasSelector
        {
            get { return m_aliasSelector; }
            // Assigning rebuilds the whole list from scratch; assigning null leaves the list
            // empty.
            set
            {
                m_aliasSelector = value;
                m_list.Items.Clear();
                if (m_aliasSelector == null)
                    return;
                // Tags whose formatted value is null are skipped, so entries can have different
                // numbers of values.
                foreach (XmlDevice device in m_aliasSelector.XmlDevices)
                    m_list.Items.Add(new Entry(device, m_tags.Select(t => m_aliasSelector.GetFormattedValue(device, t))
                        .Where(v => v != null).Select(v => v.ToString())));
                // Selecting the first entry lets OK or Enter succeed without a click.
                if (m_list.Items.Count > 0)
                    m_list.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stays null when the dialog is cancelled.
        /// </summary>
        public DeviceSelectionResult Result { get; private set; }

        private void DeviceSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK without a selected entry cancels the closing, so the dialog stays open.
            if (DialogResult != DialogResult.OK)
                return;
            Entry entry = m_list.SelectedItem as Entry;
            if (entry == null)
            {
                e.Cancel = true;
                return;
            }
            // A missing lookup, manager or newer device gives a null DeviceVersion; the chosen
            // device is still returned.
            IDeviceManager2 deviceManager = m_lookup != null ? m_lookup.LookFor<IDeviceManager2>() : null;
            IManagedDevice2 latest = deviceManager != null ? deviceManager.GetLatestDevice(entry.Device) : null;
            Result = new DeviceSelectionResult(entry.Device, latest != null ? latest.DeviceVersion : null);
        }

        private class Entry
        {
            public readonly XmlDevice Device;
            private readonly string m_text;

            public Entry(XmlDevice device, System.Collections.Generic.IEnumerable<string> values)
            {
                Device = device;
                // For example, device type "T" with values "3" and "A" reads "T 3 A"; with no
                // values it reads just "T".
                m_text = string.Join(" ", new[] { device.DeviceType }.Concat(values));
            }

            public override string ToString()
            {
                return m_text;
            }
        }
    }

    /// <summary>The device chosen in DeviceSelection and its version.</summary>
    public class DeviceSelectionResult
    {
        public DeviceSelectionResult(XmlDevice device, string deviceVersion)
        {
            Device = device;
            DeviceVersion = deviceVersion;
        }

        public XmlDevice Device { get; private set; }

        public string DeviceVersion { get; private set; }
    }
}
