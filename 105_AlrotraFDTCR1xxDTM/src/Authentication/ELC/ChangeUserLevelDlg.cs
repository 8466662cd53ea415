// The user-level dialog of Ixmerix.ELC.AuthenticationService that 082's CR1xxView puts behind its
// authentication tool strip button (new ChangeUserLevelDlg(lookup)). Built on
// 009's ChangeUserLevelDlgBase, as 045's dialog is: it offers the levels up to the one the frame's
// log-in granted; the service decides.
using System;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.AuthenticationService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Authentication;
using Telnelin.UIControlLibrary.Properties;

namespace Ixmerix.ELC.AuthenticationService
{
    /// <summary>
    /// Lists the levels up to the level the service granted, preselects the current level, and
    /// hands the chosen level and the typed password to UserLevelChangeRequest; the result either
    /// closes the dialog or shows an error.
    /// </summary>
    public class ChangeUserLevelDlg : ChangeUserLevelDlgBase
    {
        protected ELCAuthenticationService m_authService;

        public ChangeUserLevelDlg(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
                m_authService = m_lookup.LookFor<ELCAuthenticationService>();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_authService == null) return;
            // This runs after base.OnLoad, so its selection overrides any selection made there:
            // the current level if it is listed, otherwise the first item.
            var current = m_cmbUserLevel.Items.Cast<ComboBoxItem<eUserLevel>>().FirstOrDefault(i => i.Content == m_authService.UserLevel);
            if (current != null) m_cmbUserLevel.SelectedItem = current;
            else if (m_cmbUserLevel.Items.Count > 0) m_cmbUserLevel.SelectedIndex = 0;
        }

        protected override void FillCmbUserLevel()
        {
            m_cmbUserLevel.Items.Clear();
            // Without the service the list stays empty, and Accept then does nothing.
            if (m_authService == null) return;
            foreach (eUserLevel level in Enum.GetValues(typeof(eUserLevel)).Cast<eUserLevel>().Distinct())
            {
                // Every level up to the granted one is offered, the lowest included.
                if (level > m_authService.GrantedLevel) continue;
                var desc = Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(level.ToString(), m_cultureSwitcher.Language) ?? level.ToString();
                m_cmbUserLevel.Items.Add(new ComboBoxItem<eUserLevel>(level, desc));
            }
        }

        protected override void UserLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of selection sets the condition to eAuthCondition.NoPwd, whichever
            // level is picked.
            SetAuthenticateCondition(eAuthCondition.NoPwd);
        }

        protected override void Accept_Click(object sender, EventArgs e)
        {
            var item = m_cmbUserLevel.SelectedItem as ComboBoxItem<eUserLevel>;
            if (item == null || m_authService == null) return;
            // The outcome comes back through UpdateResult.
            m_authService.UserLevelChangeRequest(item.Content, m_mtxtPwd.Text, m_lookup, UpdateResult);
        }

        protected virtual void UpdateResult(eULChangeResult result)
        {
            // The result may arrive on another thread; Invoke runs this method again on the UI
            // thread and waits for it.
            if (InvokeRequired)
            {
                Invoke(new Action<eULChangeResult>(UpdateResult), result);
                return;
            }
            // Finished closes the dialog; any other result is put into the error text, and when
            // the resource is missing the "{0}" fallback shows only the result's name.
            if (result == eULChangeResult.Finished)
                Close();
            else
                label_Message.Text = string.Format(Resources.ResourceManager.GetString("MsgChangeResult_Error", m_cultureSwitcher.Language) ?? "{0}", result);
        }
    }
}
