/*
 * Shows an introduction page made of a product picture, an HTML help page and a link label. The
 * constructor resolves the help viewer, the identity service and the data storage from the lookup
 * and wires the help document event. It then calls UpdateProductInfo, which copies the replacement
 * dictionary, loads the help topic and picks the picture; the same refresh runs again on every
 * parent change. Loaded help pages are restyled to the panel background color.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.Common.Data;
using Telnelin.Help;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045UI.Properties;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045UI.Identification
{
    using Process = System.Diagnostics.Process;
    public partial class IntroductionCtrl : DtmAppContent
    {
        private Lookup m_lookup;
        private IDeviceIdentityService<IdentParamsRsl400> m_deviceIdentityService;
        /// <summary>
        /// Shared help viewer from the lookup. Only its ReplaceDictionary is used, and it is copied
        /// into htmlViewer1 before each help load.
        /// </summary>
        private HtmlHelpViewer _htmlHelpViewer;
	
        public IntroductionCtrl(Lookup lookup) : base(lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            if (null != m_lookup)
            {
                _htmlHelpViewer = m_lookup.LookFor<HtmlHelpViewer>();
                m_deviceIdentityService = lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                DataStorage dataStorage = m_lookup.LookFor<DataStorage>();
                // Without a DataStorage, the help namespace keeps the designer's empty value and
                // the document event is never wired, so loaded pages are not restyled.
                if (dataStorage != null)
                {
                    htmlViewer1.HelpNamespace = dataStorage.Get<string>("Dtm.Help");
                    htmlViewer1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(HelpViewerDocumentCompleted);
                    htmlViewer1.ExternalLinkage = true;
                }
            }
            UpdateProductInfo();
        }

        #region Overrides

        private void UpdateHelpContent()
        {   
            htmlViewer1.ShowHelp("QHID_ConfigureDTMs_Info.htm", "ConfigureDTMs_Info.htm");
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // m_parentAppPanel comes from the base class. The action area is hidden only when both
            // a parent and that panel exist, but the product info refresh below runs in every
            // case, including on removal.
            if (Parent != null && m_parentAppPanel != null)
            {
                m_parentAppPanel.ActionArea.Hide();
            }
            UpdateProductInfo();
        }

        /// <summary>
        /// This public method updates the UI.
        /// </summary>
        public void UpdateProductInfo()
        {
            UpdateHelpDictionary();
            UpdateHelpContent();
            UpdateIntroImage();
        }
        #endregion

        private void UpdateHelpDictionary()
        {
            if (_htmlHelpViewer != null)
            {
                htmlViewer1.ReplaceDictionary = _htmlHelpViewer.ReplaceDictionary;
            }
        }

        /// <summary>
        /// This method updates the body color.
        /// </summary>
        private void HelpViewerDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // ColorTranslator.ToHtml turns the panel color into an HTML color string; an
                // unnamed color of red 204, green 0, blue 51 becomes #CC0033. Any exception here,
                // for example when the document has no body, is caught and ignored.
                htmlViewer1.Document.Body.Style = "background-color: " + ColorTranslator.ToHtml(Konstanten.colorBackPanel);
                // The element with id FHNonScroll is hidden only if the loaded page contains it.
                HtmlElement elem = htmlViewer1.Document.GetElementById("FHNonScroll");
                if (elem != null)
                    elem.Style = "display: none";
            }
            catch (Exception)
            {
                //nothing to to
            }
        }

        /// <summary>
        /// With no identity service the RSL400_R image is shown. Otherwise a DevType equal to
        /// "311S" selects RSL300_R, and any other value selects RSL400_R.
        /// </summary>
        private void UpdateIntroImage()
        {
            if (m_deviceIdentityService == null)
            {
                introPictureBox.Image = Resources.RSL400_R;
                return;
            }
            if (m_deviceIdentityService.DeviceIdentData.IdentParams.DevType.Equals("311S"))
            {
                introPictureBox.Image = Resources.RSL300_R;
            }
            else
            {
                introPictureBox.Image = Resources.RSL400_R;
            }
        }

        /// <summary>
        /// Marks the link visited and hands its text to Process.Start, which opens it with the
        /// system's default handler. Any failure is caught and ignored, so the click then does
        /// nothing visible.
        /// </summary>
        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Change the color of the link text by setting LinkVisited to true.
                urlLinkLabel.LinkVisited = true;
                //Call the Process.Start method to open the default browser with a URL:
                Process.Start(urlLinkLabel.Text);
            }
            catch (Exception)
            {
                //nothing to to
            }
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.urlLinkLabel.LinkColor = System.Drawing.Color.FromArgb(204, 0, 51);
            this.urlLinkLabel.Location = new System.Drawing.Point(94, 278);
            this.urlLinkLabel.Name = "urlLinkLabel";
            this.urlLinkLabel.Size = new System.Drawing.Size(127, 18);
            this.urlLinkLabel.TabIndex = 1;
            this.urlLinkLabel.TabStop = true;
            this.urlLinkLabel.Text = "www.vendor.example";
            this.urlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlLinkLabel_LinkClicked);
            // 
            // introPictureBox
            // 
            this.introPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.introPictureBox.ErrorImage = null;
            this.introPictureBox.Image = null;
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
            this.introTextPanel.Location = new System.Drawing.Point(289, 60);
            this.introTextPanel.Name = "introTextPanel";
            this.introTextPanel.Size = new System.Drawing.Size(350, 295);
            this.introTextPanel.TabIndex = 3;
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
            this.htmlViewer1.Size = new System.Drawing.Size(350, 295);
            this.htmlViewer1.TabIndex = 0;
            this.htmlViewer1.Url = new System.Uri("", System.UriKind.Relative);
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
            this.Size = new System.Drawing.Size(650, 368);
            ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
            this.introTextPanel.ResumeLayout(false);
            this.introTextPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel urlLinkLabel;
        private System.Windows.Forms.PictureBox introPictureBox;
        private System.Windows.Forms.Panel introTextPanel;
        private Telnelin.Help.HtmlHelpViewer htmlViewer1;
    }
}
