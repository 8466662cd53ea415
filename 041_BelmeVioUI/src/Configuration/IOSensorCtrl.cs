using System;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Sensor input page of the CR1xx view (Configuration > Sensor). The first commit lacks this page; it is written in plain form
    /// from the view that opens it: the CR1xx parameter layout holds no sensor parameters, so it binds none.
    /// </summary>
    public class IOSensorCtrl : DtmAppContent
    {
        public IOSensorCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "IOSensorCtrl";
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Sensor";
            }
        }
    }
}
