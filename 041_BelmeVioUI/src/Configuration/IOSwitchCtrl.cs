using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Switching output page of the CR1xx view (Configuration > Switch). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: the CR1xx parameter layout holds no switching output parameters, so it binds none.
    /// </summary>
    public class IOSwitchCtrl : DtmAppContent
    {
        public IOSwitchCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "IOSwitchCtrl";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Switch";
            }
        }
    }
}
