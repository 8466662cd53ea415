using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Service
{
    // Pages RS6045View opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class ServiceFileOpenCtrl : DtmAppContent
    {
        public ServiceFileOpenCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "ServiceFileOpenCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class ServiceErrorListCtrl : DtmAppContent
    {
        public ServiceErrorListCtrl(Lookup lookup, object data)
            : base(lookup)
        {
            Name = "ServiceErrorListCtrl";
            Dock = DockStyle.Fill;
        }
    }
}
