using Telnelin.Services;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public partial class AboutDlg : Form
	{
		private const string ResourceExtension = ".Text";

		/// <summary>
		/// Culture used for every resource lookup in ApplyResources, independent of the thread's UI
		/// culture.
		/// </summary>
		private CultureInfo m_language;

		public string DtmName
		{
			get { return m_lblDtmType.Text; }
			set { m_lblDtmType.Text = value; }
		}

		public string Version
		{
			get { return m_lblVersionNr.Text; }
			set { m_lblVersionNr.Text = value; }
		}

		public string Date
		{
			get { return m_lblBuildDate.Text; }
			set { m_lblBuildDate.Text = value; }
		}

		public string Copyright
		{
			get { return m_txtCopyright.Text; }
			set { m_txtCopyright.Text = value; }
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="language">Aktuell eingestellte Sprache</param>
		public AboutDlg(CultureInfo language)
		{
			m_language = language;
			// InitializeComponent must run first: it creates and names the controls that
			// ApplyResources keys on, and its own resource pass would otherwise replace the
			// localized texts.
			InitializeComponent();

			ApplyResources();
		}

		public void AddLicenseText(string license)
		{
			if (string.IsNullOrEmpty(license))
				return;

			m_txtCopyright.Text += Environment.NewLine + Environment.NewLine;
			m_txtCopyright.Text += license;
		}

		/// <summary>
		/// sets the control texts to the curent language
		/// </summary>
		private void ApplyResources()
		{
			var resources = new ComponentResourceManager(GetType());

			// Keys are the control name plus ".Text", for example "m_lblDtmType.Text".
			m_lblDtmType.Text = resources.GetString(m_lblDtmType.Name + ResourceExtension, this.m_language);
			m_lblVersionTxt.Text = resources.GetString(m_lblVersionTxt.Name + ResourceExtension, this.m_language);
			m_lblBuildTxt.Text = resources.GetString(m_lblBuildTxt.Name + ResourceExtension, this.m_language);
			m_txtCopyright.Text = resources.GetString(m_txtCopyright.Name + ResourceExtension, this.m_language);
			m_UrlLink.Text = resources.GetString(m_UrlLink.Name + ResourceExtension, this.m_language);
			m_btnOK.Text = resources.GetString(m_btnOK.Name + ResourceExtension, this.m_language);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_picBgTopRight.Anchor = AnchorStyles.None;
			// Pins the picture to the top-right corner; for example, a client width of 400 and a
			// picture width of 120 give Left = 280.
			m_picBgTopRight.Left = ClientRectangle.Width - m_picBgTopRight.Width;
			m_picBgTopRight.Top = 0;
			m_picBgTopRight.Anchor = AnchorStyles.Right | AnchorStyles.Top;
		}

		/// <summary>
		/// ok button clicked
		/// </summary>
		private void BtnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void m_UrlLink_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				m_UrlLink.LinkVisited = true;
				// The link's own localized text is used as the target to open.
				Process.Start(m_UrlLink.Text);
			}
			catch (Exception)
			{
			}
		}
	}
}
