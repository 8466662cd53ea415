using System;
using System.Drawing;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;
using Telnelin.Help;
using System.Diagnostics;
using Telnelin.Parameter;
using System.Windows.Forms;

namespace Alrotra.MC6040UI.Identification
{
    public partial class IntroCtrl : DtmAppContent
    {
        private Lookup                          m_Lookup           = null;
        private CultureSwitcher                 m_CultureSwitcher  = null;

        public IntroCtrl(Lookup lookup)
            : base(lookup)
        {
            m_Lookup = lookup;
            InitializeComponent();
            if (m_Lookup != null)
            {
                Telnelin.Common.Data.DataStorage metaData =
                                        m_Lookup.LookFor<Telnelin.Common.Data.DataStorage>();
                if (metaData != null)
                {
                    htmlViewer1.HelpNamespace = metaData.Get<String>("Dtm.Help");
                    // Attached before ShowHelp below, so the restyling also runs for the first
                    // page that loads.
                    htmlViewer1.DocumentCompleted += HelpViewerDocumentCompleted;
                    htmlViewer1.ExternalLinkage = true;
                    string htmlFileName = HelpID.CreateQuickHtmlID("MSI-MD");
                    htmlViewer1.ShowHelp(htmlFileName);
                }
                m_CultureSwitcher = m_Lookup.LookFor<CultureSwitcher>();
            }
           
            // Runs after InitializeComponent so the language reaches the controls created there.
            if (m_CultureSwitcher != null)
                m_CultureSwitcher.ApplyLanguage(this);
            
        }

        /// <summary>
        /// HelpViewerDocumentCompleted
        /// Event handler for Navigate completed (i.e. when help content is loaded in html viewer).
        /// Handled as little hack - switches color of viewer element to the grey background panel color and 
        /// hides the navigation row. Due to fact that we have a color difference in background image and control availability
        /// only after rendering on one hand and only the navigation toolbar is not seen on the other side this cannot be done
        /// directly via Html help content.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpViewerDocumentCompleted(object sender, EventArgs e)
        {
            try
            {
                // The document body exists only once loading has completed, so the panel color is
                // applied here rather than in the constructor.
                htmlViewer1.Document.Body.Style = "background-color: " + ColorTranslator.ToHtml(Konstanten.colorBackPanel);
                // Only the element with this id is hidden. Pages without it load unchanged.
                HtmlElement htmlElementToHide = htmlViewer1.Document.GetElementById("FHNonScroll");
                if (htmlElementToHide != null)
                {
                    htmlElementToHide.Style = "display: none";
                }
            }
            catch (Exception)
            {   // just do the coloring if it works
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // OnParentChanged also fires on removal, so the action area is touched only while
            // attached to a parent panel.
            if (Parent != null && m_parentAppPanel != null)
            {
                // hide the actionarea at startup
                m_parentAppPanel.ActionArea.Hide();
            }
        }

        protected override void OnActiveStateChanged(System.EventArgs e)
        {
            base.OnActiveStateChanged(e);
        }

        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Marked visited before the launch, so the link shows as visited even when
                // starting the process fails.
                urlLinkLabel.LinkVisited = true;
                // The label's displayed text is itself the target handed to the shell.
                Process.Start(urlLinkLabel.Text);
            }
            catch (Exception )
            {   // just do if it works
            }
        }
    }
}
