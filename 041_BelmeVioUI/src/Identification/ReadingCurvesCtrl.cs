/*
 * Shows one reading-curve diagram in a zoomed picture box and hides the host panel's action area
 * once the page is attached. The constructor builds the controls first, then reads the device name
 * and swaps in the BCL75 diagram on a match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.Common.Data;
using Telnelin.UIControlLibrary;
using dtmMANAGERWrapper;

namespace BelmeVioUI.Identification
{
    /// <summary>
    /// General reading-curve page. The diagram switches to the BCL75 one when the device name
    /// contains "BCL75".
    /// </summary>
    public class ReadingCurvesCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        Lookup lookup;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox readingCurvesImage;

        public ReadingCurvesCtrl(Lookup lookup)
            : base(lookup)
        {
            this.lookup = lookup;

            InitializeComponent();
			// lookup must be non-null; it is dereferenced without a check.
			string name = lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
			// Starting from the general diagram means any name without a match keeps the image the
			// designer code already set.
			Image img = Properties.Resources.readingCurves;
			// Plain-text pattern, so any name containing "BCL75" matches; all other names keep the
			// general diagram.
			if (System.Text.RegularExpressions.Regex.IsMatch(name, "BCL75"))
            {
				// Matching is case-sensitive: "xBCL75y" reaches this line, but "bcl75" keeps the
				// general diagram. A null name would make Regex.IsMatch throw.
				img = Properties.Resources.readingCurves_BCL75;
            }

            readingCurvesImage.Image = img;
        }

        //restrict to have been added into AppHost before executing
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null && m_parentAppPanel != null)
            {
                m_parentAppPanel.ActionArea.Hide();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 960 by 720 picture at (10, 10) inside the 980 by 740 control leaves a 10-pixel
        /// margin on every side. Anchoring on all four sides keeps that margin while resizing.
        /// </summary>
        private void InitializeComponent()
        {
            this.readingCurvesImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).BeginInit();
            this.SuspendLayout();
            // 
            // readingCurvesImage
            // 
            this.readingCurvesImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.readingCurvesImage.Image = Properties.Resources.readingCurves;
            this.readingCurvesImage.Location = new System.Drawing.Point(10, 10);
            this.readingCurvesImage.Name = "readingCurvesImage";
            this.readingCurvesImage.Size = new System.Drawing.Size(960, 720);
            this.readingCurvesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.readingCurvesImage.TabIndex = 0;
            this.readingCurvesImage.TabStop = false;
            // 
            // ReadingCurvesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.readingCurvesImage);
            this.Name = "ReadingCurvesCtrl";
            this.Size = new System.Drawing.Size(980, 740);
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
