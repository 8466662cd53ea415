using System;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Identification
{
    /// <summary>
    /// Device image page of the CR1xx view (Identification > Device Image): shows the device picture.
    /// The first commit lacks this page; it is written in plain form from the view that opens it.
    /// </summary>
    public class IntroductionCtrl : DtmAppContent
    {
        public IntroductionCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "IntroductionCtrl";
            PictureBox picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.Image = BelmeVioUI.Properties.Resources.CR110;
            this.Controls.Add(picture);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Device Image";
            }
        }
    }
}
