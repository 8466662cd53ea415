using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Settings
{
    // Pages RS6045View opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class ChangePwdCtrl : DtmAppContent
    {
        public ChangePwdCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "ChangePwdCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class ExtendedShockMonitoring : DtmAppContent
    {
        public ExtendedShockMonitoring(Lookup lookup)
            : base(lookup)
        {
            Name = "ExtendedShockMonitoring";
            Dock = DockStyle.Fill;
        }
    }
}
