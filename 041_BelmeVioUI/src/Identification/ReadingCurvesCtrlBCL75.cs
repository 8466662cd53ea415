/*
 * Shows two fixed reading-curve diagrams, one per tab, and hides the host panel's action area once
 * the page is attached. The constructor only builds the controls, so no device query happens here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace BelmeVioUI.Identification
{
    /// <summary>
    /// BCL75 reading-curve page. Unlike ReadingCurvesCtrl, it shows both optics variants in tabs
    /// and does not read the device name.
    /// </summary>
    public class ReadingCurvesCtrlBCL75 : Telnelin.UIControlLibrary.DtmAppContent
    {
        Lookup lookup;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tab control fills the page. Each 972 by 714 tab page sits at (4, 22), so 4 + 972 + 4
        /// = 980 wide and 22 + 714 + 4 = 740 high, matching the control's size.
        /// </summary>
        private System.Windows.Forms.TabControl readingCurvesTabControl;
        private System.Windows.Forms.TabPage tabPageMOptics;
        private System.Windows.Forms.TabPage tabPageNOptics;
        /// <summary>
        /// Each picture fills its page inside the 3-pixel padding (3 + 966 + 3 = 972). Zoom keeps
        /// the aspect ratio, and any leftover band shows the light grey BackColor.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxMOptics;
        private System.Windows.Forms.PictureBox pictureBoxNOptics;

        public ReadingCurvesCtrlBCL75(Lookup lookup)
            : base(lookup)
        {
            this.lookup = lookup;

            InitializeComponent();
        }

        //restrict to have been added into AppHost before executing
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // The action area is not hidden while detached, or before the base has an app panel.
            if (Parent != null && m_parentAppPanel != null)
            {
                m_parentAppPanel.ActionArea.Hide();
            }
        }

        /// <summary>
        /// The component container is released only when disposing is true; base.Dispose runs in
        /// either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs and pictures are fixed here; the M-optics tab opens first.
        /// </summary>
        private void InitializeComponent()
        {
            this.readingCurvesTabControl = new System.Windows.Forms.TabControl();
            this.tabPageMOptics = new System.Windows.Forms.TabPage();
            this.tabPageNOptics = new System.Windows.Forms.TabPage();
            this.pictureBoxMOptics = new System.Windows.Forms.PictureBox();
            this.pictureBoxNOptics = new System.Windows.Forms.PictureBox();
            this.readingCurvesTabControl.SuspendLayout();
            this.tabPageMOptics.SuspendLayout();
            this.tabPageNOptics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMOptics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNOptics)).BeginInit();
            this.SuspendLayout();
            // 
            // readingCurvesTabControl
            // 
            this.readingCurvesTabControl.Controls.Add(this.tabPageMOptics);
            this.readingCurvesTabControl.Controls.Add(this.tabPageNOptics);
            this.readingCurvesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readingCurvesTabControl.Location = new System.Drawing.Point(0, 0);
            this.readingCurvesTabControl.Multiline = true;
            this.readingCurvesTabControl.Name = "readingCurvesTabControl";
            this.readingCurvesTabControl.SelectedIndex = 0;
            this.readingCurvesTabControl.Size = new System.Drawing.Size(980, 740);
            this.readingCurvesTabControl.TabIndex = 0;
            // 
            // tabPageMOptics
            // 
            this.tabPageMOptics.Controls.Add(this.pictureBoxMOptics);
            this.tabPageMOptics.Location = new System.Drawing.Point(4, 22);
            this.tabPageMOptics.Name = "tabPageMOptics";
            this.tabPageMOptics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMOptics.Size = new System.Drawing.Size(972, 714);
            this.tabPageMOptics.TabIndex = 0;
            this.tabPageMOptics.Text = "M-optics";
            this.tabPageMOptics.UseVisualStyleBackColor = true;
            // 
            // tabPageNOptics
            // 
            this.tabPageNOptics.Controls.Add(this.pictureBoxNOptics);
            this.tabPageNOptics.Location = new System.Drawing.Point(4, 22);
            this.tabPageNOptics.Name = "tabPageNOptics";
            this.tabPageNOptics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNOptics.Size = new System.Drawing.Size(972, 714);
            this.tabPageNOptics.TabIndex = 1;
            this.tabPageNOptics.Text = "N-optics";
            this.tabPageNOptics.UseVisualStyleBackColor = true;
            // 
            // pictureBoxMOptics
            // 
            this.pictureBoxMOptics.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.pictureBoxMOptics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMOptics.Image = Properties.Resources.readingCurves_BCL75;
            this.pictureBoxMOptics.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxMOptics.Name = "pictureBoxMOptics";
            this.pictureBoxMOptics.Size = new System.Drawing.Size(966, 708);
            this.pictureBoxMOptics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMOptics.TabIndex = 0;
            this.pictureBoxMOptics.TabStop = false;
            // 
            // pictureBoxNOptics
            // 
            this.pictureBoxNOptics.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.pictureBoxNOptics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxNOptics.Image = Properties.Resources.readingCurves_BCL75N;
            this.pictureBoxNOptics.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxNOptics.Name = "pictureBoxNOptics";
            this.pictureBoxNOptics.Size = new System.Drawing.Size(966, 708);
            this.pictureBoxNOptics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxNOptics.TabIndex = 0;
            this.pictureBoxNOptics.TabStop = false;
            // 
            // ReadingCurvesCtrlBCL75
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.readingCurvesTabControl);
            this.Name = "ReadingCurvesCtrlBCL75";
            this.Size = new System.Drawing.Size(980, 740);
            this.readingCurvesTabControl.ResumeLayout(false);
            this.tabPageMOptics.ResumeLayout(false);
            this.tabPageNOptics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMOptics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNOptics)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
