using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Diagnosis
{
    /// <summary>
    /// Terminal page of the CR1xx view (Diagnosis > Terminal). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: it shows its caption only.
    /// </summary>
    public class TerminalCtrl : DtmAppContent
    {
        public TerminalCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "TerminalCtrl";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Terminal";
            }
        }
    }
}
