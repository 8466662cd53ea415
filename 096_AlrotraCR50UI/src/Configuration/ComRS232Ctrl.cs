/*
 * A WinForms view that shows a device's RS232 serial settings, handshaking, timing and framing,
 * and output-format options, with each control bound by a string Id to a parameter in the
 * IParameterDataService taken from the lookup. The constructor resolves services, builds the
 * controls, sets localized labels and then binds them, in that order. Attaching the view to a
 * parent subscribes it to the after-save event, clears the modified markers when the data service
 * holds no unsaved changes, and refreshes the output-format controls. Detaching it unsubscribes
 * again. The transmit-length-first-null option is enabled only while the transmit-code-length
 * checkbox is checked.
 */
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.CR50.Parameter;
using Ixmerix.UIControlLibrary;
using System;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.Help;

namespace Alrotra.CR50UI.Configuration
{
    /// <summary>
    /// This view displays the RS232 parameters. The constructor gets the services it needs from
    /// the lookup, builds the controls with InitializeComponent(), sets the localized strings in
    /// InitializeContent() and binds the parameter controls in InitializeBinding().
    /// </summary>
    public partial class ComRS232Ctrl : DtmAppContentBase
    {
        /// <summary>
        /// Service locator passed to the public constructor; every service field below is filled
        /// from it.
        /// </summary>
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;

        private log4net.ILog logger;

        private EventClient eventClient;

        private DataStorage dataStorage;
        private IParameterDataService dataService;

        /// <summary>
        /// Backing store for BaudRate only; nothing in this class reads it or copies it to or from
        /// baudRateParamCtrl.
        /// </summary>
        private int baudRate;

        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        /// <summary>
        /// Default Constructor for ComRS232Ctrl.
        /// </summary>
        /// <param name="lookup"></param>
        public ComRS232Ctrl(Lookup lookup)
        {
            this.lookup = lookup;
            // Must run first, because InitializeContent and InitializeBinding set text and Ids on
            // the controls it creates.
            InitializeComponent();

            // Services are looked up only when a lookup was given; otherwise the fields keep their
            // default null.
            if (this.lookup != null)
            {
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                dataStorage = this.lookup.LookFor<DataStorage>();
                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Labels are set before binding and before ApplyLanguage, which is handed the fully
            // built control.
            InitializeContent();
            InitializeBinding();

            cultureSwitcher.ApplyLanguage(this);
            logger.Debug("Control started");
        }

        /// <summary>
        /// Creates the control without calling InitializeComponent, so an instance made this way
        /// has no child controls, services or bindings.
        /// </summary>
        private ComRS232Ctrl()
        {

        }

        /// <summary>
        /// This method initializes all onscreen strings, using the language resource file.
        /// </summary>
        private void InitializeContent()
        {
            // Group box text
            rs232ParameterGroupBox.Text = Resource1.rs232_parameter;

            // Control Headers
            baudRateParamCtrl.ParamNameCtrl.Text = Resource1.baud_rate;
            dataBitsParamCtrl.ParamNameCtrl.Text = Resource1.data_bit;
            parityParamCtrl.ParamNameCtrl.Text = Resource1.parity_bit;
            stopBitsParamCtrl.ParamNameCtrl.Text = Resource1.stop_bit;
            messageTerminatorParamCtrl.ParamNameCtrl.Text = Resource1.message_terminator;

            handshakingGroupBox.Text = Resource1.handshake_settings;
            handshakingParamCtrl.ParamNameCtrl.Text = Resource1.handshaking;
            ackNakResponseTimeParamCtrl.ParamNameCtrl.Text = Resource1.ack_nak_response_time;

            timingFramingGroupBox.Text = Resource1.timing_framing;
            interCharacterDelayCtrl.ParamNameCtrl.Text = Resource1.inter_character_delay;
            interMessageDelayCtrl.ParamNameCtrl.Text = Resource1.inter_message_delay;

            outputFormatGroupBox.Text = Resource1.prefix_postfix_settings;
            transmitCodeLengthAsPostfixCtrl.CheckBox.Text = Resource1.transmit_code_length_prefix;
            transmitLengthFirstNullCtrl.CheckBox.Text = Resource1.transmit_length_first_null;
            addPrefixCharCtrl.ParamNameCtrl.Text = Resource1.add_prefix_data;
            addPostfixCharCtrl.ParamNameCtrl.Text = Resource1.add_postfix_data;
            codeIdEnabledCtrl.ParamNameCtrl.Text = Resource1.code_id_enabled;
            noReadStringEnabledCtrl.CheckBox.Text = Resource1.no_read_string_enabled;
            noReadStringCtrl.ParamNameCtrl.Text = Resource1.no_read_string;
        }

        /// <summary>
        /// This method binds the parameter controls to their parameters.
        /// </summary>
        private void InitializeBinding()
        {
            // RS232 PARAMETERS
            baudRateParamCtrl.Id = "CR50.rs_232.baud_rate";
            // Each control gets its parameter Id just before BindParamCtrl is called with it, and
            // each one sends its DisplayHelp event to the same inherited DisplayHelp handler.
            dataService.BindParamCtrl(baudRateParamCtrl);
            baudRateParamCtrl.DisplayHelp += DisplayHelp;

            dataBitsParamCtrl.Id = "CR50.rs_232.data_bit";
            dataService.BindParamCtrl(dataBitsParamCtrl);
            dataBitsParamCtrl.DisplayHelp += DisplayHelp;

            parityParamCtrl.Id = "CR50.rs_232.parity_bit";
            dataService.BindParamCtrl(parityParamCtrl);
            parityParamCtrl.DisplayHelp += DisplayHelp;

            stopBitsParamCtrl.Id = "CR50.rs_232.stop_bit";
            dataService.BindParamCtrl(stopBitsParamCtrl);
            stopBitsParamCtrl.DisplayHelp += DisplayHelp;

            messageTerminatorParamCtrl.Id = "CR50.rs_232.message_terminator";
            dataService.BindParamCtrl(messageTerminatorParamCtrl);
            messageTerminatorParamCtrl.DisplayHelp += DisplayHelp;

            handshakingParamCtrl.Id = "CR50.rs_232.handshaking";
            dataService.BindParamCtrl(handshakingParamCtrl);
            handshakingParamCtrl.DisplayHelp += DisplayHelp;

            // These three Ids come from the general_settings group even though their controls sit
            // in the handshaking and timing boxes.
            ackNakResponseTimeParamCtrl.Id = "CR50.general_settings.ack_nak_response_time";
            dataService.BindParamCtrl(ackNakResponseTimeParamCtrl);
            ackNakResponseTimeParamCtrl.DisplayHelp += DisplayHelp;

            interCharacterDelayCtrl.Id = "CR50.general_settings.inter_character_delay";
            dataService.BindParamCtrl(interCharacterDelayCtrl);
            interCharacterDelayCtrl.DisplayHelp += DisplayHelp;

            interMessageDelayCtrl.Id = "CR50.general_settings.inter_message_delay";
            dataService.BindParamCtrl(interMessageDelayCtrl);
            interMessageDelayCtrl.DisplayHelp += DisplayHelp;

            transmitCodeLengthAsPostfixCtrl.Id = "CR50.scan_options.transmit_code_length_prefix";
            dataService.BindParamCtrl(transmitCodeLengthAsPostfixCtrl);
            transmitCodeLengthAsPostfixCtrl.DisplayHelp += DisplayHelp;
            // Besides the binding, this checkbox drives whether transmitLengthFirstNullCtrl is
            // enabled, so any change re-runs EnableDependantControls.
            transmitCodeLengthAsPostfixCtrl.CheckBox.CheckedChanged += TransmitCodeLengthAsPostfixCtrl_CheckChanged;

            transmitLengthFirstNullCtrl.Id = "CR50.scan_options.transmit_length_first_null";
            dataService.BindParamCtrl(transmitLengthFirstNullCtrl);
            transmitLengthFirstNullCtrl.DisplayHelp += DisplayHelp;

            // Prefix, postfix and no-read strings are text parameters; their edit boxes allow at
            // most 10, 2 and 10 characters respectively.
            addPrefixCharCtrl.Id = "CR50.scan_options.prefix_character";
            dataService.BindParamCtrl(addPrefixCharCtrl);
            addPrefixCharCtrl.DisplayHelp += DisplayHelp;

            addPostfixCharCtrl.Id = "CR50.scan_options.postfix_character";
            dataService.BindParamCtrl(addPostfixCharCtrl);
            addPostfixCharCtrl.DisplayHelp += DisplayHelp;

            codeIdEnabledCtrl.Id = "CR50.general_settings.code_id_enabled";
            dataService.BindParamCtrl(codeIdEnabledCtrl);
            codeIdEnabledCtrl.DisplayHelp += DisplayHelp;

            noReadStringCtrl.Id = "CR50.scan_options.no_read_string";
            dataService.BindParamCtrl(noReadStringCtrl);
            noReadStringCtrl.DisplayHelp += DisplayHelp;

            noReadStringEnabledCtrl.Id = "CR50.scan_options.no_read_string_enabled";
            dataService.BindParamCtrl(noReadStringEnabledCtrl);
            noReadStringEnabledCtrl.DisplayHelp += DisplayHelp;
        }

        /// <summary>
        /// Handle the OnAfterSave callback, as generated by the DTM.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the view has just been placed in a container; null means it
            // has been removed.
            if (Parent != null)
            {
                // Pairs with the unsubscribe in the else branch, so the handler is attached only
                // while the view has a parent; attaching twice without a removal in between would
                // add it twice.
                eventClient.OnAfterSave += OnAfterSave;
                // Clearing markers before refreshing means values reloaded on attach do not show
                // as modified unless the data service is dirty.
                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// When the DTM is saved, we want to reset the modified state of all parameter controls.
        /// </summary>
        private void OnAfterSave()
        {
            // After a save the data service is expected to be clean, so the check inside
            // ResetAllValidModifiedStates lets the markers clear.
            ResetAllValidModifiedStates();
        }

        /// <summary>
        /// Call all of the reset methods.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            // All or nothing: if the data service reports any unsaved change, every marker is left
            // as it is, even on controls whose own values did not change.
            if (!dataService.IsDirty)
            {
                // All sixteen bound controls are listed here; a control added to InitializeBinding
                // must also be added here or its marker will never clear.
                baudRateParamCtrl.ParamStatus.Modified = false;
                dataBitsParamCtrl.ParamStatus.Modified = false;
                parityParamCtrl.ParamStatus.Modified = false;
                stopBitsParamCtrl.ParamStatus.Modified = false;
                messageTerminatorParamCtrl.ParamStatus.Modified = false;
                handshakingParamCtrl.ParamStatus.Modified = false;
                ackNakResponseTimeParamCtrl.ParamStatus.Modified = false;
                interCharacterDelayCtrl.ParamStatus.Modified = false;
                interMessageDelayCtrl.ParamStatus.Modified = false;
                transmitCodeLengthAsPostfixCtrl.ParamStatus.Modified = false;
                transmitLengthFirstNullCtrl.ParamStatus.Modified = false;
                addPrefixCharCtrl.ParamStatus.Modified = false;
                addPostfixCharCtrl.ParamStatus.Modified = false;
                codeIdEnabledCtrl.ParamStatus.Modified = false;
                noReadStringEnabledCtrl.ParamStatus.Modified = false;
                noReadStringCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Update the display based on the state of the device.
        /// </summary>
        private void UpdateParameterControls()
        {
            // Only the seven output-format controls are refreshed from the data service here; the
            // serial, handshaking and timing controls are not.
            dataService.UpdateParamCtrl(transmitCodeLengthAsPostfixCtrl);
            dataService.UpdateParamCtrl(transmitLengthFirstNullCtrl);
            dataService.UpdateParamCtrl(addPrefixCharCtrl);
            dataService.UpdateParamCtrl(addPostfixCharCtrl);
            dataService.UpdateParamCtrl(codeIdEnabledCtrl);
            dataService.UpdateParamCtrl(noReadStringEnabledCtrl);
            dataService.UpdateParamCtrl(noReadStringCtrl);
            // Runs after the refresh so the enabled state follows the checkbox value that was just
            // loaded, not the earlier one.
            EnableDependantControls();
        }

        private void EnableDependantControls()
        {
            // For example, unchecking transmit-code-length disables transmitLengthFirstNullCtrl
            // while leaving its bound value unchanged; checking it again enables the control.
            transmitLengthFirstNullCtrl.Enabled = transmitCodeLengthAsPostfixCtrl.CheckBox.Checked;
        }

        private void TransmitCodeLengthAsPostfixCtrl_CheckChanged(object sender, EventArgs e)
        {
            // Fires on every change of the checkbox, whether the user clicks it or a data refresh
            // sets it.
            EnableDependantControls();
        }
    }
}
