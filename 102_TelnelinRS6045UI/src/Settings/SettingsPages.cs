/*
 * Two settings pages that work with the connected device through the transaction service: one sets
 * the password of a chosen user level, the other shows and acknowledges the extended shock
 * monitoring status. Each page takes its services from the Lookup in its constructor and leaves
 * them null when the Lookup is null, which later leads to the no-device message. Work starts
 * whenever a page gets a parent: the password page refills its level list and the shock page asks
 * for the status. Each request goes out with a fresh GUID as transaction id and answers through a
 * callback. The callback deserializes the response, turns any exception into the text shown, and
 * updates the controls through BeginInvoke only while the window handle exists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.AuthenticationService;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;
using TeleChangePwdReq = Alrotra.Telegrams.RS.Common.TeleChangePwdReq;
using TeleChangePwdRes = Alrotra.Telegrams.RS.Common.TeleChangePwdRes;

namespace Telnelin.RS6045UI.Settings
{
    // Pages the views open by type (ControlTag), in a plain layout.

    /// <summary>
    /// Password handling: the password of a user level (the levels up to the one logged in, below
    /// those that need an authorization file) is set anew on the device with TeleChangePwdReq; the
    /// new password is typed twice in RepeatPwdSubCtrl.
    /// </summary>
    public class ChangePwdCtrl : DtmAppContent
    {
        private readonly Lookup m_lookup;
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly IRS6045TransactionService m_transService;
        private readonly IAuthenticationService m_authService;
        /// <summary>
        /// DropDownList lets the user pick only a listed level and never type one.
        /// </summary>
        private readonly ComboBox m_cmbUserLevel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly RepeatPwdSubCtrl m_repeatPwdSubCtrl = new RepeatPwdSubCtrl { MinimumSize = new System.Drawing.Size(480, 100) };

        public ChangePwdCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            Name = "ChangePwdCtrl";
            // With a null Lookup the services stay null, but the page is still built; every later
            // send then stops at the connection check.
            if (lookup != null)
            {
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                m_transService = lookup.LookFor<IRS6045TransactionService>();
                m_authService = lookup.LookFor<IAuthenticationService>();
            }

            LeGroupBox group = new LeGroupBox { Dock = DockStyle.Top, AutoSize = true, Text = GetText("NodePasswordHandling") };
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2 };
            layout.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = GetText("ChangePwdUserLevel") }, 0, 0);
            layout.Controls.Add(m_cmbUserLevel, 1, 0);
            layout.Controls.Add(m_repeatPwdSubCtrl, 0, 1);
            // The password sub-control takes row 1 across both columns, under the level label and
            // combo box.
            layout.SetColumnSpan(m_repeatPwdSubCtrl, 2);
            group.Controls.Add(layout);
            Controls.Add(group);

            m_repeatPwdSubCtrl.Lookup = lookup;
            // The sub-control raises TransmitPwd with the accepted password, and that starts the
            // device request.
            m_repeatPwdSubCtrl.TransmitPwd += TransmitPwd;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // This runs on every attach, so the list follows the level logged in at that moment;
            // detaching (Parent null) changes nothing.
            if (Parent != null)
            {
                FillUserLevels();
            }
        }

        private string GetText(string key)
        {
            // A null language makes ResourceManager use the current UI culture; a missing key
            // gives null text.
            return Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        /// <summary>The levels offered: above Client, up to the level logged in, below Constructor.</summary>
        private void FillUserLevels()
        {
            // Without an authentication service the level is Client, so the filter below admits no
            // level, the list stays empty and sending shows the no-device message.
            eUserLevel loggedIn = m_authService != null ? m_authService.UserLevel : eUserLevel.Client;
            m_cmbUserLevel.Items.Clear();
            // Distinct drops enum names that share one value, so each level appears once.
            foreach (eUserLevel level in Enum.GetValues(typeof(eUserLevel)).Cast<eUserLevel>().Distinct())
            {
                // For example, a user logged in as Client gets an empty list, while one logged in
                // at Constructor or higher gets every level above Client and below Constructor.
                if (level > eUserLevel.Client && level <= loggedIn && level < eUserLevel.Constructor)
                {
                    // The display text is the resource whose key is the enum name; the name itself
                    // is used when no such resource exists.
                    string text = Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(level.ToString(), m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
                    m_cmbUserLevel.Items.Add(new ComboBoxItem<eUserLevel>(level, text ?? level.ToString()));
                }
            }
            if (m_cmbUserLevel.Items.Count > 0)
            {
                // Enum.GetValues returns the values ordered by their underlying value, so the last
                // item is the highest level offered, and it is preselected.
                m_cmbUserLevel.SelectedIndex = m_cmbUserLevel.Items.Count - 1;
            }
        }

        private void TransmitPwd(string pwd)
        {
            ComboBoxItem<eUserLevel> level = m_cmbUserLevel.SelectedItem as ComboBoxItem<eUserLevel>;
            // A missing selection, a missing service and a lost connection all show the same
            // message, and nothing is sent.
            if (level == null || m_transService == null || !m_transService.Connected)
            {
                m_repeatPwdSubCtrl.Message.Text = GetText("MessageNoDeviceConnected");
                return;
            }
            // The level goes to the device as its numeric enum value cast to uint.
            TeleChangePwdReq request = new TeleChangePwdReq((uint)level.Content, pwd);
            // The answer comes back in OnChangePwdCB; the header routing values are taken from the
            // request itself.
            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup, OnChangePwdCB, request.Header2Type, request.Header2Dest);
        }

        private void OnChangePwdCB(ITransactionCommand command)
        {
            // The message starts as the success text and is replaced by the exception text if
            // anything fails.
            string message = GetText("MsgChangePwdSuccess");
            try
            {
                if (command.Exception != null)
                {
                    throw command.Exception;
                }
                // The response is only deserialized, and its content is not used; a response that
                // cannot be read shows up as the exception message.
                new TeleChangePwdRes().Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            // Without a window handle the result is dropped; BeginInvoke posts the update to the
            // UI thread without waiting for it.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() =>
                {
                    m_repeatPwdSubCtrl.ResetContent();
                    m_repeatPwdSubCtrl.Message.Text = message;
                }));
            }
        }
    }

    /// <summary>
    /// Extended shock monitoring (Settings, Misc): the ExtShockMon parameter of the misc
    /// configuration, the current status the device reports (TeleExtShockStatusReq) and its
    /// acknowledgement (TeleExtShockAcknowledgeReq).
    /// </summary>
    public class ExtendedShockMonitoring : DtmAppContent
    {
        /// <summary>
        /// The ID of the parameter in the Misc model; the constructor looks it up once.
        /// </summary>
        private const string ExtShockMonId = "M:1.ExtShockMon";

        private readonly Lookup m_lookup;
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly IRS6045TransactionService m_transService;
        private readonly ReadOnlyTextBox m_tbStatus = new ReadOnlyTextBox { Width = 200 };

        public ExtendedShockMonitoring(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            Name = "ExtendedShockMonitoring";
            if (lookup != null)
            {
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                m_transService = lookup.LookFor<IRS6045TransactionService>();
            }

            LeGroupBox group = new LeGroupBox { Dock = DockStyle.Top, AutoSize = true, Text = GetText("NodeExtendedSM") };
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 3 };
            // Without a Lookup, a Misc model or the parameter, row 0 stays empty and only the
            // status row is shown.
            IModelDataService miscService = lookup != null ? ModelServiceSelector.LookFor(lookup, "Misc") : null;
            IParameter extShockMon = miscService != null ? miscService.GetParameterById(ExtShockMonId) : null;
            if (extShockMon != null)
            {
                ParamCtrlBase paramCtrl;
                // An enum parameter gets a selection control, and any other parameter class gets a
                // text control; both are bound to the Misc service.
                if (extShockMon.ParameterClass is EnumParameterClass)
                {
                    SelectParamCtrl select = new SelectParamCtrl { Id = ExtShockMonId, Dock = DockStyle.Top };
                    miscService.BindParamCtrl(select);
                    paramCtrl = select;
                }
                else
                {
                    TextParamCtrl text = new TextParamCtrl { Id = ExtShockMonId, Dock = DockStyle.Top };
                    miscService.BindParamCtrl(text);
                    paramCtrl = text;
                }
                layout.Controls.Add(paramCtrl, 0, 0);
                // The parameter control spans all three columns of row 0, and row 1 holds the
                // label, the status box and the acknowledge button.
                layout.SetColumnSpan(paramCtrl, 3);
            }
            Button acknowledge = new Button { AutoSize = true, Text = GetText("ExtShockAcknowledge") };
            acknowledge.Click += Acknowledge_Click;
            layout.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = GetText("ExtShockCurrentStatus") }, 0, 1);
            layout.Controls.Add(m_tbStatus, 1, 1);
            layout.Controls.Add(acknowledge, 2, 1);
            group.Controls.Add(layout);
            Controls.Add(group);
        }

        /// <summary>The status shown now.</summary>
        public string Status
        {
            // This may hold the device status, the text of a failed request or the no-device
            // message.
            get { return m_tbStatus.Text; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                // The status is fetched again each time the page is attached.
                RequestStatus();
            }
        }

        private string GetText(string key)
        {
            return Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private void RequestStatus()
        {
            // The no-device message is written into the status box itself.
            if (m_transService == null || !m_transService.Connected)
            {
                m_tbStatus.Text = GetText("MessageNoDeviceConnected");
                return;
            }
            Send(new TeleExtShockStatusReq(), OnStatusCB);
        }

        private void Acknowledge_Click(object sender, EventArgs e)
        {
            // When no device is connected the click does nothing and shows no message.
            if (m_transService != null && m_transService.Connected)
            {
                // The acknowledge response is ignored, errors included; the status is then
                // requested again on the UI thread, and that refreshes the box.
                Send(new TeleExtShockAcknowledgeReq(), command => RequestStatusOnUi());
            }
        }

        /// <summary>
        /// Requires m_transService to be non-null; every caller checks it and the connection first.
        /// </summary>
        private void Send(Alrotra.Telegrams.RS.Base.ITeleRequest request, TransactionCB callback)
        {
            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup, callback, request.Header2Type, request.Header2Dest);
        }

        private void RequestStatusOnUi()
        {
            if (IsHandleCreated)
            {
                // RequestStatus writes to m_tbStatus, so it is posted to the UI thread; without a
                // handle the refresh is dropped.
                BeginInvoke(new Action(RequestStatus));
            }
        }

        private void OnStatusCB(ITransactionCommand command)
        {
            string status;
            try
            {
                if (command.Exception != null)
                {
                    throw command.Exception;
                }
                TeleExtShockStatusRes res = new TeleExtShockStatusRes();
                res.Deserialize(command.RecvData);
                // The device's CurrentStatus text is shown as received.
                status = res.Content.CurrentStatus;
            }
            catch (Exception ex)
            {
                status = ex.Message;
            }
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => m_tbStatus.Text = status));
            }
        }
    }
}
