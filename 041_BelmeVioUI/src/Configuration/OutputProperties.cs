using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Output properties page of the CR1xx view (Configuration > Output > Properties). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: the CR1xx parameter layout holds no output parameters, so it binds none.
    /// </summary>
    public class OutputProperties : DtmAppContent
    {
        public OutputProperties(Lookup lookup)
            : base(lookup)
        {
            this.Name = "OutputProperties";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Output - Properties";
            }
        }
    }
}
