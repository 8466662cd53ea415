using System;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Identification
{
    /// <summary>
    /// Reading field page of the CR1xx view (Identification > Reading Field): shows the reading curves picture.
    /// The first commit lacks this page; it is written in plain form from the view that opens it.
    /// </summary>
    public class ReadingCurvesCtrl : DtmAppContent
    {
        public ReadingCurvesCtrl(Lookup lookup)
            : base(lookup)
        {
            this.Name = "ReadingCurvesCtrl";
            PictureBox picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.Image = BelmeVioUI.Properties.Resources.readingCurves;
            this.Controls.Add(picture);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null && this.m_parentAppPanel != null)
            {
                this.m_parentAppPanel.CaptionPanel.Text = "Reading Field";
            }
        }
    }
}
