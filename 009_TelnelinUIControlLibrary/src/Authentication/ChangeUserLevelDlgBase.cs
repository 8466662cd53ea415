/*
 * Builds a localized change-user-level form whose behaviour a derived dialog supplies. The
 * constructor resolves a CultureSwitcher from the lookup, or makes a new one, then creates the
 * controls and sets their texts in that language. On load, the message and password are cleared
 * and the level list is filled through the overridable hook. Selection changes and the accept
 * button are routed to virtual handlers that do nothing here. SetAuthenticateCondition is the
 * shared helper that switches the password box, the accept button and the message line for a given
 * condition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Properties;

namespace Telnelin.UIControlLibrary.Authentication
{
    /// <summary>
    /// Dialog to change the user level: a list of levels (filled by FillCmbUserLevel), a
    /// password box and a message line. What a selected level requires (eAuthCondition) is set
    /// by the derived dialog through SetAuthenticateCondition; Accept_Click asks the DTM's
    /// authentication service, which alone decides whether the level is granted.
    /// </summary>
    public class ChangeUserLevelDlgBase : Form
    {
        /// <summary>What the selected level needs before it can be accepted.</summary>
        public enum eAuthCondition
        {
            /// <summary>No device connection: the level cannot be changed.</summary>
            NoConnection,
            /// <summary>The level is taken without password.</summary>
            NoPwd,
            /// <summary>The level needs the password.</summary>
            Pwd,
            /// <summary>Offline, the current level stays as it is.</summary>
            Offline,
        }

        protected Lookup m_lookup;
        protected CultureSwitcher m_cultureSwitcher;

        protected ComboBox m_cmbUserLevel;
        protected TextBox m_mtxtPwd;
        protected Label label_Message;
        protected Label m_lblUserLevel;
        protected Label m_lblPwd;
        protected Button m_btnAccept;
        protected Button m_btnCancel;
        private TableLayoutPanel m_layout;

        /// <summary>
        /// True where the derived dialog accepts a single password that raises the highest
        /// level offered (HandleSinglePwdSucceeded).
        /// </summary>
        protected virtual bool SinglePwdEnabled
        {
            // Returns false here, so the base dialog offers no single password.
            get { return false; }
        }

        public ChangeUserLevelDlgBase()
            : this(null)
        {
        }

        public ChangeUserLevelDlgBase(Lookup lookup)
        {
            m_lookup = lookup;
            // A null lookup, as from the parameterless constructor, skips the search, and a lookup
            // without a CultureSwitcher also leaves the field null. Both cases fall back to a new
            // instance, so later code reads Language without a null check.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
            if (m_cultureSwitcher == null)
            {
                m_cultureSwitcher = new CultureSwitcher();
            }
            // ApplyTexts must follow InitializeComponent, which creates the labels and buttons it
            // writes to.
            InitializeComponent();
            ApplyTexts();
        }

        private void ApplyTexts()
        {
            System.Globalization.CultureInfo language = m_cultureSwitcher.Language;
            // GetString returns null for a missing resource; the labels then fall back to empty
            // text and the buttons to OK and Cancel.
            Text = Resources.ResourceManager.GetString("ChangeUserLevelCaption", language) ?? string.Empty;
            m_lblUserLevel.Text = Resources.ResourceManager.GetString("LblUserLevel", language) ?? string.Empty;
            m_lblPwd.Text = Resources.ResourceManager.GetString("LblPassword", language) ?? string.Empty;
            m_btnAccept.Text = Resources.ResourceManager.GetString("BtnAccept", language) ?? "OK";
            m_btnCancel.Text = Resources.ResourceManager.GetString("BtnCancel", language) ?? "Cancel";
        }

        protected override void OnLoad(EventArgs e)
        {
            // Cleared before the list is filled, so a dialog shown again starts without an old
            // message or password.
            label_Message.Text = string.Empty;
            m_mtxtPwd.Text = string.Empty;
            // Called before base.OnLoad, so the list is filled before Load handlers run. Selecting
            // an item there raises SelectedIndexChanged and, with it,
            // UserLevel_SelectedIndexChanged.
            FillCmbUserLevel();
            base.OnLoad(e);
        }

        /// <summary>Fills m_cmbUserLevel with the levels the user may choose.</summary>
        protected virtual void FillCmbUserLevel()
        {
        }

        protected virtual void UserLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Accept_Click(object sender, EventArgs e)
        {
        }

        /// <summary>Called by the derived dialog when its single password was accepted.</summary>
        protected virtual void HandleSinglePwdSucceeded()
        {
        }

        /// <summary>
        /// Shows what the selected level needs: the password box only for Pwd, accepting only
        /// when a level can be taken, and a message for the other cases.
        /// </summary>
        protected void SetAuthenticateCondition(eAuthCondition condition)
        {
            System.Globalization.CultureInfo language = m_cultureSwitcher.Language;
            // The password is cleared on every condition change, so a password typed for one level
            // never carries over to another.
            m_mtxtPwd.Text = string.Empty;
            switch (condition)
            {
                case eAuthCondition.Pwd:
                    m_mtxtPwd.Enabled = true;
                    m_btnAccept.Enabled = true;
                    label_Message.Text = string.Empty;
                    // Focus moves to the password box only in the case where a password is needed.
                    m_mtxtPwd.Focus();
                    break;
                case eAuthCondition.NoPwd:
                    m_mtxtPwd.Enabled = false;
                    m_btnAccept.Enabled = true;
                    label_Message.Text = string.Empty;
                    break;
                case eAuthCondition.Offline:
                    m_mtxtPwd.Enabled = false;
                    m_btnAccept.Enabled = true;
                    label_Message.Text = Resources.ResourceManager.GetString("MsgAuthOffline", language) ?? string.Empty;
                    break;
                // Covers NoConnection and any other value: nothing can be entered or accepted.
                default:
                    m_mtxtPwd.Enabled = false;
                    m_btnAccept.Enabled = false;
                    label_Message.Text = Resources.ResourceManager.GetString("MsgAuthNoConnection", language) ?? string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Lays out a table of three columns and four rows. The level and password rows are sized
        /// to their content, and the message row takes the remaining height across all columns. The
        /// last row has Cancel at the right and Accept to its left. Enter triggers Accept_Click.
        /// Cancel carries DialogResult.Cancel and is the CancelButton, so it or Escape closes the
        /// dialog, while Accept has no DialogResult and closes nothing on its own.
        /// </summary>
        private void InitializeComponent()
        {
            m_layout = new TableLayoutPanel();
            m_lblUserLevel = new Label();
            m_cmbUserLevel = new ComboBox();
            m_lblPwd = new Label();
            m_mtxtPwd = new TextBox();
            label_Message = new Label();
            m_btnAccept = new Button();
            m_btnCancel = new Button();
            m_layout.SuspendLayout();
            SuspendLayout();

            m_layout.ColumnCount = 3;
            m_layout.RowCount = 4;
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            m_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_layout.Dock = DockStyle.Fill;
            m_layout.Padding = new Padding(8);

            m_lblUserLevel.AutoSize = true;
            m_lblUserLevel.Anchor = AnchorStyles.Left;
            m_cmbUserLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmbUserLevel.Dock = DockStyle.Fill;
            m_cmbUserLevel.Name = "m_cmbUserLevel";
            m_cmbUserLevel.SelectedIndexChanged += (s, e) => UserLevel_SelectedIndexChanged(s, e);

            m_lblPwd.AutoSize = true;
            m_lblPwd.Anchor = AnchorStyles.Left;
            m_mtxtPwd.UseSystemPasswordChar = true;
            m_mtxtPwd.Dock = DockStyle.Fill;
            m_mtxtPwd.Name = "m_mtxtPwd";

            label_Message.Dock = DockStyle.Fill;
            label_Message.ForeColor = Color.DarkRed;
            label_Message.Name = "label_Message";

            m_btnAccept.Name = "m_btnAccept";
            m_btnAccept.Size = new Size(90, 25);
            m_btnAccept.Click += (s, e) => Accept_Click(s, e);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new Size(90, 25);
            m_btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Fill;
            buttons.AutoSize = true;
            buttons.Controls.Add(m_btnCancel);
            buttons.Controls.Add(m_btnAccept);

            m_layout.Controls.Add(m_lblUserLevel, 0, 0);
            m_layout.Controls.Add(m_cmbUserLevel, 1, 0);
            m_layout.Controls.Add(m_lblPwd, 0, 1);
            m_layout.Controls.Add(m_mtxtPwd, 1, 1);
            m_layout.Controls.Add(label_Message, 0, 2);
            m_layout.SetColumnSpan(label_Message, 3);
            m_layout.Controls.Add(buttons, 0, 3);
            m_layout.SetColumnSpan(buttons, 3);

            AcceptButton = m_btnAccept;
            CancelButton = m_btnCancel;
            ClientSize = new Size(374, 174);
            Controls.Add(m_layout);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ChangeUserLevelDlgBase";

            m_layout.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
