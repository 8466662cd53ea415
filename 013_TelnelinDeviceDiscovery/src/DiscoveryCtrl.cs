using System.Windows.Forms;

namespace Telnelin.DeviceDiscovery
{
    /// <summary>
    /// The result part of the scan control: the start/cancel button, the progress of a running
    /// search and the list of the devices found (one row per device, the DeviceItem in the Tag).
    /// </summary>
    public class DiscoveryCtrl : UserControl
    {
        public DiscoveryCtrl()
        {
            LvDevices = new ListView
            {
                Name = "m_lvDevices",
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false
            };
            LvDevices.Columns.Add("Name", 140);
            LvDevices.Columns.Add("Address", 120);
            LvDevices.Columns.Add("Family", 90);
            LvDevices.Columns.Add("Type", 90);
            LvDevices.Columns.Add("Description", 160);

            BtnSearch = new Button { Name = "m_btnSearch", Dock = DockStyle.Right, Width = 100 };
            LblProgress = new Label { Name = "m_lblProgress", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            PbProgress = new ProgressBar { Name = "m_pbProgress", Dock = DockStyle.Bottom, Height = 8 };

            Panel bar = new Panel { Dock = DockStyle.Top, Height = 30 };
            bar.Controls.Add(LblProgress);
            bar.Controls.Add(BtnSearch);

            Controls.Add(LvDevices);
            Controls.Add(PbProgress);
            Controls.Add(bar);
        }

        public ListView LvDevices { get; private set; }

        public Button BtnSearch { get; private set; }

        public Label LblProgress { get; private set; }

        public ProgressBar PbProgress { get; private set; }
    }
}
