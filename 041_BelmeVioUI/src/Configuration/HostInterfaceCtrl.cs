/*
 * Shows and edits the settings of the first serial host interface: eight parameter controls in two
 * groups are bound to parameter ids through IParameterDataService and kept in a dictionary keyed
 * by id. Each time the page gets a parent, it puts its toolbar button into the shared tool strip,
 * subscribes to save and value-change events, clears the modified flags and reloads every control
 * from the service. Losing the parent undoes the subscriptions and the toolbar entries. The
 * enabled state of the acknowledge group follows the protocol selection, both after each reload
 * and whenever the protocol combo changes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telnelin.Services;
using log4net;
using Telnelin.LogService;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.UIControlLibrary;
using BelmeVio.Parameter;

namespace BelmeVioUI.Configuration
{
    public partial class HostInterfaceCtrl : DtmAppContent
    {
        /// <summary>
        /// Source of every other service field; when it is null those fields all stay null.
        /// </summary>
        private Lookup lookup = null;
        private LeToolStrip toolStripService = null;
        private ToolStripItemList toolStripItems = null;
        private CultureSwitcher cultureSwitcher = null;
        private ILog logger = null;
        private EventClient eventClient = null;
        private DataStorage dataStorage = null;
        private LeTreeView treeView = null;

        private IParameterDataService dataService = null;

        /// <summary>
        /// Maps each parameter id to its control, so the refresh and reset loops reach every bound
        /// control; Dictionary.Add throws on a repeated id, so each Id set below must be distinct.
        /// </summary>
        private Dictionary<string, Control> parameterControls = null;

        public HostInterfaceCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            this.parameterControls = new Dictionary<string, Control>();

            // Must come before the Initialize methods below, which set Ids, texts and handlers on
            // the controls this call creates.
            InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                // The logger is named after the runtime type, so a derived page would log under
                // its own name.
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // The toolbar and both groups read their texts from dataService, which is only set
            // when lookup was not null.
            this.InitializeToolBar();
            this.InitializeSettingsGroupBox();
            this.InitializeAcknowledgeCharacterGroupBox();
        }

        /// <summary>
        /// Parent set means the page is being shown, and null means it is being removed, so
        /// resources taken in one branch are given back in the other.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if(this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // Flags are cleared before the reload, so the page opens showing no pending
                // modifications.
                this.ResetAllVaildModifiedStates();
                this.UpdateParameterControls();
            }
            else
            {
                // Unsubscribing keeps a page that is no longer shown from reacting to save or
                // value events.
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParmeterValueChanged;

                if(this.toolStripItems != null)
                {
                    // Only the items this page added are removed; other entries in the shared tool
                    // strip stay.
                    foreach (ToolStripItem item in this.toolStripItems)
                    {
                        this.toolStripService.Items.Remove(item);
                    }
                }
            }

            base.OnParentChanged(e);
        }

        private void InitializeToolBar()
        {
            LeToolStripButton toolStripButton = null;

            // The buttons are built once here but only enter the shared tool strip while the page
            // has a parent.
            this.toolStripItems = new ToolStripItemList(10);

            // reset to factory defaults
            toolStripButton = new LeToolStripButton();
            toolStripButton.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            toolStripButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            toolStripButton.Click += OnResetToFactoryDefaultButtonClick;
            this.toolStripItems.Add(toolStripButton);
        }

        /// <summary>
        /// The service resets the stored values, and the controls are then reloaded so the page
        /// shows the defaults and the dependent enabled states.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            this.dataService.ResetToFactoryDefault();
            this.UpdateParameterControls();
        }

        /// <summary>
        /// For each control the Id is set first, because GetString and BindParamCtrl both use it,
        /// and registering it in parameterControls includes it in later reloads.
        /// </summary>
        private void InitializeSettingsGroupBox()
        {
            this.HostInterfaceSettingsGroupBox.Text = this.dataService.GetString("communication.serial_0.settings");

            this.baudRateCtrl.Id = "communication.serial_0.baudrate";
            this.baudRateCtrl.Unit.Text = "Baud";
            this.baudRateCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.baudRateCtrl.Id);
            this.dataService.BindParamCtrl(this.baudRateCtrl);
            this.parameterControls.Add(this.baudRateCtrl.Id, this.baudRateCtrl);

            this.dataModeCtrl.Id = "communication.serial_0.datamode";
            this.dataModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.dataModeCtrl.Id);
            this.dataService.BindParamCtrl(this.dataModeCtrl);
            this.parameterControls.Add(this.dataModeCtrl.Id, this.dataModeCtrl);

            this.handshakeCtrl.Id = "communication.serial_0.handshake";
            this.handshakeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.handshakeCtrl.Id);
            this.dataService.BindParamCtrl(this.handshakeCtrl);
            this.parameterControls.Add(this.handshakeCtrl.Id, this.handshakeCtrl);

            this.protocolCtrl.Id = "communication.serial_0.protocol";
            this.protocolCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.protocolCtrl.Id);
            this.dataService.BindParamCtrl(this.protocolCtrl);
            this.parameterControls.Add(this.protocolCtrl.Id, this.protocolCtrl);

            // Reacts to the user's selection directly, so the acknowledge group toggles at once
            // without a full reload.
            this.protocolCtrl.EditCtrl.SelectedValueChanged += OnProtocolChanged;
        }

        /// <summary>
        /// The two character controls are drop-down selections, and the timeout and delay are
        /// numeric values shown in milliseconds.
        /// </summary>
        private void InitializeAcknowledgeCharacterGroupBox()
        {
            this.acknowledgeCharacterGroupBox.Text = this.dataService.GetString("communication.serial_0.acknowledge");

            this.ackCharacterCtrl.Id = "communication.serial_0.acknowledge.positive_acknowledge_character";
            this.ackCharacterCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.ackCharacterCtrl.Id);
            this.dataService.BindParamCtrl(this.ackCharacterCtrl);
            this.parameterControls.Add(this.ackCharacterCtrl.Id, this.ackCharacterCtrl);

            this.nakCharacterCtrl.Id = "communication.serial_0.acknowledge.negative_acknowledge_character";
            this.nakCharacterCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.nakCharacterCtrl.Id);
            this.dataService.BindParamCtrl(this.nakCharacterCtrl);
            this.parameterControls.Add(this.nakCharacterCtrl.Id, this.nakCharacterCtrl);

            this.timeoutAckCtrl.Id = "communication.serial_0.acknowledge.timeout_ack";
            this.timeoutAckCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.timeoutAckCtrl.Id);
            this.timeoutAckCtrl.Unit.Text = "ms";
            this.dataService.BindParamCtrl(this.timeoutAckCtrl);
            this.parameterControls.Add(this.timeoutAckCtrl.Id, this.timeoutAckCtrl);

            this.delayTimeAfterNakCtrl.Id = "communication.serial_0.acknowledge.delay_after_nak";
            this.delayTimeAfterNakCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.delayTimeAfterNakCtrl.Id);
            this.delayTimeAfterNakCtrl.Unit.Text = "ms";
            this.dataService.BindParamCtrl(this.delayTimeAfterNakCtrl);
            this.parameterControls.Add(this.delayTimeAfterNakCtrl.Id, this.delayTimeAfterNakCtrl);
        }

        /// <summary>
        /// After a save the stored values match the controls, so the modified marks are cleared
        /// before the reload.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllVaildModifiedStates();

            this.UpdateParameterControls();
        }

        /// <summary>
        /// Each control type has its own ParamStatus, so the control is cast to each known type in
        /// turn; a control of any other type is skipped.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectControl = control as SelectParamCtrl;
                if (selectControl != null)
                {
                    selectControl.ParamStatus.Modified = false;
                    continue;
                }

                NumericParamCtrl numericControl = control as NumericParamCtrl;
                if (numericControl != null)
                {
                    numericControl.ParamStatus.Modified = false;
                    continue;
                }

                CheckParamCtrl checkControl = control as CheckParamCtrl;
                if (checkControl != null)
                {
                    checkControl.ParamStatus.Modified = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Any parameter change reported by the event client reloads the whole page, not just the
        /// changed control.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            this.UpdateParameterControls();
        }

        /// <summary>
        /// The same cast chain as above picks the matching UpdateParamCtrl overload for each
        /// registered control.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectControl = control as SelectParamCtrl;
                if (selectControl != null)
                {
                    this.dataService.UpdateParamCtrl(selectControl);
                    continue;
                }

                NumericParamCtrl numericControl = control as NumericParamCtrl;
                if (numericControl != null)
                {
                    this.dataService.UpdateParamCtrl(numericControl);
                    continue;
                }

                CheckParamCtrl checkControl = control as CheckParamCtrl;
                if (checkControl != null)
                {
                    this.dataService.UpdateParamCtrl(checkControl);
                    continue;
                }
            }

            // Runs last, so it reads the protocol value that was just reloaded.
            this.UpdateDependantControls();
        }

        /// <summary>
        /// The group and all four of its controls get the same flag; for example, when
        /// GetAcknowledgeState returns false, the ACK, NAK, timeout and delay controls are all
        /// disabled, and each child's own Enabled flag matches the group's.
        /// </summary>
        private void UpdateDependantControls()
        {
            bool isAcknowledgeEnabled = ConfigurationHelper.GetAcknowledgeState(this.protocolCtrl);

            this.acknowledgeCharacterGroupBox.Enabled = isAcknowledgeEnabled;
            this.ackCharacterCtrl.Enabled = isAcknowledgeEnabled;
            this.nakCharacterCtrl.Enabled = isAcknowledgeEnabled;
            this.delayTimeAfterNakCtrl.Enabled = isAcknowledgeEnabled;
            this.timeoutAckCtrl.Enabled = isAcknowledgeEnabled;
        }

        private void OnProtocolChanged(object sender, EventArgs e)
        {
            this.UpdateDependantControls();
        }
    }
}
