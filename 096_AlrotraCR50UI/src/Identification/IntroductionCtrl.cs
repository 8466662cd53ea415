/*
 * Shows an introduction page with a device picture and an embedded HTML help viewer, both matched
 * to the connected device. The constructor reads the device type name through the lookup service.
 * If that name contains "CR55", it swaps in the CR55 picture and help page, then points the viewer
 * at that page inside the "Dtm.Help" location held in data storage. Once placed in a parent, the
 * page hides the parent panel's action area.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telnelin.FDT.DTMCommon;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;

namespace Alrotra.CR50UI.Identification
{
    public class IntroductionCtrl : DtmAppContent
    {
        private Telnelin.Services.Lookup m_lookup;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel urlLinkLabel;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.Panel introTextPanel;
        private Telnelin.Help.HtmlHelpViewer htmlViewer1;

        public IntroductionCtrl(Telnelin.Services.Lookup lookup)
            : base (lookup)
        {
            this.m_lookup = lookup;

            // Designer setup must run first, because the code below overwrites the picture and
            // viewer URL that it assigns.
            InitializeComponent();

            // With a null lookup the designer defaults stay, meaning the resource picture and the
            // viewer's default document.
            if (m_lookup != null)
            {
                string deviceId = m_lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
                string localResourceFile = "Introduction.htm";
                // IsMatch finds the pattern anywhere in the name, so "CR55-X" takes this branch
                // while "CR50" keeps Introduction.htm.
                if (System.Text.RegularExpressions.Regex.IsMatch(deviceId, "CR55"))
                {
                    this.introPictureBox.Image = Alrotra.CR50UI.Properties.Resources.CR55_large;
                    localResourceFile = "Introduction_CR55.htm";
                }

                Telnelin.Common.Data.DataStorage storage = m_lookup.LookFor<Telnelin.Common.Data.DataStorage>();
                if (storage != null)
                {
                    // External linkage is turned off only when the URL comes from storage;
                    // otherwise the designer value of true remains.
                    htmlViewer1.ExternalLinkage = false;
                    string helpResource = storage.Get<string>(@"Dtm.Help");
                    htmlViewer1.Url = Telnelin.Help.HelpTool.BuildUri(helpResource, localResourceFile);
                }
            }

        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Parent is null when the control is removed, and the parent panel may not be set yet.
            if ((this.Parent != null) && (this.m_parentAppPanel != null))
            {
                this.m_parentAppPanel.ActionArea.Hide();
            }
        }

        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroductionCtrl));
            this.urlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.introPictureBox = new System.Windows.Forms.PictureBox();
            this.introTextPanel = new System.Windows.Forms.Panel();
            this.htmlViewer1 = new Telnelin.Help.HtmlHelpViewer();
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).BeginInit();
            this.introTextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // urlLinkLabel
            // 
            this.urlLinkLabel.AutoSize = true;
            this.urlLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.urlLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.urlLinkLabel.Location = new System.Drawing.Point(100, 334);
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.Size = new System.Drawing.Size(127, 18);
            this.urlLinkLabel.TabIndex = 2;
            this.urlLinkLabel.TabStop = true;
            this.urlLinkLabel.Text = "www.devicemaker.example";
            this.urlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // introPictureBox
            // 
            this.introPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introPictureBox.ErrorImage = null;
            this.introPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("introPictureBox.Image")));
            this.introPictureBox.InitialImage = null;
            this.introPictureBox.Location = new System.Drawing.Point(3, 3);
            this.introPictureBox.Name = "introPictureBox";
            this.introPictureBox.Size = new System.Drawing.Size(354, 324);
            this.introPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.introPictureBox.TabIndex = 3;
            this.introPictureBox.TabStop = false;
            // 
            // introTextPanel
            // 
            this.introTextPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.introTextPanel.BackColor = System.Drawing.Color.Transparent;
            this.introTextPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introTextPanel.Controls.Add(this.htmlViewer1);
            this.introTextPanel.Location = new System.Drawing.Point(360, 100);
            this.introTextPanel.Name = "introTextPanel";
            this.introTextPanel.Size = new System.Drawing.Size(326, 252);
            this.introTextPanel.TabIndex = 4;
            // 
            // htmlViewer1
            // 
            this.htmlViewer1.AllowWebBrowserDrop = false;
            this.htmlViewer1.DefaultDocument = resources.GetString("htmlViewer1.DefaultDocument");
            this.htmlViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlViewer1.ExternalLinkage = true;
            this.htmlViewer1.HelpNamespace = "";
            this.htmlViewer1.Location = new System.Drawing.Point(0, 0);
            this.htmlViewer1.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmlViewer1.Name = "htmlViewer1";
            this.htmlViewer1.Size = new System.Drawing.Size(326, 252);
            this.htmlViewer1.TabIndex = 0;
            this.htmlViewer1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // IntroductionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(550, 0);
            this.Controls.Add(this.introTextPanel);
            this.Controls.Add(this.introPictureBox);
            this.Controls.Add(this.urlLinkLabel);
            this.Name = "IntroductionCtrl";
            this.Size = new System.Drawing.Size(675, 368);
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.introTextPanel.ResumeLayout(false);
            this.introTextPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
