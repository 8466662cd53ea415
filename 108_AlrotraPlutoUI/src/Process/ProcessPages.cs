using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Process
{
    // Pages PlutoView opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class FrontWindowPollution : UserControl
    {
        public FrontWindowPollution(Lookup lookup)
        {
            Name = "FrontWindowPollution";
            Dock = DockStyle.Fill;
        }
    }

    public class UdpViewerBeamsDACtrl : UserControl
    {
        public UdpViewerBeamsDACtrl(Lookup lookup, UdpViewerSettingsData settings)
        {
            Name = "UdpViewerBeamsDACtrl";
            Dock = DockStyle.Fill;
        }
    }
}
