/*
 * A right-aligned toolbar button that opens an options dialog for the given editor when clicked.
 * Its tooltip comes from that dialog's resources, in the language of the lookup's culture
 * switcher. If the dialog closes with OK and an info control was supplied, that control's
 * visibility is refreshed.
 */
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.I18N;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alrotra.PlutoUI.Fields
{
    public class TSEditorOptionsItem : LeToolStripButton
    {
        #region Attribute
        private Lookup m_lookup;
        private RS6045Editor m_sFEditor;
        private SFEditorInfoCtrl m_sFEditorInfoCtrl;
        #endregion

        public TSEditorOptionsItem(Lookup lookup, RS6045Editor sFEditor, SFEditorInfoCtrl sFEditorInfo = null)
        {
            m_sFEditorInfoCtrl = sFEditorInfo;
            m_lookup = lookup;
            Alignment = ToolStripItemAlignment.Right;
            Image = Alrotra.PlutoUI.Properties.Resources.Options32;
            if (m_lookup != null)
            {
                // If there is no lookup or no culture switcher, the tooltip stays unset.
                CultureSwitcher cSwitcher = m_lookup.LookFor<CultureSwitcher>();
                if (cSwitcher != null)
                {
                    // The dialog's "$this.Text" resource is reused, so the tooltip matches the
                    // dialog's title text.
                    System.ComponentModel.ComponentResourceManager CompResources = new System.ComponentModel.ComponentResourceManager(typeof(SFEditorOptionsDlg));
                    ToolTipText = CompResources.GetString("$this.Text", cSwitcher.Language);
                }
            }
            m_sFEditor = sFEditor;
        }

        /// <summary>
        /// Verarbeitung des Mouse-Clicks. (Es wird ein SFEditorOptionsDlg geöffnet)
        /// </summary>
        /// <param name="e"> Accessor auf die EventArgs.
        /// </param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            try
            {
                // A new dialog is built on each click, so it always uses the editor passed to the
                // constructor.
                SFEditorOptionsDlg oDlg = new SFEditorOptionsDlg(m_lookup, m_sFEditor);
                DialogResult res = oDlg.ShowDialog();
                if (m_sFEditorInfoCtrl != null && res == System.Windows.Forms.DialogResult.OK)
                {
                    m_sFEditorInfoCtrl.GlobalVisibility();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
