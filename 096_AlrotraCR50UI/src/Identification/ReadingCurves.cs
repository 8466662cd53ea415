/*
 * Shows a reading-curves picture sized to fit the page, using the CR55 version when the device
 * type name contains "CR55". When attached to a parent, it hides the parent panel's action area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.FDT.DTMCommon;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;

namespace Alrotra.CR50UI.Identification
{
    public class ReadingCurves : DtmAppContent
    {
        private Telnelin.Services.Lookup m_lookup;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox readingCurvesImage;

        public ReadingCurves(Telnelin.Services.Lookup lookup)
            : base(lookup)
        {
            this.m_lookup = lookup;

            // InitializeImage needs the picture box created here and replaces its default image.
            InitializeComponent();

            // The lookup must be non-null, since InitializeImage dereferences it without a check.
            InitializeImage();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if ((this.Parent != null) && (this.m_parentAppPanel != null))
            {
                this.m_parentAppPanel.ActionArea.Hide();
            }
        }

        private void InitializeImage()
        {
            string deviceId = m_lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
            // Substring match: any device name containing CR55 gets the CR55 curves, and all
            // others keep the designer image.
            if (System.Text.RegularExpressions.Regex.IsMatch(deviceId, "CR55"))
            {
                this.readingCurvesImage.Image = Alrotra.CR50UI.Properties.Resources.readingCurves_CR55;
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
        /// Zoom mode with a minimum of 384x288 and a maximum of 960x720 keeps the picture's shape
        /// while the anchors stretch it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingCurves));
            this.readingCurvesImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).BeginInit();
            this.SuspendLayout();
            // 
            // readingCurvesImage
            // 
            this.readingCurvesImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.readingCurvesImage.Image = Alrotra.CR50UI.Properties.Resources.readingCurves;
            this.readingCurvesImage.InitialImage = ((System.Drawing.Image)(resources.GetObject("readingCurvesImage.InitialImage")));
            this.readingCurvesImage.Location = new System.Drawing.Point(10, 10);
            this.readingCurvesImage.MaximumSize = new System.Drawing.Size(960, 720);
            this.readingCurvesImage.MinimumSize = new System.Drawing.Size(384, 288);
            this.readingCurvesImage.Name = "readingCurvesImage";
            this.readingCurvesImage.Size = new System.Drawing.Size(960, 720);
            this.readingCurvesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.readingCurvesImage.TabIndex = 0;
            this.readingCurvesImage.TabStop = false;
            // 
            // ReadingCurves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.readingCurvesImage);
            this.Name = "ReadingCurves";
            this.Size = new System.Drawing.Size(980, 740);
            ((System.ComponentModel.ISupportInitialize)(this.readingCurvesImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
