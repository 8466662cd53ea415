/*
 * Lets the user pick a target user level from a combo box and asks RS6045AuthenticationService to
 * switch to it. The list is capped by the higher of the file authorization level and the dialog's
 * own level, which rises to Constructor once the base dialog's single-password check succeeds.
 * Changing the selection sets the authentication condition the base shows, depending on connection
 * state. Accept sends the level and typed password, and the service's result callback is routed to
 * the UI thread, where it either closes the dialog or shows a message.
 */
using Telnelin.AuthenticationService;
using Telnelin.I18N;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary.Authentication;
using Telnelin.UIControlLibrary.Properties;
using Ixmerix.UIControlLibrary.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telnelin.RS6045.AuthenticationService
{
    public class ChangeUserLevelDlg : ChangeUserLevelDlgBase
    {
        /// <summary>
        /// Resolved once in the constructor; only its Connected flag is read here, to choose the
        /// authentication condition for the selected level.
        /// </summary>
        ITransactionService m_transService;
        protected RS6045AuthenticationService m_authService;
        /// <summary>
        /// Raised only by HandleSinglePwdSucceeded, to Constructor, and never lowered while the
        /// dialog exists.
        /// </summary>
        eUserLevel m_dlgAutorizationLevel = eUserLevel.Service; /*till user logins with higher eUserLevel*/

        #region Properties

        protected override bool SinglePwdEnabled
        {
            get
            {
                // Once the effective level reaches Constructor, whether from the file or after the
                // single-password unlock, this path is switched off.
                return (ExtAuthorizationLevel < eUserLevel.Constructor);
            }
        }

        public eUserLevel ExtAuthorizationLevel
        {
            get
            {
                // Returns the higher of the two levels. On a tie the dialog level is returned,
                // which is the same value, so the file level wins only when it is strictly
                // greater.
                if (m_authService.FileAuthorizationLevel <= m_dlgAutorizationLevel)
                {
                    return m_dlgAutorizationLevel;
                }
                return  m_authService.FileAuthorizationLevel;
            }
        }

        #endregion

        #region Constructors

        public ChangeUserLevelDlg(Lookup lookup)
            : base(lookup)
        {
            

            // With a null lookup neither service is resolved.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<ITransactionService>();
                m_authService = m_lookup.LookFor<RS6045AuthenticationService>();

                
            }

        }

        #endregion

        #region Protected methods

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, so the preselection below is applied after the base has
            // finished loading.
            base.OnLoad(e);

            CmbSelectItem(m_authService.UserLevel);
        }

        private void CmbSelectItem(eUserLevel userLevel)
        {
            ComboBoxItem<eUserLevel> selectItem = null;
            // Matches on Content. If the current level is not listed, the first entry is chosen
            // instead. An empty list leaves the selection untouched.
            selectItem = m_cmbUserLevel.Items.Cast<ComboBoxItem<eUserLevel>>().Where(item => item.Content == userLevel).FirstOrDefault();

            if (selectItem != null)
            {
                m_cmbUserLevel.SelectedItem = selectItem;
            }
            else if(m_cmbUserLevel.Items.Count > 0)
            {
                m_cmbUserLevel.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Can be overriden if extra eUserLevel-entry required
        /// </summary>
        protected override void FillCmbUserLevel()
        {
            // Cleared first so that repeated calls, such as the refill after the single-password
            // unlock, do not duplicate entries.
            m_cmbUserLevel.Items.Clear();
            // Enum.GetValues yields members in ascending numeric order, so the combo box keeps
            // that order.
            foreach (eUserLevel level in Enum.GetValues(typeof(eUserLevel)))
            {
                // Levels below Constructor are always listed. Constructor and above appear only up
                // to ExtAuthorizationLevel.
                if (level < eUserLevel.Constructor || level <= ExtAuthorizationLevel)
                {
                    // The display text is the resource entry named after the enum member, in the
                    // dialog's current language.
                    var desc = Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(level.ToString(),m_cultureSwitcher.Language);

                    var cbxItem = new ComboBoxItem<eUserLevel>(level, desc);
                    m_cmbUserLevel.Items.Add(cbxItem);
                }
            }
        }

        protected override void UserLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays NoConnection while offline unless the user re-selects the current level.
            UIControlLibrary.Authentication.ChangeUserLevelDlgBase.eAuthCondition authCondition = eAuthCondition.NoConnection;
            eUserLevel selectedLevel = ((ComboBoxItem<eUserLevel>)(m_cmbUserLevel.SelectedItem)).Content;

            // When connected, Client needs no password and every other level needs one.
            if (m_transService.Connected)
            {
                if (selectedLevel == eUserLevel.Client)
                {
                    authCondition = eAuthCondition.NoPwd;
                }
                else
                {
                    authCondition = eAuthCondition.Pwd;
                }
            }
            else
            {
                // When offline, choosing the level already active yields Offline; any other choice
                // keeps NoConnection.
                if (selectedLevel == m_authService.UserLevel)
                {
                    authCondition = eAuthCondition.Offline;
                }
            }

            SetAuthenticateCondition(authCondition);
        }

        protected override void Accept_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedLevel = ((ComboBoxItem<eUserLevel>)(m_cmbUserLevel.SelectedItem)).Content;
                // The result returns through OnULChangeFinishedCB. When offline this happens
                // synchronously inside this call; when connected it comes later from the
                // transaction callback.
                m_authService.UserLevelChangeRequest(selectedLevel,
                                                     m_mtxtPwd.Text,
                                                     m_lookup,
                                                     OnULChangeFinishedCB);
            }
            catch (Exception)
            {
                // Any exception thrown while starting the request is reported as an Exception
                // result, which UpdateResult shows as the generic error.
                OnULChangeFinishedCB(eULChangeResult.Exception);
            }
        }

        protected virtual void OnULChangeFinishedCB(eULChangeResult result)
        {
            // The callback can arrive off the UI thread. Invoke runs UpdateResult on the control's
            // thread and blocks the caller until it returns.
            if (InvokeRequired)
            {
                Invoke(new Action<eULChangeResult>(UpdateResult), result);
            }
            else
            {
                UpdateResult(result);
            }
        }

        protected virtual void UpdateResult(eULChangeResult result)
        {
            // Finished closes the dialog. AuthUpdateRequired closes it and then warns.
            // WrongPassword keeps it open for another try. Anything else shows the generic error.
            if (result == eULChangeResult.Finished) /*everything OK*/
            {
                Close();
            }
            else if (result == eULChangeResult.AuthUpdateRequired) /*update autorization file*/
            {
                // The dialog is closed before the warning box is shown, so the warning is
                // displayed after the dialog is gone.
                Close();
                MessageBox.Show(Resources.ResourceManager.GetString("SafetyMsg_WriteAccessOnDevice", m_cultureSwitcher.Language), 
                                Resources.ResourceManager.GetString("SafetyMsg_Title", m_cultureSwitcher.Language), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
            }
            else if (result == eULChangeResult.WrongPassword) /*wrong password, try again*/
            {
                // The format string receives a newline as its only argument.
                label_Message.Text = String.Format(Resources.ResourceManager.GetString("MsgChangeResult_WrongPassword", m_cultureSwitcher.Language), Environment.NewLine);
                m_mtxtPwd.Focus();
            }
            else
            {
                // Enum.GetName supplies the member name, so a GeneralFailure result puts
                // "GeneralFailure" into the message.
                label_Message.Text = String.Format(Resources.ResourceManager.GetString("MsgChangeResult_Error", m_cultureSwitcher.Language), Enum.GetName(typeof(eULChangeResult), result));
            }
        }

        protected override void HandleSinglePwdSucceeded()
        {
            // Must be set before FillCmbUserLevel, because the refill filters on
            // ExtAuthorizationLevel, which reads this field. After the refill, Constructor is
            // preselected and the new maximum is reported.
            m_dlgAutorizationLevel = eUserLevel.Constructor;
            FillCmbUserLevel();
            CmbSelectItem(m_dlgAutorizationLevel);
            label_Message.Text = String.Format(Resources.ResourceManager.GetString("MsgMaxUserLevelChanged", m_cultureSwitcher.Language), Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(m_dlgAutorizationLevel.ToString(), m_cultureSwitcher.Language));
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChangeUserLevelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(374, 174);
            this.Location = new Point(0,0);
            this.Name = "ChangeUserLevelDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
