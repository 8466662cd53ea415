/*
 * A WinForms user control for sending test telegrams to a CR50 device and viewing the replies.
 * Each button carries its command in its Tag, set up in InitializeContent, or the command comes
 * from a combo box. The click handlers pass that command to the telegram service, and every reply
 * returns through OnTransactionCB into the rich text box as hex bytes. Services are taken from the
 * Lookup in the constructor, which must happen before InitializeContent and the culture switch,
 * since both use them. Save and subscription handlers are attached while the control has a parent
 * and removed, together with any channel subscription, when it loses it.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using log4net;
using Telnelin.Services;
using Telnelin.I18N;
using dtmMANAGERWrapper;
using Telnelin.TransactionService;
using Telnelin.Common;
using Telnelin.LogService;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Alrotra.CR50.FirmwareReload;

using Alrotra.CR50TelegramService;   // CR50 telegrams


namespace Alrotra.CR50UI.Process
{
    public partial class TestDataCtrl : DtmAppContentBase
    {

        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private EventClient m_eventClient;
        private TelegramService m_telegramService;
        private ICR50TransactionService m_transactionService;
        private CdmStringObject stringObject;
        private CdmPersistenceManager persistenceManager;


        #region Constructor

        /// <summary>
        /// Services are resolved only for a non-null lookup. InitializeComponent runs first, so the
        /// buttons exist before the connection-state handler can call SetEnabled.
        /// </summary>
        public TestDataCtrl(Lookup lookup)
        {

            m_lookup = lookup;


            InitializeComponent();
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_logger = lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                m_eventClient = lookup.LookFor<EventClient>();
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;

                m_telegramService    = lookup.LookFor<TelegramService>();
                m_transactionService = lookup.LookFor<ICR50TransactionService>();

                stringObject = lookup.LookFor<CdmStringObject>();
                persistenceManager = lookup.LookFor<CdmPersistenceManager>();

            }


            // Must follow the lookup block because it reads m_transactionService.Connected.
            InitializeContent();

            m_cultureSwitcher.ApplyLanguage(this);

            m_logger.Warn("Testmeldung beim Start Anzeigecontrol");
        }
        #endregion


        /// <summary>
        /// Tags bind each button to its payload: instant-command enum values for buttons 1 to 3 and
        /// raw byte arrays for buttons 4, 5 and 7. The shared click handlers cast the Tag back to
        /// that type.
        /// </summary>
        private void InitializeContent()
        {
            button1.Tag = TelegramService.eInstantCmd.BOOT_BB_BOOTLOADER;
            button2.Tag = TelegramService.eInstantCmd.BOOT_BB_APPLICATION;
            button3.Tag = TelegramService.eInstantCmd.BOOT_BB_NORM_BOOT;

            button4.Tag = new byte[] { 0x1B, 0x41, 0x30, 0x0d };
            button5.Tag = new byte[] { 0x1B, 0x41, 0x31, 0x0d };
            button7.Tag = new byte[] { 0x1B, 0x41, 0x32, 0x0d };

            cmbBBcmd.Items.Clear();
            // Fills the status-command list with unprefixed lowercase hex strings from 1 to 0x1f,
            // so 10 becomes "a" and 31 becomes "1f", and then adds "FF". btnBBCmd_Click parses
            // these back as base 16.
            for (int i = 1; i <= 0x1f; i++)
            {
               cmbBBcmd.Items.Add(string.Format("{0:x}", i)); 
            }
            cmbBBcmd.Items.Add("FF");

            // Only the three boot-command buttons follow the connection state; this code never
            // changes whether the other buttons are enabled.
            SetEnabled(m_transactionService.Connected);

        }

        private void SetEnabled(bool enabled)
        {
            button1.Enabled = enabled;
            button2.Enabled = enabled;
            button3.Enabled = enabled;

        }


        protected void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetEnabled(e.Connected);
        }

        /// <summary>
        /// Handlers are added when a parent is set and removed when it is cleared, so repeated
        /// reparenting does not stack duplicate handlers on the event client.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                // Syncs the caption with the current subscription state, since changes made while
                // detached were not observed.
                SetSubscribeBtnText(m_transactionService.ChannelIsSubscribed);

                m_eventClient.OnAfterSave += OnAfterSave;
                m_eventClient.ChannelSubscriptionChanged += ChannelSubscriptionChanged;
            }
            else
            {
                // Leaving the parent ends any channel subscription that is still open.
                if (m_transactionService.ChannelIsSubscribed)
                {
                    m_transactionService.UnsubscribeChannel();
                }

                m_eventClient.OnAfterSave -= OnAfterSave;
                m_eventClient.ChannelSubscriptionChanged -= ChannelSubscriptionChanged;
            }
        }

        private void OnAfterSave()
        {
        }


        #region general 
        void ContinuousTriggerButton_Click(object sender, EventArgs e)
        {
            // The cast expects one of the buttons given a byte array Tag in InitializeContent, and
            // each click gets a fresh invoke id.
            byte [] cmd = (byte [])(sender as Button).Tag;
            m_telegramService.TransactionRequest(m_telegramService.CreateInvokeId(), cmd,
                                    m_lookup, OnTransactionCB);

        }

        void SingleTriggerButton_Click(object sender, EventArgs e)
        {
            byte[] cmd = (byte[])(sender as Button).Tag;
            m_telegramService.TransactionRequest(m_telegramService.CreateInvokeId(), cmd,  
                                    m_lookup, OnTransactionCB);

        }


        void CmdButton_Click(object sender, EventArgs e)
        {
            var instCmd = (TelegramService.eInstantCmd)(sender as Button).Tag;
            m_telegramService.SendInstantCmd(instCmd, m_lookup, OnTransactionCB);

        }

        public void OnTransactionCB(ITransactionCommand command)
        {
            DisplayMessage(command.RecvTele);
        }



        /// <summary>
        /// Writes the direction header on a new line, then each received byte as lowercase hex with
        /// a 0x prefix and a trailing space. For example, bytes 2 and 255 print "0x2 0xff ". A null
        /// reply leaves only the header.
        /// </summary>
        private void DisplayMessage(byte[] recvTele)
        {
            richTextBox1.AppendText(Environment.NewLine);
            richTextBox1.AppendText("CR50 -> PC");
            if (recvTele == null)
            {
                return;
            }
            richTextBox1.AppendText(Environment.NewLine);

            foreach (var b in recvTele)
            {
                richTextBox1.AppendText(string.Format("0x{0:x} ", b));
            }
        }
        #endregion


        private void BACmd_Click(object sender, EventArgs e)
        {
            // With no selection, SelectedItem is null and an empty byte array is sent.
            var selectedCmd = cmbBACmd.SelectedItem as string;
            byte [] cmd = System.Text.Encoding.ASCII.GetBytes(selectedCmd ?? string.Empty);
            m_telegramService.SetParameterRequest(cmd, m_lookup, OnTransactionCB);
        }

        private void btnBBCmd_Click(object sender, EventArgs e)
        {
            // Parses the selected hex text, so "1f" gives 31 and "FF" gives 255, and sends it as a
            // one-byte status request.
            byte cmd = Convert.ToByte((string) cmbBBcmd.SelectedItem, 16);

            m_telegramService.GetStatusRequest(new byte[] { cmd }, m_lookup, OnTransactionCB);

        }


        #region Toolstrip Control
        void btnClear_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
        }

        private void ChannelSubscriptionChanged(bool subscribed)
        {
            SetSubscribeBtnText(subscribed);
        }

        /// <summary>
        /// The caption names the action a click will take, which is the opposite of the current
        /// state.
        /// </summary>
        private void SetSubscribeBtnText(bool subscribed)
        {
            if (subscribed)
            {
                m_btnSubscribe.Text = "UnsubscribeChannel";
            }
            else
            {
                m_btnSubscribe.Text = "SubscribeChannel";
            }
        }

        private void m_btnSubscribe_Click(object sender, EventArgs e)
        {
            if (m_transactionService.ChannelIsSubscribed)
            {
                m_transactionService.UnsubscribeChannel();
            }
            else
            {
                // Subscribing goes out as a transaction with an empty payload and the
                // SubscribeChannel request type, while unsubscribing is a direct call. The reply
                // is displayed like any other.
                m_transactionService.TransactionRequest(m_telegramService.CreateInvokeId(), new byte[] { },
                                                        m_lookup, OnTransactionCB, 10, StdProtocol.eRequestType.SubscribeChannel);

            }
        }
        #endregion

    }
}
