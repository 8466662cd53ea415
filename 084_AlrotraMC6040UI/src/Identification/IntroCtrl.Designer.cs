namespace Alrotra.MC6040UI.Identification
{
    partial class IntroCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntroCtrl));
            this.introTextPanel = new System.Windows.Forms.Panel();
            this.htmlViewer1 = new Telnelin.Help.HtmlHelpViewer();
            this.introPictureBox = new System.Windows.Forms.PictureBox();
            this.urlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.introTextPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // introTextPanel
            // 
            resources.ApplyResources(this.introTextPanel, "introTextPanel");
            this.introTextPanel.BackColor = System.Drawing.Color.Transparent;
            this.introTextPanel.Controls.Add(this.htmlViewer1);
            this.introTextPanel.Name = "introTextPanel";
            // 
            // htmlViewer1
            // 
            this.htmlViewer1.AllowWebBrowserDrop = false;
            this.htmlViewer1.DefaultDocument = resources.GetString("htmlViewer1.DefaultDocument");
            resources.ApplyResources(this.htmlViewer1, "htmlViewer1");
            this.htmlViewer1.ExternalLinkage = true;
            this.htmlViewer1.HelpNamespace = "";
            this.htmlViewer1.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmlViewer1.Name = "htmlViewer1";
            this.htmlViewer1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // introPictureBox
            // 
            resources.ApplyResources(this.introPictureBox, "introPictureBox");
            this.introPictureBox.ErrorImage = null;
            this.introPictureBox.InitialImage = null;
            this.introPictureBox.Name = "introPictureBox";
            this.introPictureBox.TabStop = false;
            // 
            // urlLinkLabel
            // 
            resources.ApplyResources(this.urlLinkLabel, "urlLinkLabel");
            this.urlLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.TabStop = true;
            this.urlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // IntroCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.introTextPanel);
            this.Controls.Add(this.introPictureBox);
            this.Controls.Add(this.urlLinkLabel);
            this.Name = "IntroCtrl";
            this.introTextPanel.ResumeLayout(false);
            this.introTextPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel introTextPanel;
        private Telnelin.Help.HtmlHelpViewer htmlViewer1;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.LinkLabel urlLinkLabel;
    }
}
