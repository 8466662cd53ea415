using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Diagnosis
{
    // Pages PlutoView opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class DeviceAccessListCtrl : UserControl
    {
        public DeviceAccessListCtrl(Lookup lookup)
        {
            Name = "DeviceAccessListCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class DeviceEventSignalsCtrl : UserControl
    {
        public DeviceEventSignalsCtrl(Lookup lookup)
        {
            Name = "DeviceEventSignalsCtrl";
            Dock = DockStyle.Fill;
        }
    }
}
