/*
 * Shows a device introduction page: a picture and an HTML help page, both chosen from the device
 * name that the lookup supplies. The constructor picks the picture and help file, then builds the
 * help URL from the framework's stored help path. Once the control has a parent, it hides the
 * hosting panel's action area. If the lookup is null, the designer's default picture and help
 * document stay in place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dtmMANAGERWrapper;
using Telnelin.Services;
using Telnelin.Common.Data;
using Telnelin.UIControlLibrary;
using Telnelin.Help;
using BelmeVioUI.Properties;
using System.Text.RegularExpressions;


namespace BelmeVioUI.Identification
{
    public class IntroductionCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        /// <summary>
        /// The lookup
        /// </summary>
        private Lookup lookup;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.Panel introHelpPanel;
        private Telnelin.Help.HtmlHelpViewer introHelpViewer;
        private System.Windows.Forms.LinkLabel urlLinkLabel;

        /// <summary>
        /// The lookup is passed to the base class and kept here, and it must already hold the
        /// device DTM. InitializeComponent runs before the device-specific changes so that they
        /// override the designer defaults.
        /// </summary>
        public IntroductionCtrl(Lookup lookup)
            : base(lookup)
        {
            this.lookup = lookup;

            InitializeComponent();

            // adapt graphic and help page according to the device name
            if (lookup != null)
            {
                string name = lookup.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
                string urhFilename = "Introduction.htm";
                // These are substring matches tried in order, and the first hit wins; a name
                // containing "BCL80" would take the BCL8 branch. A name matching none keeps the
                // designer image and "Introduction.htm".
                if (Regex.IsMatch(name, "BCL8"))
                {
                    introPictureBox.Image = Properties.Resources.BCL8_large;
                    urhFilename = "Introduction_BCL8.htm";
                }
                else if (Regex.IsMatch(name, "BCL75"))
                {
                    introPictureBox.Image = Properties.Resources.BCL75_large;
                    urhFilename = "Introduction_BCL75.htm";
                }
                else if (Regex.IsMatch(name, "BCL95"))
                {
                    introPictureBox.Image = Properties.Resources.BCL95_large;
                    urhFilename = "Introduction_BCL95.htm";
                }
                else if (Regex.IsMatch(name, "BCL92"))
                {
                    introPictureBox.Image = Properties.Resources.BCL92_large;
                    urhFilename = "Introduction_BCL92.htm";
                }

                // configure help tool
                // 1. get the help file path from persistent data storage of framework
                // 1.1           get the persistent data storage of framework
                DataStorage dataStorage = lookup.LookFor<DataStorage>();

                // Without stored framework data no URL is set, so the viewer keeps its designer
                // DefaultDocument.
                if (dataStorage != null)
                {

                    // make the link go internal
                    introHelpViewer.ExternalLinkage = false;

                    // 1.2          get the help file path
                    string dtmRef = dataStorage.Get<string>("Dtm.Help");
                    // 2. set help file url
                    introHelpViewer.Url = HelpTool.BuildUri(dtmRef, urhFilename);
                }
            }
        }

        //restrict to have been added into AppHost before executing
        protected override void OnParentChanged(EventArgs evArgs)
        {
            base.OnParentChanged(evArgs);

            // Both checks are needed, because the panel reference may still be null when the
            // parent is first assigned or when it is removed.
            if (Parent != null && m_parentAppPanel != null)
            {
                m_parentAppPanel.ActionArea.Hide();
            }
        }

        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs evArgs)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every child is configured. The minimum auto-scroll size
        /// equals the 700x500 control size, so scrollbars appear once the control is shown smaller
        /// than that.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroductionCtrl));
            this.introPictureBox = new System.Windows.Forms.PictureBox();
            this.introHelpPanel = new System.Windows.Forms.Panel();
            this.introHelpViewer = new Telnelin.Help.HtmlHelpViewer();
            this.urlLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).BeginInit();
            this.introHelpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // introPictureBox
            // 
            this.introPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introPictureBox.ErrorImage = null;
            this.introPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("introPictureBox.Image")));
            this.introPictureBox.Location = new System.Drawing.Point(3, 3);
            this.introPictureBox.Name = "introPictureBox";
            this.introPictureBox.Size = new System.Drawing.Size(354, 324);
            this.introPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.introPictureBox.TabIndex = 0;
            this.introPictureBox.TabStop = false;
            // 
            // introHelpPanel
            // 
            this.introHelpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.introHelpPanel.BackColor = System.Drawing.Color.Transparent;
            this.introHelpPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introHelpPanel.Controls.Add(this.introHelpViewer);
            this.introHelpPanel.Location = new System.Drawing.Point(360, 100);
            this.introHelpPanel.Name = "introHelpPanel";
            this.introHelpPanel.Size = new System.Drawing.Size(337, 397);
            this.introHelpPanel.TabIndex = 1;
            // 
            // introHelpViewer
            // 
            this.introHelpViewer.AllowWebBrowserDrop = false;
            this.introHelpViewer.DefaultDocument = resources.GetString("introHelpViewer.DefaultDocument");
            this.introHelpViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.introHelpViewer.ExternalLinkage = false;
            this.introHelpViewer.HelpNamespace = "";
            this.introHelpViewer.Location = new System.Drawing.Point(0, 0);
            this.introHelpViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.introHelpViewer.Name = "introHelpViewer";
            this.introHelpViewer.ScrollBarsEnabled = false;
            this.introHelpViewer.Size = new System.Drawing.Size(337, 397);
            this.introHelpViewer.TabIndex = 0;
            // 
            // urlLinkLabel
            // 
            this.urlLinkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(204, 0, 51);
            this.urlLinkLabel.AutoSize = true;
            this.urlLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.urlLinkLabel.LinkColor = System.Drawing.Color.FromArgb(204, 0, 51);
            this.urlLinkLabel.Location = new System.Drawing.Point(95, 334);
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.Size = new System.Drawing.Size(170, 18);
            this.urlLinkLabel.TabIndex = 2;
            this.urlLinkLabel.TabStop = true;
            this.urlLinkLabel.Text = "http://www.vendor.example";
            this.urlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // IntroductionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(700, 500);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.urlLinkLabel);
            this.Controls.Add(this.introHelpPanel);
            this.Controls.Add(this.introPictureBox);
            this.Name = "IntroductionCtrl";
            this.Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.introHelpPanel.ResumeLayout(false);
            this.introHelpPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
