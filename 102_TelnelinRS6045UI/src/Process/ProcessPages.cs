using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045.UDP;

namespace Telnelin.RS6045UI.Process
{
    // Pages RS6045View opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class EACtrl : DtmAppContent
    {
        public EACtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "EACtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class PnSignalsCtrl : DtmAppContent
    {
        public PnSignalsCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "PnSignalsCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class UdpViewerBeamsDACtrl : DtmAppContent
    {
        public UdpViewerBeamsDACtrl(Lookup lookup, UdpViewerSettingsData settings)
            : base(lookup)
        {
            Name = "UdpViewerBeamsDACtrl";
            Dock = DockStyle.Fill;
        }
    }
}
