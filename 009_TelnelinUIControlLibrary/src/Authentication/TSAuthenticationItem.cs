/*
 * A tool strip button that, when clicked, shows whatever dialog has been assigned to
 * ChangeUserLevelDlg, with the owning tool strip as the dialog's owner when there is one.
 */
using System;
using Telnelin.Services;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Telnelin.UIControlLibrary.Authentication
{
    public class TSAuthenticationItem : LeToolStripButton
    {
        private Lookup m_lookup;

        public ChangeUserLevelDlgBase ChangeUserLevelDlg
        {
            get;
            set;
        }

        public TSAuthenticationItem(Lookup lookup)
        {
            m_lookup = lookup;
            Click += AuthenticationItem_Click;
        }

        private void AuthenticationItem_Click(object sender, EventArgs e)
        {
            // Any exception thrown while showing the dialog is caught and dropped inside this
            // handler.
            try
            {
                // With no dialog assigned, a click does nothing.
                if (ChangeUserLevelDlg != null)
                {
                    // GetCurrentParent returns null when the item is not currently placed on a
                    // tool strip, so the dialog is then shown without an owner.
                    ToolStrip ts = GetCurrentParent();
                    if (ts != null)
                    {
                        ChangeUserLevelDlg.ShowDialog(ts);
                    }
                    else
                    {
                        ChangeUserLevelDlg.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
