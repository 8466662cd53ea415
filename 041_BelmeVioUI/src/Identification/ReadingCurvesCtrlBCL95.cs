/*
 * Shows the BCL95 reading-curve diagram in one zoomed picture box and hides the host panel's
 * action area once the page is attached. The constructor builds the controls, reads the device
 * name through the lookup, then assigns the BCL95 image.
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
    /// Page showing the BCL95 reading-curve diagram.
    /// </summary>
    public class ReadingCurvesCtrlBCL95 : Telnelin.UIControlLibrary.DtmAppContent
    {
        Lookup lookup;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed at (10, 10) with size 960 by 720 in a 980 by 740 control, the picture keeps a
        /// 10-pixel margin on every side as it stretches.
        /// </summary>
        private System.Windows.Forms.PictureBox readingCurvesImage;

        public ReadingCurvesCtrlBCL95(Lookup lookup)
            : base(lookup)
        {
            this.lookup = lookup;

            // The controls must exist before the image assignment below. DPI scaling uses a 96 DPI
            // base, so at 120 DPI sizes grow by 1.25.
            InitializeComponent();
            // lookup must be non-null here, since it is dereferenced without a check.
            string name = lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            Image img = Properties.Resources.readingCurves_BCL95;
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
            // Only an explicit Dispose call releases the container; base.Dispose always runs last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture is anchored on all sides and zoomed, so it keeps its aspect ratio while
        /// resizing. Scroll bars appear only below 400 by 300.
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
            this.readingCurvesImage.Image = Properties.Resources.readingCurves_BCL95;
            this.readingCurvesImage.Location = new System.Drawing.Point(10, 10);
            this.readingCurvesImage.Name = "readingCurvesImage";
            this.readingCurvesImage.Size = new System.Drawing.Size(960, 720);
            this.readingCurvesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.readingCurvesImage.TabIndex = 0;
            this.readingCurvesImage.TabStop = false;
            // 
            // ReadingCurvesCtrlBCL95
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.readingCurvesImage);
            this.Name = "ReadingCurvesCtrlBCL95";
            this.Size = new System.Drawing.Size(980, 740);
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
