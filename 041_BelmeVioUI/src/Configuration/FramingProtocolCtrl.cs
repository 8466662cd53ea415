using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Framing protocol page of the CR1xx view (Configuration > Host Interface > Framing Protocol). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: the CR1xx parameter layout holds no framing parameters, so it binds none.
    /// </summary>
    public class FramingProtocolCtrl : DtmAppContent
    {
        public FramingProtocolCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "FramingProtocolCtrl";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Host Interface - Framing Protocol";
            }
        }
    }
}
