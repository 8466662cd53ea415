/*
 * Introduction page with a picture, a link label and an HTML help viewer. Once the controls exist,
 * the constructor takes the help namespace from DataStorage under "Dtm.Help", hooks
 * DocumentCompleted and shows a help topic. Each finished document gets the panel background
 * colour and has its "FHNonScroll" element hidden. Clicking the link starts a process with the
 * label's own text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Common;
using Telnelin.Common.Data;
using Telnelin.Help;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;

namespace Alrotra.PlutoUI.Identification
{
    /// <summary/>
    public partial class IntroductionCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        private Lookup m_lookup;

        /// <summary/>
        public IntroductionCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;

            // Must run before the viewer is touched, since it creates htmlViewer1.
            InitializeComponent();

            if (m_lookup != null)
            {
                DataStorage dataStorage = m_lookup.LookFor<DataStorage>();
                if (dataStorage != null)
                {
                    htmlViewer1.HelpNamespace = dataStorage.Get<String>("Dtm.Help");
                    // Hooked before ShowHelp so that the first loaded document is also restyled.
                    htmlViewer1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.HelpViewerDocumentCompleted);
                    htmlViewer1.ExternalLinkage = true;

                    htmlViewer1.ShowHelp("QHID_ConfigureDTMs_Info.htm", "ConfigureDTMs_Info.htm");
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Hides the parent panel's action area only when the control is attached and the
            // inherited panel reference is set.
            if(Parent != null && m_parentAppPanel != null)
                m_parentAppPanel.ActionArea.Hide();
        }

        private void HelpViewerDocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Any exception while reaching into the document is caught and ignored, leaving the
            // page as loaded.
            try
            {
                htmlViewer1.Document.Body.Style = "background-color: " + ColorTranslator.ToHtml(Konstanten.colorBackPanel);
                HtmlElement fhNonScrollHtmlElem = htmlViewer1.Document.GetElementById("FHNonScroll");
                if (fhNonScrollHtmlElem != null)
                {
                    fhNonScrollHtmlElem.Style = "display: none";
                }
            }
            catch (Exception)
            {
            }
        }

        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                urlLinkLabel.LinkVisited = true;
                // The label's text is passed to Process.Start as is; a failure there is swallowed.
                System.Diagnostics.Process.Start(urlLinkLabel.Text);
            }
            catch (Exception)
            {
            }
        }
    }
}
