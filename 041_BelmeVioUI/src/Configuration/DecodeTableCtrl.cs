using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Decode table page of the CR1xx view (Configuration > Decode). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: the CR1xx parameter layout holds no decode table parameters, so it binds none.
    /// </summary>
    public class DecodeTableCtrl : DtmAppContent
    {
        public DecodeTableCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "DecodeTableCtrl";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Decode";
            }
        }
    }
}
