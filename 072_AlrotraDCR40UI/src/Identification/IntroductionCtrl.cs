/*
 * Builds the introduction page for the connected device. The device type name picks a product
 * picture and an introduction HTML file. The help viewer is then pointed at that file inside the
 * help folder stored in DataStorage. When the page is attached to a parent, the parent panel's
 * action area is hidden.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dtmMANAGERWrapper;
using Telnelin.Common.Data;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Identification
{
    public partial class IntroductionCtrl : DtmAppContent
    {
        public IntroductionCtrl(Lookup lookup) : base(lookup)
        {
            Lookup look = lookup;

            InitializeComponent();
            // With no lookup, the designer picture and the viewer's designer settings stay in
            // place.
            if (look != null)
            {
                string devType = look.LookFor<CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
                string htmlFileName = "Introduction.htm";
                // \s* accepts the model number with or without spaces, so "DCR50" and "DCR 50"
                // both match. A name matching none of the three patterns keeps the designer image
                // and the generic Introduction.htm.
                if (Regex.IsMatch(devType, @"DCR\s*50"))
                {
                    introPictureBox.Image = Resources.DCR50_large;
                    htmlFileName = "Introduction_DCR50.htm";
                }
                else if (Regex.IsMatch(devType, @"DCR\s*55"))
                {
                    introPictureBox.Image = Resources.DCR55_large;
                    htmlFileName = "Introduction_DCR55.htm";
                }
                else if (Regex.IsMatch(devType, @"DCR\s*40"))
                {
                    introPictureBox.Image = Resources.DCR40_large;
                    htmlFileName = "Introduction_DCR40.htm";
                }
                DataStorage s = look.LookFor<DataStorage>();
                // Without DataStorage the viewer keeps its designer settings. Otherwise the URI is
                // built from the "Dtm.Help" path and the chosen file name.
                if (null != s)
                {
                    htmlViewer1.ExternalLinkage = false;
                    string helpPath = s.Get<string>("Dtm.Help");
                    htmlViewer1.Url = Telnelin.Help.HelpTool.BuildUri(helpPath, htmlFileName);
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (null != Parent)
            {
                if (null != m_parentAppPanel)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
            }
        }

        private void urlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        #region Designer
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
        #endregion
    }
}
