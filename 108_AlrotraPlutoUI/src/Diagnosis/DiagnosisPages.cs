using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.PlutoUI.Service;

namespace Alrotra.PlutoUI.Diagnosis
{
    // Pages the views open by type (ControlTag), made like the classes beside them.

    /// <summary>
    /// The access list of the connected device (Diagnosis tab): ServiceAccessListCtrl without data
    /// asks the device for its access log and hour counter.
    /// </summary>
    public class DeviceAccessListCtrl : ServiceAccessListCtrl
    {
        public DeviceAccessListCtrl(Lookup lookup)
            : base(lookup, null)
        {
            Name = "DeviceAccessListCtrl";
        }
    }

    /// <summary>
    /// The event log as its signals (Diagnosis tab, "Event log signals"): the event list, whose
    /// columns are the signals of each state image, and a tool strip button that opens
    /// DeviceEventSignalsFilter to choose the signals (columns) shown.
    /// </summary>
    public class DeviceEventSignalsCtrl : DeviceEventListCtrl
    {
        private readonly LeToolStripButton m_filterButton = new LeToolStripButton();
        private readonly LeToolStrip m_toolStrip;

        public DeviceEventSignalsCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "DeviceEventSignalsCtrl";
            m_toolStrip = lookup != null ? lookup.LookFor<LeToolStrip>() : null;
            m_filterButton.Name = "EventLogSignalsFilter";
            m_filterButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            m_filterButton.Alignment = ToolStripItemAlignment.Left;
            m_filterButton.Text = Properties.Resources.ResourceManager.GetString("EventLogSignalsFilter", m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
            m_filterButton.Click += FilterSignals_Click;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && m_toolStrip != null)
            {
                m_toolStrip.Items.Add(m_filterButton);
            }
        }

        private void FilterSignals_Click(object sender, EventArgs e)
        {
            // The first column holds the tree (trigger blocks and their state images), the others
            // one signal each.
            var columns = new List<Aga.Controls.Tree.TreeColumn>(EventListTreeView.Columns);
            columns.RemoveAt(0);
            var signals = columns.ConvertAll(column => new EventSignal(column.Header, column.IsVisible));
            using (var filter = new DeviceEventSignalsFilter(ref signals, m_cultureSwitcher))
            {
                if (filter.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].IsVisible = signals[i].Visible;
            }
        }
    }
}
