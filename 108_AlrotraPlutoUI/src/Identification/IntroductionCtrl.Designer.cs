using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using System;

namespace Alrotra.PlutoUI.Identification
{
	partial class IntroductionCtrl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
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
            this.urlLinkLabel.Location = new System.Drawing.Point(94, 278);
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.Size = new System.Drawing.Size(127, 18);
            this.urlLinkLabel.TabIndex = 1;
            this.urlLinkLabel.TabStop = true;
            this.urlLinkLabel.Text = "www.sensor-vendor.example";
            this.urlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // introPictureBox
            // 
            this.introPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introPictureBox.ErrorImage = null;
            this.introPictureBox.Image = global::Alrotra.PlutoUI.Properties.Resources.RS5_R;
            this.introPictureBox.InitialImage = null;
            this.introPictureBox.Location = new System.Drawing.Point(3, 3);
            this.introPictureBox.Name = "introPictureBox";
            this.introPictureBox.Size = new System.Drawing.Size(280, 250);
            this.introPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.introPictureBox.TabIndex = 2;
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
            this.introTextPanel.Location = new System.Drawing.Point(289, 3);
            this.introTextPanel.Name = "introTextPanel";
            this.introTextPanel.Size = new System.Drawing.Size(697, 295);
            this.introTextPanel.TabIndex = 3;
            // 
            // htmlViewer1
            // 
            this.htmlViewer1.AllowWebBrowserDrop = false;
            this.htmlViewer1.DefaultDocument = resources.GetString("htmlViewer1.DefaultDocument");
            this.htmlViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlViewer1.ExternalLinkage = true;
            this.htmlViewer1.HelpNamespace = "";
            this.htmlViewer1.IsWebBrowserContextMenuEnabled = false;
            this.htmlViewer1.Location = new System.Drawing.Point(0, 0);
            this.htmlViewer1.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmlViewer1.Name = "htmlViewer1";
            this.htmlViewer1.ReplaceDictionary = (System.Collections.Generic.Dictionary<string, string>)resources.GetObject("htmlViewer1.ReplaceDictionary");
            this.htmlViewer1.Size = new System.Drawing.Size(697, 295);
            this.htmlViewer1.TabIndex = 0;
            this.htmlViewer1.Url = new System.Uri("", System.UriKind.Relative);
            this.htmlViewer1.WebBrowserShortcutsEnabled = false;
            // 
            // IntroductionCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(540, 0);
            this.Controls.Add(this.introTextPanel);
            this.Controls.Add(this.urlLinkLabel);
            this.Controls.Add(this.introPictureBox);
            this.Name = "IntroductionCtrl";
            this.Size = new System.Drawing.Size(997, 368);
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.introTextPanel.ResumeLayout(false);
            this.introTextPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.LinkLabel urlLinkLabel;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.Panel introTextPanel;
        private Telnelin.Help.HtmlHelpViewer htmlViewer1;
	}
}
