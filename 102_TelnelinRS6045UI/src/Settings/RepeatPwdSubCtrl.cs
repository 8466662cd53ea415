/*
 * A Windows Forms user control takes a new password twice in masked fields. The accept button
 * checks that both entries match and are not empty, and shows a localized message box if not. On
 * success it hands the text to the TransmitPwd delegate. Setting Lookup fetches a CultureSwitcher,
 * applies its language to the control and keeps it, and every message lookup reads that switcher's
 * language. So a non-null Lookup must be set before the accept button is used. In the repeat
 * field, Enter moves focus on instead of being typed, and each key press clears the message label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.I18N;

namespace Telnelin.RS6045UI.Settings
{
    public class RepeatPwdSubCtrl : UserControl
    {
        /// <summary>
        /// text field of actual password
        /// </summary>
        private MaskedTextBox m_mtxtPwd;
        /// <summary>
        /// text field of repeated password
        /// </summary>
        private MaskedTextBox m_mtxtRepeat;
        /// <summary>
        /// label of repeated password
        /// </summary>
        private Label m_lblRepeat;
        /// <summary>
        /// label of password
        /// </summary>
        private Label m_lblPassword;
        /// <summary>
        /// label of message box
        /// </summary>
        private Label m_lblMessage;
        /// <summary>
        /// button to accept new password
        /// </summary>
        private Button m_btnAccept;
        /// <summary>
        /// delegate to transmit password
        /// </summary>
        public Action<string> TransmitPwd;
        /// <summary>
        /// cultureswitcher
        /// </summary>
        CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// layout of controls
        /// </summary>
        private TableLayoutPanel m_layout;

        #region TextBox & Message
        /// <summary>
        /// text field of actual password
        /// </summary>
        public MaskedTextBox MTxtPwd { get { return m_mtxtPwd; } }
        /// <summary>
        /// text field of repeated password
        /// </summary>
        public MaskedTextBox MTxtRepeat { get { return m_mtxtRepeat; } }
        /// <summary>
        /// label of message box
        /// </summary>
        public Label Message { get { return m_lblMessage; } }
        /// <summary>
        /// button to accept new password
        /// </summary>
        public Button BtnAccept { get { return m_btnAccept; } }
        #endregion
        
        /// <summary>
        /// Backing field for Lookup, whose setter has side effects beyond storing the value.
        /// </summary>
        private Lookup m_lookup;
        /// <summary>
        /// lookup for languages
        /// </summary>
        public Lookup Lookup
        {
            get
            {
                return m_lookup;
            }
            set
            {
                m_lookup = value;
                // A null value is stored but leaves the earlier culture switcher, and the language
                // already applied, in place.
                if (m_lookup != null)
                {
                    m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                    m_cultureSwitcher.ApplyLanguage(this);
                }
            }
        }

        #region constructor
        /// <summary>
        /// Chains to the parameterless constructor first, so the child controls exist before the
        /// Lookup setter applies the language to them.
        /// </summary>
        public RepeatPwdSubCtrl(Lookup lookup)
            : this()
        {
            Lookup = lookup;
        }

        public RepeatPwdSubCtrl()
        {
            // Without this style WinForms rejects Color.Transparent as a back colour, which both
            // InitializeComponent and the constructor assign.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();

            InitializeComponent();

            this.BackColor = Color.Transparent;
        } 
        #endregion

        /// <summary>
        /// Lays out a grid with the password in row 0, the repeat in row 1, and the message and
        /// accept button in row 2. The text fields and the message span two columns, and texts and
        /// sizes come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepeatPwdSubCtrl));
            this.m_mtxtPwd = new System.Windows.Forms.MaskedTextBox();
            this.m_mtxtRepeat = new System.Windows.Forms.MaskedTextBox();
            this.m_lblRepeat = new System.Windows.Forms.Label();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_btnAccept = new System.Windows.Forms.Button();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_layout = new System.Windows.Forms.TableLayoutPanel();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mtxtPwd
            // 
            this.m_layout.SetColumnSpan(this.m_mtxtPwd, 2);
            resources.ApplyResources(this.m_mtxtPwd, "m_mtxtPwd");
            this.m_mtxtPwd.Name = "m_mtxtPwd";
            this.m_mtxtPwd.UseSystemPasswordChar = true;
            // 
            // m_mtxtRepeat
            // 
            this.m_layout.SetColumnSpan(this.m_mtxtRepeat, 2);
            resources.ApplyResources(this.m_mtxtRepeat, "m_mtxtRepeat");
            this.m_mtxtRepeat.Name = "m_mtxtRepeat";
            this.m_mtxtRepeat.UseSystemPasswordChar = true;
            this.m_mtxtRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MTxtPwd_KeyPressed);
            // 
            // m_lblRepeat
            // 
            resources.ApplyResources(this.m_lblRepeat, "m_lblRepeat");
            this.m_lblRepeat.Name = "m_lblRepeat";
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.Name = "m_lblPassword";
            // 
            // m_btnAccept
            // 
            resources.ApplyResources(this.m_btnAccept, "m_btnAccept");
            this.m_btnAccept.Name = "m_btnAccept";
            this.m_btnAccept.UseVisualStyleBackColor = true;
            this.m_btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // m_lblMessage
            // 
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_layout.SetColumnSpan(this.m_lblMessage, 2);
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.Controls.Add(this.m_lblMessage, 0, 2);
            this.m_layout.Controls.Add(this.m_btnAccept, 2, 2);
            this.m_layout.Controls.Add(this.m_lblPassword, 0, 0);
            this.m_layout.Controls.Add(this.m_mtxtPwd, 1, 0);
            this.m_layout.Controls.Add(this.m_lblRepeat, 0, 1);
            this.m_layout.Controls.Add(this.m_mtxtRepeat, 1, 1);
            this.m_layout.Name = "m_layout";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_layout);
            this.Name = "RepeatPwdSubCtrl";
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region methods

        /// <summary>
        /// clear content
        /// </summary>
        public void ResetContent()
        {
            // Clears only the fields and the message; TransmitPwd stays assigned.
            m_mtxtPwd.Text = String.Empty;
            m_mtxtRepeat.Text = String.Empty;
            m_lblMessage.Text = String.Empty;
        }

        /// <summary>
        /// handles key presses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MTxtPwd_KeyPressed(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') is swallowed and focus moves to the next tab stop in the field's
            // parent, wrapping around at the end. Any other key falls through to clearing the
            // message only.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                Control parent = ((Control)sender).Parent;
                if (parent != null)
                {
                    parent.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            //clear message
            m_lblMessage.Text = String.Empty;
        }

        /// <summary>
        /// compares password of password text field and repeat text field
        /// </summary>
        /// <returns>Is password equal?</returns>
        private bool ComparePasswords()
        {
            // String.Equals(string) compares ordinally and case-sensitively. Two empty fields
            // count as equal, which is why emptiness is checked separately afterwards.
            if (m_mtxtRepeat.Text.Equals(m_mtxtPwd.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// method for showing message box with message
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message)
        {
            // The caption comes from the resources in the switcher's language, so
            // m_cultureSwitcher must already be set.
            MessageBox.Show(this, message, Properties.Resources.ResourceManager.GetString("MsgChangePwdCaption", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// handles click on accept button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAccept_Click(object sender, EventArgs e)
        {
            //clear message
            m_lblMessage.Text = String.Empty;

            // Mismatch is checked first, so when one field is empty and the other is not, the
            // repeat error is shown rather than the empty-password message.
            if (!ComparePasswords())
            {
                ShowMessage(Properties.Resources.ResourceManager.GetString("MsgPwdRepeatError1", m_cultureSwitcher.Language) + Environment.NewLine + Properties.Resources.ResourceManager.GetString("MsgPwdRepeatError2", m_cultureSwitcher.Language));
                return;
            }

            // Both texts are known to be equal here, so checking the length of one covers both.
            if (m_mtxtPwd.Text.Length == 0)
            {
                ShowMessage(Properties.Resources.ResourceManager.GetString("MsgEnterPwd", m_cultureSwitcher.Language));
                return;
            }

            // With no handler assigned, a valid password goes nowhere; the fields are not cleared
            // on either path.
            if (TransmitPwd != null)
            {
                TransmitPwd(m_mtxtPwd.Text);
            }
        } 
        #endregion
    }
}
