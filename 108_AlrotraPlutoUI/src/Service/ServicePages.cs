using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Service
{
    // Pages PlutoView opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class ServiceFileOpenCtrl : UserControl
    {
        public ServiceFileOpenCtrl(Lookup lookup)
        {
            Name = "ServiceFileOpenCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class ServiceErrorListCtrl : UserControl
    {
        public ServiceErrorListCtrl(Lookup lookup, object data)
        {
            Name = "ServiceErrorListCtrl";
            Dock = DockStyle.Fill;
        }
    }
}
