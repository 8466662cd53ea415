/*
 * A tool strip button that first checks for a connected transaction service, then asks for
 * confirmation, then sends a customer factory reset request. Its callback shows either the success
 * text or an exception's message in a message box on the owner's UI thread. The services are
 * looked up once at construction. A null lookup leaves them null, which the click treats as no
 * device connected.
 */
using System;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Pluto;
using Resources = Alrotra.PlutoUI.Properties.Resources;

namespace Alrotra.PlutoUI.Settings
{
    /// <summary>
    /// Tool strip button of the settings tab (PlutoView sets its text and image): after the user's
    /// Yes it sends the factory reset that the user level may start (TeleCustomerFactoryResetReq)
    /// and reports the device's reply.
    /// </summary>
    public class SettingsFactoryResetItem : Ixmerix.UIControlLibrary.LeToolStripButton
    {
        private readonly Lookup m_lookup;
        private readonly IRS6045TransactionService m_transService;
        private readonly CultureSwitcher m_cultureSwitcher;

        public SettingsFactoryResetItem(Lookup lookup)
        {
            m_lookup = lookup;
            if (lookup != null)
            {
                m_transService = lookup.LookFor<IRS6045TransactionService>();
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Owner is the tool strip that holds the button, and it owns both message boxes.
            IWin32Window owner = Owner;
            if (m_transService == null || !m_transService.Connected)
            {
                MessageBox.Show(owner, GetText("MessageNoDeviceConnected"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(owner, GetText("MsgFactoryResetSettings"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            TeleCustomerFactoryResetReq request = new TeleCustomerFactoryResetReq();
            // The request is sent and the click returns at once; the outcome reaches
            // OnFactoryResetCB.
            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup, OnFactoryResetCB, request.Header2Type, request.Header2Dest);
        }

        private void OnFactoryResetCB(ITransactionCommand command)
        {
            // Success is assumed unless a transport exception or a parse failure replaces the text
            // with that exception's message. The reply's content is not checked beyond parsing.
            string result = GetText("MsgFactoryResetSuccess");
            try
            {
                if (command.Exception != null)
                {
                    // Rethrowing sends the transport error through the same catch as a parse
                    // failure.
                    throw command.Exception;
                }
                new TeleCustomerFactoryResetRes().Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            Control owner = Owner;
            // A strip without a created handle drops the result without showing it.
            if (owner != null && owner.IsHandleCreated)
            {
                owner.BeginInvoke(new Action(() => MessageBox.Show(owner, result, Text, MessageBoxButtons.OK, MessageBoxIcon.Information)));
            }
        }

        private string GetText(string key)
        {
            return Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }
    }
}
