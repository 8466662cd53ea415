/*
 * Shows I&M data in two parts: four editable text parameters (function, location, installation
 * date, descriptor) that come from the model data service found under "PnIm", and read-only I&M0
 * and I&M4 values read from the connected device by a transaction request. When the control gets a
 * parent, it loads the editable values and validates them. It then clears their modified markers
 * and subscribes to parameter-change and after-save events. Losing the parent removes those two
 * subscriptions. Selecting the assigned tree node or a change in connection state calls
 * RequestData, which empties every read-only field and, when connected, sends a request. The
 * request's callback fills the Dev column from Im0Scanner and the Box column from Im0PnBox. The
 * constructor looks up every service once, and each one stays null if the lookup is null or does
 * not contain it.
 */
using System;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.Common.Utils;
using Telnelin.Interop;
using Telnelin.LogService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.I18N;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;

using Alrotra.RS.Common;
using Alrotra.RS.Common.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// Settings page showing and editing the PROFINET I&amp;M data.
    /// </summary>
    public partial class PnImSupportCtrl : DtmAppContent
    {
        //==============================

        #region private member

        private Lookup m_lookup;

        /// <summary>
        /// Source of the four editable values and of the IsDirty flag that decides whether modified
        /// markers may be cleared; if it is null, UpdateValues returns without touching the edit
        /// controls.
        /// </summary>
        private IModelDataService m_pnImService = null;        

        /// <summary>
        /// Supplies the language used for validation messages, the resource strings and the
        /// translation of the control itself.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;

        /// <summary>
        /// Raises connection-state changes for the whole lifetime of the control, and PnIm
        /// parameter changes and after-save notifications while the control has a parent.
        /// </summary>
        private EventClient m_eventClient = null;
        /// <summary>
        /// Its Connected flag decides whether RequestData sends a request or shows the no-device
        /// message.
        /// </summary>
        private IRS6045TransactionService m_transService = null;

        /// <summary>
        /// Stays null when no log service is found; every use checks for null first.
        /// </summary>
        private log4net.ILog m_logger = null;        

        #endregion

        //==============================

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PnImSupportCtrl"/> class.
        /// </summary>
        /// <param name="lookup">The lookup container.</param>
        public PnImSupportCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;

            // With a null lookup the services, culture switcher, event client and logger all stay
            // null.
            if (m_lookup != null)
            {
                m_pnImService = ModelServiceSelector.LookFor(m_lookup, "PnIm");

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_eventClient = m_lookup.LookFor<EventClient>();

                m_transService = m_lookup.LookFor<IRS6045TransactionService>();

                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                // The logger is named after the runtime type, so a derived class logs under its
                // own name.
                if (logService != null) m_logger = logService.GetLogger(this.GetType().ToString());
            }

            // Runs first so that the child controls exist before InitializeBinding and before the
            // language is applied to this control.
            this.InitializeComponent();
            this.InitializeBinding();

            // A connection change re-reads the device values, but OnConnectionStateChanged passes
            // it on only while the control has a parent.
            if (m_eventClient != null) m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;

            if (m_cultureSwitcher != null) m_cultureSwitcher.ApplyLanguage(this);
        }

        #endregion

        //==============================

        #region properties

        /// <summary>
        /// Sets the assigned tree node.
        /// </summary>
        /// <value>The assigned node.</value>
        public override LeTreeNode AssignedNode
        {
            set
            {
                // The base setter runs first so that the getter below already returns the new
                // node.
                base.AssignedNode = value;

                if (this.AssignedNode != null)
                {
                    // Each selection of the node calls OnAfterSelect, so the device values are
                    // read again every time the page is chosen.
                    this.AssignedNode.AfterSelectAction = OnAfterSelect;
                }
            }
        }
        #endregion

        //==============================

        #region methods

        /// <summary>
        /// Called when [connection state changed].
        /// </summary>
        /// <param name="e">The <see cref="Telnelin.TransactionService.ConnectionStateChangedEventArgs"/> instance containing the event data.</param>
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Requests are made only while the page is shown; RequestData checks the same
            // condition again.
            if (this.Parent != null) this.RequestData();
        }


        /// <summary>
        /// Refreshes the values and (un)subscribes the parameter events when the control is shown or removed.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.Parent != null)
            {
                // m_parentAppPanel comes from the base class; its action area is hidden while this
                // page is shown.
                if (this.m_parentAppPanel != null) this.m_parentAppPanel.ActionArea.Hide();

                // Order matters: values are loaded first, then the checks validate the freshly
                // loaded text, then the modified markers set by loading are cleared.
                this.UpdateValues();

                // Syntactic plausibility?
                this.CheckFunction();
                this.CheckLocation();
                this.CheckInstDate();
                this.CheckDescriptor();

                // Clears the markers only when the service has no unsaved changes, so edits that
                // have not been saved keep their markers.
                this.ResetAllModifedParamStates();

                if (this.m_eventClient != null)
                {
                    // These two handlers are bound to having a parent: they are added here and
                    // removed in the else branch, so a hidden page does not react to them.
                    this.m_eventClient.PnIm_ParameterValueChanged += Parameter_ValueChanged;
                    this.m_eventClient.OnAfterSave += ResetAllModifedParamStates;
                }
            }
            else
            {
                if (this.m_eventClient != null)
                {
                    this.m_eventClient.PnIm_ParameterValueChanged -= Parameter_ValueChanged;
                    this.m_eventClient.OnAfterSave -= ResetAllModifedParamStates;
                }
            }
        }

        protected virtual void UpdateValues()
        {
            // Without the PnIm service the edit controls keep whatever text they already have.
            if (m_pnImService == null) return;

            this.m_pnImService.EditCtrlSetValue(this.m_txtFunction);
            this.m_pnImService.EditCtrlSetValue(this.m_txtLocation);
            this.m_pnImService.EditCtrlSetValue(this.m_txtInstDate);
            this.m_pnImService.EditCtrlSetValue(this.m_txtDescriptor);
        }

        protected virtual void Parameter_ValueChanged(IParameter param)
        {
            if (param == null)
                return;

            // The parameter ID is reduced to its instance-only path before it is compared with
            // each control's Id; the else-if chain updates at most one control, and an ID that
            // matches none is ignored.
            string id = PathTool.ToInstanceOnlyPath(param.ID);

            if (id.Equals(this.m_txtFunction.Id))
            {
                // Order: mark as modified, reload the text from the service, then validate the
                // reloaded text so the invalid marker matches what is shown.
                this.m_txtFunction.ParamStatus.Modified = true;
                this.m_pnImService.EditCtrlSetValue(this.m_txtFunction);
                this.CheckFunction();
            }
            else if (id.Equals(this.m_txtLocation.Id))
            {
                this.m_txtLocation.ParamStatus.Modified = true;
                this.m_pnImService.EditCtrlSetValue(this.m_txtLocation);
                this.CheckLocation();
            }
            else if (id.Equals(this.m_txtInstDate.Id))
            {
                this.m_txtInstDate.ParamStatus.Modified = true;
                this.m_pnImService.EditCtrlSetValue(this.m_txtInstDate);
                this.CheckInstDate();
            }
            else if (id.Equals(this.m_txtDescriptor.Id))
            {
                this.m_txtDescriptor.ParamStatus.Modified = true;
                this.m_pnImService.EditCtrlSetValue(this.m_txtDescriptor);
                this.CheckDescriptor();
            }
        }

        protected virtual void ResetAllModifedParamStates()
        {
            // Example: after a save with IsDirty false, all four markers are cleared; if any
            // change is still unsaved, IsDirty is true and none of them is cleared.
            if (this.m_pnImService.IsDirty == false)
            {
                this.m_txtFunction.ParamStatus.Modified = false;
                this.m_txtLocation.ParamStatus.Modified = false;
                this.m_txtInstDate.ParamStatus.Modified = false;
                this.m_txtDescriptor.ParamStatus.Modified = false;
            }
        }

        private void CheckFunction()
        {
            // The validator returns an empty or null string for acceptable text and otherwise a
            // message, which is stored in the invalid-modified status in the current language; the
            // parameter name is passed so it can appear in that message.
            string msg = PnImModelValidator.CheckVisibleStringISO646(this.m_txtFunction.EditCtrl.Text, 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtFunction.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg))
            {
                this.m_txtFunction.ParamStatus.InvalidModified = false;
            }
            else
            {
                this.m_txtFunction.ParamStatus.SetInvalidModified(msg, this.m_cultureSwitcher.Language);
            }
        }

        private void Function_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace pass unchecked; any other key is validated as a
            // one-character string.
            if (Char.IsControl(e.KeyChar)) return;

            string msg = PnImModelValidator.CheckVisibleStringISO646(e.KeyChar.ToString(), 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtFunction.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg) == false)
            {
                MessageBox.Show(this, msg, this.m_txtFunction.ParamNameCtrl.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Marking the key as handled drops the character; the caret is then put at the end
                // of the text, after the warning dialog is closed.
                e.Handled = true;

                // Set cursor to end
                this.m_txtFunction.EditCtrl.Select(this.m_txtFunction.EditCtrl.Text.Length, 0);     
            }
        }
        
        private void CheckLocation()
        {
            // Same validation rule as CheckFunction, applied to the location text.
            string msg = PnImModelValidator.CheckVisibleStringISO646(this.m_txtLocation.EditCtrl.Text, 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtLocation.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg))
            {
                this.m_txtLocation.ParamStatus.InvalidModified = false;
            }
            else
            {
                this.m_txtLocation.ParamStatus.SetInvalidModified(msg, this.m_cultureSwitcher.Language);
            }
        }

        private void Location_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same keystroke filter as Function_KeyPress, applied to the location control.
            if (Char.IsControl(e.KeyChar)) return;

            string msg = PnImModelValidator.CheckVisibleStringISO646(e.KeyChar.ToString(), 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtLocation.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg) == false)
            {
                MessageBox.Show(this, msg, this.m_txtLocation.ParamNameCtrl.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Handled = true;

                // Set cursor to end
                this.m_txtLocation.EditCtrl.Select(this.m_txtLocation.EditCtrl.Text.Length, 0);   
            }
        }
        
        private void CheckInstDate()
        {
            // The installation date uses its own date check, which, unlike the other three fields,
            // does not receive the parameter name.
            string msg = PnImModelValidator.CheckInstDateString(this.m_txtInstDate.EditCtrl.Text, 
                                                                m_cultureSwitcher.Language);
            if (string.IsNullOrEmpty(msg))
            {
                this.m_txtInstDate.ParamStatus.InvalidModified = false;
            }
            else
            {
                this.m_txtInstDate.ParamStatus.SetInvalidModified(msg, this.m_cultureSwitcher.Language);
            }
        }

        private void CheckDescriptor()
        {
            // Same validation rule as CheckFunction, applied to the descriptor text.
            string msg = PnImModelValidator.CheckVisibleStringISO646(this.m_txtDescriptor.EditCtrl.Text, 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtDescriptor.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg))
            {
                this.m_txtDescriptor.ParamStatus.InvalidModified = false;
            }
            else
            {
                this.m_txtDescriptor.ParamStatus.SetInvalidModified(msg, this.m_cultureSwitcher.Language);
            }
        }

        private void Descriptor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same keystroke filter as Function_KeyPress, applied to the descriptor control.
            if (Char.IsControl(e.KeyChar)) return;

            string msg = PnImModelValidator.CheckVisibleStringISO646(e.KeyChar.ToString(), 
                                                                     m_cultureSwitcher.Language, 
                                                                     this.m_txtDescriptor.ParamNameCtrl.Text);
            if (string.IsNullOrEmpty(msg) == false)
            {
                MessageBox.Show(this, msg, this.m_txtDescriptor.ParamNameCtrl.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Handled = true;

                // Set cursor to end
                this.m_txtDescriptor.EditCtrl.Select(this.m_txtDescriptor.EditCtrl.Text.Length, 0);   
            }
        }

        /// <summary>
        /// Called when node is selected.
        /// </summary>
        /// <param name="args">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        public void OnAfterSelect(TreeViewEventArgs args)
        {
            // Public so that it can be assigned as the node's AfterSelectAction in the
            // AssignedNode setter.
            this.RequestData();
        }

        /// <summary>
        /// Requests the data in sensor.
        /// </summary>
        private void RequestData()
        {
            // Nothing is cleared or requested while the page has no parent.
            if (this.Parent== null) return;

            try
            {
                // Every read-only field and the message label are emptied first, so a skipped or
                // failed request leaves no values from an earlier read on screen.
                this.m_txtDevManufacturerId.Text = String.Empty;
                this.m_txtBoxManufacturerId.Text = String.Empty;                

                this.m_txtDevOrderId.Text = String.Empty;
                this.m_txtBoxOrderId.Text = String.Empty;                

                this.m_txtDevSerialNumber.Text = String.Empty;
                this.m_txtBoxSerialNumber.Text = String.Empty;                

                this.m_txtDevHardwareRevision.Text = String.Empty;
                this.m_txtBoxHardwareRevision.Text = String.Empty;                

                this.m_txtDevSoftwareRevision.Text = String.Empty;
                this.m_txtBoxSoftwareRevision.Text = String.Empty;                

                this.m_txtDevRevisionCounter.Text = String.Empty;
                this.m_txtBoxRevisionCounter.Text = String.Empty;                

                this.m_txtDevProfileId.Text = String.Empty;
                this.m_txtBoxProfileId.Text = String.Empty;                

                this.m_txtDevProfileSpecificType.Text = String.Empty;
                this.m_txtBoxProfileSpecificType.Text = String.Empty;                

                this.m_txtDevImVersion.Text = String.Empty;
                this.m_txtBoxImVersion.Text = String.Empty;                

                this.m_txtDevImSupportet.Text = String.Empty;
                this.m_txtBoxImSupportet.Text = String.Empty;                

                this.m_txtSignature.Text = String.Empty;

                this.m_lblMessage.Text = String.Empty;

                if ((this.m_transService != null) && (this.m_transService.Connected))
                {
                    // The request is sent with a new GUID as its identifier, its serialized bytes,
                    // its header type and destination, and OnPnImConstParameterTransactionCB as
                    // the callback that receives the result.
                    TelePnImConstParamReq telegram = new TelePnImConstParamReq();

                    // Send request via transaction service
                    this.m_transService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                           telegram.Serialize(),
                                                           this.m_lookup,
                                                           this.OnPnImConstParameterTransactionCB,
                                                           telegram.Header2Type,
                                                           telegram.Header2Dest);
                }
                else 
                {
                    // Without a connected transaction service, the fields stay empty and a
                    // localized no-device message is shown instead.
                    this.m_lblMessage.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MessageNoDeviceConnected", this.m_cultureSwitcher.Language);
                }
            }
            catch (Exception ex)
            {
                // Any exception while clearing or sending is logged when a logger exists, and is
                // then shown in an error dialog.
                if (m_logger != null) m_logger.Error("PnImSupportCtrl.RequestData:" + ex.Message, ex);

                this.ShowPnImParamErrorMessage(ex);
            }
        }

        public void OnPnImConstParameterTransactionCB(ITransactionCommand command)
        {

            try
            {
                // When the command carries an exception, only the message label is cleared, so the
                // fields stay empty as RequestData left them.
                if (command.Exception == null)
                {
                    // The received bytes are turned into a response; each row then takes its Dev
                    // value from Im0Scanner and its Box value from Im0PnBox.
                    TelePnImConstParamRes res = new TelePnImConstParamRes();
                    res.Deserialize(command.RecvData);

                    // Manufacturer ID, software revision and I&M version go through their own
                    // formatters; order ID and serial number are shown as received, hardware
                    // revision and revision counter through ToString, and the profile ID,
                    // profile-specific type and supported flags as hex strings.
                    this.m_txtDevManufacturerId.Text = PnImSupportFormater.FormatManufacturerId(res.Content.Im0Scanner.ManufacturerId);
                    this.m_txtBoxManufacturerId.Text = PnImSupportFormater.FormatManufacturerId(res.Content.Im0PnBox.ManufacturerId);
                    
                    this.m_txtDevOrderId.Text = res.Content.Im0Scanner.OrderId;
                    this.m_txtBoxOrderId.Text = res.Content.Im0PnBox.OrderId;
                    
                    this.m_txtDevSerialNumber.Text = res.Content.Im0Scanner.SerialNumber;
                    this.m_txtBoxSerialNumber.Text = res.Content.Im0PnBox.SerialNumber;
                    
                    this.m_txtDevHardwareRevision.Text = res.Content.Im0Scanner.HardwareRevision.ToString();
                    this.m_txtBoxHardwareRevision.Text = res.Content.Im0PnBox.HardwareRevision.ToString();
                    
                    this.m_txtDevSoftwareRevision.Text = PnImSupportFormater.FormatSoftwareRevision(res.Content.Im0Scanner.SoftwareRevision);
                    this.m_txtBoxSoftwareRevision.Text = PnImSupportFormater.FormatSoftwareRevision(res.Content.Im0PnBox.SoftwareRevision);
                    
                    this.m_txtDevRevisionCounter.Text = res.Content.Im0Scanner.RevisionCounter.ToString();
                    this.m_txtBoxRevisionCounter.Text = res.Content.Im0PnBox.RevisionCounter.ToString();
                    
                    this.m_txtDevProfileId.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0Scanner.ProfileId);
                    this.m_txtBoxProfileId.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0PnBox.ProfileId);
                    
                    this.m_txtDevProfileSpecificType.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0Scanner.ProfileSpecificType);
                    this.m_txtBoxProfileSpecificType.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0PnBox.ProfileSpecificType);

                    this.m_txtDevImVersion.Text = PnImSupportFormater.FormatImVersion(res.Content.Im0Scanner.ImVersion);
                    this.m_txtBoxImVersion.Text = PnImSupportFormater.FormatImVersion(res.Content.Im0PnBox.ImVersion);
                    
                    this.m_txtDevImSupportet.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0Scanner.ImSupported);
                    this.m_txtBoxImSupportet.Text = PnImSupportFormater.FormatToHexString(res.Content.Im0PnBox.ImSupported);

                    // The signature is the only value taken from the I&M4 part of the response,
                    // and it uses a different formatting helper from the I&M0 rows.
                    this.m_txtSignature.Text = FormatTool.FormatSignature(res.Content.Im4.Signature);
                }
                else
                {
                    this.m_lblMessage.Text = String.Empty;
                }
            }
            catch (Exception exx)
            {
                // A failure while deserializing or formatting clears the message label, logs the
                // error and shows the dialog; fields that were filled before the failure keep
                // their values.
                this.m_lblMessage.Text = String.Empty;

                if (m_logger != null) m_logger.Error("Error in PnImSupportCtrl:OnPnImConstParameterTransactionCB !", exx);

                this.ShowPnImParamErrorMessage(exx);
            }
        }

        private void ShowPnImParamErrorMessage(Exception ex)
        {
            // The dialog title is the name of the root parameter set of the PnIm service.
            string error = m_pnImService.ParamContainer.GetRootParameterSet().Name;
            
            string msg = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgErrorPnImParam", this.m_cultureSwitcher.Language);
            // The exception text is added after a blank line; for example, a localized message "M"
            // and an exception message "E" give "M", an empty line, then "E".
            if ((ex != null) && (string.IsNullOrEmpty(ex.Message) == false)) msg += Environment.NewLine + Environment.NewLine + ex.Message;
            
            MessageBox.Show(msg, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
