/*
 * Reads a device's fieldbus IP parameters (the dynamic-IP flag, address, subnet mask, gateway and
 * DNS) and shows them in this control. Selecting the assigned tree node and any connection-state
 * change both lead to RequestData. RequestData resets the fields and, when the transaction service
 * reports a connection, sends a TeleFbIpParamReq. The reply arrives in
 * OnFieldbusIpParameterTransactionCB, which fills the fields from the deserialized response or
 * resets them. Services come from the Lookup in the constructor and stay null if it has none, and
 * caught exceptions are logged when a logger exists and shown in a message box.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using log4net;
using Telnelin.Services;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using Telnelin.Net;
using Alrotra.RS.Common;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045UI.Settings
{
    public partial class PnIPAddressCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        /// <summary>
        /// Placeholder written into all four address fields whenever data is cleared: before each
        /// request, on a failed transaction and after an exception.
        /// </summary>
        private const string DEFAULT_IP_VAL = "0.0.0.0";

        private Lookup m_lookup = null;
        private IRS6045TransactionService m_transService = null;
        private EventClient m_eventClient;
        private ILog m_logger = null;
        private IDeviceIdentityService<IdentParamsRsl400> m_identityService = null;
        /// <summary>
        /// Its Language selects the culture for every resource string this control reads.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        public override Ixmerix.UIControlLibrary.LeTreeNode AssignedNode
        {
            set
            {
                base.AssignedNode = value;
                // Registration repeats on every assignment so that selecting the node calls
                // RequestData through OnAfterSelect; a null node is stored but gets no action.
                if (AssignedNode != null)
                {
                    AssignedNode.AfterSelectAction = OnAfterSelect;
                }
            }//set 
        }//AssignedNode

        public PnIPAddressCtrl(Lookup lookup) : base(lookup)
        {
            m_lookup = lookup;
            // With a null lookup every service field stays null, so no connection-state events
            // arrive and no request is ever sent.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                Telnelin.LogService.ILogService logservice = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logservice != null)
                {
                    m_logger = logservice.GetLogger(this.GetType().ToString());
                }//if
            }//if
            // Runs after InitializeComponent so the child controls already exist when the language
            // is applied to them.
            InitializeComponent();
            if (m_cultureSwitcher != null)
                m_cultureSwitcher.ApplyLanguage(this);
            if (m_eventClient!=null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }
        }

        private void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            // Refreshes only while the control is hosted; RequestData repeats this check, so this
            // one only skips the call.
            if (this.Parent != null)
                RequestData();
        }

        /// <summary>
        /// The empty body means a parent change neither starts a read nor runs the base class
        /// handling.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
        }

        public void OnAfterSelect(TreeViewEventArgs args)
        {
            RequestData();
        }

        private void RequestData()
        {
            if (this.Parent == null)             
                return;

            try
            {
                // Clearing before sending keeps values from an earlier read off screen while the
                // reply is pending or if none arrives.
                m_checkBoxDynamicIP.Checked = false;
                m_ipCtrlIpAddress.Text = DEFAULT_IP_VAL;
                m_ipCtrlSubnet.Text = DEFAULT_IP_VAL;
                m_ipCtrlGateway.Text = DEFAULT_IP_VAL;
                m_ipCtrlDns.Text = DEFAULT_IP_VAL;
                m_lblMessage.Text = string.Empty;    

                if (m_transService != null && m_transService.Connected)
                {
                    
                        // Each call gets a fresh GUID in "D" format (32 hex digits with hyphens)
                        // as its transaction id, and the reply is routed to
                        // OnFieldbusIpParameterTransactionCB using the request's header type and
                        // destination.
                        TeleFbIpParamReq request = new TeleFbIpParamReq();
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), request.Serialize(), m_lookup, OnFieldbusIpParameterTransactionCB, request.Header2Type, request.Header2Dest);
               
                }
                else
                {
                    m_lblMessage.Text = Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);
                }//else
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("PnIPAddressCtrl.RequestData:" + ex.Message, ex);
                }//if
                ShowFieldbusIpParamErrorMessage(ex);
            }//catch
        }

        public void OnFieldbusIpParameterTransactionCB(ITransactionCommand command)
        {
            try
            {
                // A transaction that carries an exception only clears the fields and shows no
                // message; only exceptions thrown here, such as while deserializing RecvData,
                // reach the message box.
                if (command.Exception == null)
                {
                    TeleFbIpParamRes response = new TeleFbIpParamRes();
                    response.Deserialize(command.RecvData);

                    m_checkBoxDynamicIP.Checked = response.Content.IpDynamic;
                    m_ipCtrlIpAddress.Text = response.Content.IpAdr;
                    m_ipCtrlSubnet.Text = response.Content.IpSubnetMask;
                    m_ipCtrlGateway.Text = response.Content.IpGatewayAdr;
                    m_ipCtrlDns.Text = response.Content.IpDnsAdr;
                }
                else
                {
                    m_checkBoxDynamicIP.Checked = false;
                    m_ipCtrlIpAddress.Text = DEFAULT_IP_VAL;
                    m_ipCtrlSubnet.Text = DEFAULT_IP_VAL;
                    m_ipCtrlGateway.Text = DEFAULT_IP_VAL;
                    m_ipCtrlDns.Text = DEFAULT_IP_VAL;
                    m_lblMessage.Text = string.Empty;    
                }//else
            }
            catch (Exception ex)
            {
                m_checkBoxDynamicIP.Checked = false;
                m_ipCtrlIpAddress.Text = DEFAULT_IP_VAL;
                m_ipCtrlSubnet.Text = DEFAULT_IP_VAL;
                m_ipCtrlGateway.Text = DEFAULT_IP_VAL;
                m_ipCtrlDns.Text = DEFAULT_IP_VAL;
                m_lblMessage.Text = string.Empty;    
                if (m_logger != null)
                {
                    m_logger.Error("Error in PnIPAddressCtrl:OnFieldbusIpParameterTransactionCB !", ex);
                }//if

                ShowFieldbusIpParamErrorMessage(ex);
            }//catch
        }

        private void ShowFieldbusIpParamErrorMessage(Exception ex)
        {
            // With an exception message "Timeout", the box shows the localized error text, a blank
            // line, then "Timeout"; a null exception or empty message leaves just the localized
            // text, and the caption is the localized NodePnIpAddress string.
            string errMsg = Resources.ResourceManager.GetString("MsgErrorFieldbusIpParam", m_cultureSwitcher.Language);
            if (ex != null && !string.IsNullOrEmpty(ex.Message))
            {
                errMsg = errMsg + Environment.NewLine + Environment.NewLine + ex.Message;
            }//if

            MessageBox.Show(errMsg, Resources.ResourceManager.GetString("NodePnIpAddress", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
