using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Diagnosis
{
    // Pages RS6045View opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class DeviceAccessListCtrl : DtmAppContent
    {
        public DeviceAccessListCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "DeviceAccessListCtrl";
            Dock = DockStyle.Fill;
        }
    }
}
