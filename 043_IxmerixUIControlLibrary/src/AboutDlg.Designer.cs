using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	partial class AboutDlg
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
			m_picBgTopRight = new System.Windows.Forms.PictureBox();
			m_pnlBottom = new Panel();
			m_btnOK = new Button();
			m_layout = new TableLayoutPanel();
			m_lblBuildDate = new AboutLabel();
			m_lblVersionNr = new AboutLabel();
			m_txtCopyright = new RichTextBox();
			m_lblBuildTxt = new AboutLabel();
			m_lblVersionTxt = new AboutLabel();
			m_lblDtmType = new AboutLabel();
			m_UrlLink = new LinkLabel();
			m_panelTopLine = new Panel();
			((System.ComponentModel.ISupportInitialize)(m_picBgTopRight)).BeginInit();
			m_pnlBottom.SuspendLayout();
			m_layout.SuspendLayout();
			SuspendLayout();
			// 
			// m_picBgTopRight
			// 
			resources.ApplyResources(m_picBgTopRight, "m_picBgTopRight");
			m_picBgTopRight.BackColor = System.Drawing.Color.Transparent;
			m_picBgTopRight.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.BgTopRight;
			m_picBgTopRight.Name = "m_picBgTopRight";
			m_picBgTopRight.TabStop = false;
			// 
			// m_pnlBottom
			// 
			m_pnlBottom.BackColor = System.Drawing.Color.White;
			m_pnlBottom.Controls.Add(m_btnOK);
			resources.ApplyResources(m_pnlBottom, "m_pnlBottom");
			m_pnlBottom.Name = "m_pnlBottom";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(m_btnOK, "m_btnOK");
			m_btnOK.Name = "m_btnOK";
			m_btnOK.UseVisualStyleBackColor = true;
			m_btnOK.Click += new EventHandler(BtnOK_Click);
			// 
			// m_layout
			// 
			resources.ApplyResources(m_layout, "m_layout");
			m_layout.BackColor = System.Drawing.Color.Transparent;
			m_layout.Controls.Add(m_lblBuildDate, 1, 2);
			m_layout.Controls.Add(m_lblVersionNr, 1, 1);
			m_layout.Controls.Add(m_txtCopyright, 0, 3);
			m_layout.Controls.Add(m_lblBuildTxt, 0, 2);
			m_layout.Controls.Add(m_lblVersionTxt, 0, 1);
			m_layout.Controls.Add(m_lblDtmType, 0, 0);
			m_layout.Controls.Add(m_UrlLink, 0, 4);
			m_layout.Name = "m_layout";
			// 
			// m_lblBuildDate
			// 
			resources.ApplyResources(m_lblBuildDate, "m_lblBuildDate");
			m_lblBuildDate.BackColor = System.Drawing.Color.Transparent;
			m_lblBuildDate.ForeColor = System.Drawing.SystemColors.ControlText;
			m_lblBuildDate.Name = "m_lblBuildDate";
			// 
			// m_lblVersionNr
			// 
			resources.ApplyResources(m_lblVersionNr, "m_lblVersionNr");
			m_lblVersionNr.BackColor = System.Drawing.Color.Transparent;
			m_lblVersionNr.ForeColor = System.Drawing.SystemColors.ControlText;
			m_lblVersionNr.Name = "m_lblVersionNr";
			// 
			// m_txtCopyright
			// 
			m_txtCopyright.BackColor = System.Drawing.Color.White;
			m_txtCopyright.BorderStyle = BorderStyle.None;
			m_layout.SetColumnSpan(m_txtCopyright, 2);
			resources.ApplyResources(m_txtCopyright, "m_txtCopyright");
			m_txtCopyright.ForeColor = System.Drawing.SystemColors.ControlText;
			m_txtCopyright.Name = "m_txtCopyright";
			// 
			// m_lblBuildTxt
			// 
			resources.ApplyResources(m_lblBuildTxt, "m_lblBuildTxt");
			m_lblBuildTxt.BackColor = System.Drawing.Color.Transparent;
			m_lblBuildTxt.ForeColor = System.Drawing.SystemColors.ControlText;
			m_lblBuildTxt.Name = "m_lblBuildTxt";
			// 
			// m_lblVersionTxt
			// 
			resources.ApplyResources(m_lblVersionTxt, "m_lblVersionTxt");
			m_lblVersionTxt.BackColor = System.Drawing.Color.Transparent;
			m_lblVersionTxt.ForeColor = System.Drawing.SystemColors.ControlText;
			m_lblVersionTxt.Name = "m_lblVersionTxt";
			// 
			// m_lblDtmType
			// 
			resources.ApplyResources(m_lblDtmType, "m_lblDtmType");
			m_lblDtmType.BackColor = System.Drawing.Color.Transparent;
			m_layout.SetColumnSpan(m_lblDtmType, 2);
			m_lblDtmType.ForeColor = System.Drawing.SystemColors.ControlText;
			m_lblDtmType.Name = "m_lblDtmType";
			// 
			// m_UrlLink
			// 
			resources.ApplyResources(m_UrlLink, "m_UrlLink");
			m_UrlLink.BackColor = System.Drawing.Color.Transparent;
			m_layout.SetColumnSpan(m_UrlLink, 2);
			m_UrlLink.LinkColor = System.Drawing.Color.FromArgb(204, 0, 51);
			m_UrlLink.Name = "m_UrlLink";
			m_UrlLink.TabStop = true;
			m_UrlLink.LinkClicked += new LinkLabelLinkClickedEventHandler(m_UrlLink_Click);
			// 
			// m_panelTopLine
			// 
			resources.ApplyResources(m_panelTopLine, "m_panelTopLine");
			m_panelTopLine.BackColor = System.Drawing.Color.Black;
			m_panelTopLine.Name = "m_panelTopLine";
			// 
			// AboutDlg
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(m_panelTopLine);
			Controls.Add(m_layout);
			Controls.Add(m_pnlBottom);
			Controls.Add(m_picBgTopRight);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AboutDlg";
			ShowIcon = false;
			ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(m_picBgTopRight)).EndInit();
			m_pnlBottom.ResumeLayout(false);
			m_pnlBottom.PerformLayout();
			m_layout.ResumeLayout(false);
			m_layout.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private PictureBox m_picBgTopRight;
		private Panel m_pnlBottom;
		private Button m_btnOK;
		private TableLayoutPanel m_layout;
		private LinkLabel m_UrlLink;
		private AboutLabel m_lblDtmType;
		private AboutLabel m_lblVersionTxt;
		private AboutLabel m_lblBuildTxt;
		private RichTextBox m_txtCopyright;
		private AboutLabel m_lblVersionNr;
		private AboutLabel m_lblBuildDate;
		private System.Windows.Forms.Panel m_panelTopLine;
	}
}
