using System;
using System.Windows.Forms;
using Telnelin.Services;

namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// The "Stacked Codes" page (091 asks for it): the stacked code symbologies of the DCR80,
    /// which is the PDF417 page (<see cref="Pdf417Ctrl"/>).
    /// </summary>
    public class OverviewStackedCodesCtrl : UserControl
    {
        private Pdf417Ctrl pdf417Ctrl;

        public OverviewStackedCodesCtrl(Lookup lookup)
        {
            this.pdf417Ctrl = new Pdf417Ctrl(lookup);
            this.pdf417Ctrl.Dock = DockStyle.Fill;
            this.AutoScroll = true;
            this.Name = "OverviewStackedCodesCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.Controls.Add(this.pdf417Ctrl);
        }
    }
}
