using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.PlutoUI.Process;

namespace Alrotra.PlutoUI.Settings
{
    // Pages PlutoView opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class ChangePwdCtrl : UserControl
    {
        public ChangePwdCtrl(Lookup lookup)
        {
            Name = "ChangePwdCtrl";
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>Tool strip button of the settings tab (PlutoView sets its text and image).</summary>
    public class SettingsFactoryResetItem : Ixmerix.UIControlLibrary.LeToolStripButton
    {
        public SettingsFactoryResetItem(Lookup lookup)
        {
        }
    }
}
