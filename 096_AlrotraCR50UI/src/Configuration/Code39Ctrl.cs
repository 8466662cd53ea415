/*
 * Shows the CR50 Code 39 and Code 32 decoder parameters as a page of parameter controls tied to a
 * shared parameter data service. The constructor creates the controls and resolves services from
 * the lookup. It then sets localized captions, gives each control a parameter Id, binds it and
 * applies the language. While the page has a parent it listens to the event client: a save clears
 * the modified markers unless the data service is dirty, and any parameter value change re-reads
 * all eleven controls. Removing the page from its parent drops both subscriptions.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using log4net;
using Telnelin.Common.Data;
using Alrotra.CR50.FirmwareReload;
using Alrotra.CR50.Parameter;


namespace Alrotra.CR50UI.Configuration
{
    public partial class Code39Ctrl : DtmAppContentBase
    {
        /// <summary>
        /// Service locator passed to the constructor; the service fields below are each resolved
        /// from it once, in the constructor.
        /// </summary>
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        /// <summary>
        /// Source of the save and value-changed events; this control is subscribed to them only
        /// while it has a parent.
        /// </summary>
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Shared parameter store that binds and refreshes every control on this page and reports
        /// whether unsaved changes exist.
        /// </summary>
        private IParameterDataService dataService;

        // ==================================================================
        // CTOR
        // ==================================================================
        public Code39Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            // Creates the child controls; this must run before InitializeContent and
            // InitializeBinding, which set properties on those controls.
            InitializeComponent();

            // The services are resolved before InitializeBinding because that method calls
            // dataService for every parameter control.
            if (this.lookup != null)
            {
                cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                // The logger is named after the runtime type name, so a subclass would log under
                // its own name.
                logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = lookup.LookFor<EventClient>();
                dataStorage = lookup.LookFor<DataStorage>();
                dataService = lookup.LookFor<IParameterDataService>();
            }

            InitializeContent();
            InitializeBinding();

            // The language is applied only after the captions from Resource1 and the bindings are
            // in place.
            cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }

        /// <summary>
        /// Does no setup at all: InitializeComponent is not called, so the child controls and every
        /// service field stay null.
        /// </summary>
        public Code39Ctrl()
        {
        }

        // ==================================================================
        // InitializeContent
        // ==================================================================
        private void InitializeContent()
        {
            // code39 decoder settings
            code39ParameterGroupBox.Text = Resource1.code39_decoder_settings;

            // code39_enabled
            code39EnabledCtrl.CheckBox.Text = Resource1.code39_enabled;

            // checkDigit
            code39checkDigitCtrl.ParamNameCtrl.Text = Resource1.checkDigit;

            // redundantDataCheck
            code39DataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;

            // minimumLength
            code39minimumLengthCtrl.ParamNameCtrl.Text = Resource1.minimum_length;

            // maximumLength
            code39maximumLengthCtrl.ParamNameCtrl.Text = Resource1.maximum_length;

            // code39_conversionMethod
            code39ConversionMethodCtrl.ParamNameCtrl.Text = Resource1.code39_conversionMethod;

            // code39_transmitStartStop
            code39TransmitStartStopCtrl.CheckBox.Text = Resource1.code39_transmitStartStop;

            // code39_concatenation
            code39ConcatenationCtrl.CheckBox.Text = Resource1.code39_concatenation;

            // code39_identifier
            code39IdentifierCtrl.ParamNameCtrl.Text = Resource1.code39_identifier;

            // code32 decoder settings
            code32ParameterGroupBox.Text = Resource1.code32_decoder_settings;

            // code32_enabled
            code32EnabledCtrl.CheckBox.Text = Resource1.code32_enabled;

            // code32_transmitAChar
            code32TransmitACharCtrl.CheckBox.Text = Resource1.code32_transmitAChar;
         }

        // ==================================================================
        // InitializeBinding
        // ==================================================================
        private void InitializeBinding()
        {
            // Each parameter follows the same three steps: set its Id under the "CR50.code39."
            // prefix, bind it through the data service, then route its help requests to
            // DisplayHelp. The Id is assigned before binding in every case.
            code39EnabledCtrl.Id = "CR50.code39.code39_enabled";
            dataService.BindParamCtrl(code39EnabledCtrl);
            code39EnabledCtrl.DisplayHelp = DisplayHelp;

            code39checkDigitCtrl.Id = "CR50.code39.code39_checkDigit";
            dataService.BindParamCtrl(code39checkDigitCtrl);
            code39checkDigitCtrl.DisplayHelp = DisplayHelp;

            code39DataRedundantCheckCtrl.Id = "CR50.code39.code39_dataRedundantCheck";
            dataService.BindParamCtrl(code39DataRedundantCheckCtrl);
            code39DataRedundantCheckCtrl.DisplayHelp = DisplayHelp;

            code39minimumLengthCtrl.Id = "CR50.code39.code39_minimumLength";
            dataService.BindParamCtrl(code39minimumLengthCtrl);
            code39minimumLengthCtrl.DisplayHelp = DisplayHelp;

            code39maximumLengthCtrl.Id = "CR50.code39.code39_maximumLength";
            dataService.BindParamCtrl(code39maximumLengthCtrl);
            code39maximumLengthCtrl.DisplayHelp = DisplayHelp;

            code39ConversionMethodCtrl.Id = "CR50.code39.code39_conversionMethod";
            dataService.BindParamCtrl(code39ConversionMethodCtrl);
            code39ConversionMethodCtrl.DisplayHelp = DisplayHelp;

            code39TransmitStartStopCtrl.Id = "CR50.code39.code39_transmitStartStop";
            dataService.BindParamCtrl(code39TransmitStartStopCtrl);
            code39TransmitStartStopCtrl.DisplayHelp = DisplayHelp;

            code39ConcatenationCtrl.Id = "CR50.code39.code39_concatenation";
            dataService.BindParamCtrl(code39ConcatenationCtrl);
            code39ConcatenationCtrl.DisplayHelp = DisplayHelp;

            code39IdentifierCtrl.Id = "CR50.code39.code39_identifier";
            dataService.BindParamCtrl(code39IdentifierCtrl);
            code39IdentifierCtrl.DisplayHelp = DisplayHelp;

            // The Code 32 controls use the same "CR50.code39." prefix as the Code 39 ones, so
            // their Ids differ only in the trailing name.
            code32EnabledCtrl.Id = "CR50.code39.code32_enabled";
            dataService.BindParamCtrl(code32EnabledCtrl);
            code32EnabledCtrl.DisplayHelp = DisplayHelp;

            code32TransmitACharCtrl.Id = "CR50.code39.code32_transmitAChar";
            dataService.BindParamCtrl(code32TransmitACharCtrl);
            code32TransmitACharCtrl.DisplayHelp = DisplayHelp;
        }

        // ==================================================================
        // OnParentChanged
        // ==================================================================
        protected override void OnParentChanged(EventArgs e)
        {
            // Attaching to a parent subscribes to the events and detaching unsubscribes, so a
            // removed page gets no further callbacks.
            if (Parent != null)
            {
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParameterValueChanged;

                // The reset runs before the refresh, so on each attach the markers are cleared
                // first (when nothing is unsaved) and the values are then re-read from the data
                // service.
                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }
            // The base call comes last, so ParentChanged handlers see controls that are already
            // refreshed.
            base.OnParentChanged(e);
        }

        // ==================================================================
        // OnAfterSave
        // ==================================================================
        private void OnAfterSave()
        {
            // The dirty check inside the reset still applies after a save; if IsDirty is true, the
            // modified markers stay set.
            ResetAllValidModifiedStates();
        }

        // ==================================================================
        // ResetAllValidModifiedStates
        // ==================================================================
        private void ResetAllValidModifiedStates()
        {
            // Don't clear modified states while there are unsaved changes.
            if (dataService.IsDirty)
                return;

            // Clears the markers on the same eleven controls listed in InitializeBinding and
            // UpdateParameterControls. A new control needs a line in all three places, or its
            // marker and value will not be kept in step.
            code39EnabledCtrl.ParamStatus.Modified = false;
            code39checkDigitCtrl.ParamStatus.Modified = false;
            code39DataRedundantCheckCtrl.ParamStatus.Modified = false;
            code39minimumLengthCtrl.ParamStatus.Modified = false;
            code39maximumLengthCtrl.ParamStatus.Modified = false;
            code39ConversionMethodCtrl.ParamStatus.Modified = false;
            code39TransmitStartStopCtrl.ParamStatus.Modified = false;
            code39ConcatenationCtrl.ParamStatus.Modified = false;
            code39IdentifierCtrl.ParamStatus.Modified = false;
            code32EnabledCtrl.ParamStatus.Modified = false;
            code32TransmitACharCtrl.ParamStatus.Modified = false;
         }

        // ==================================================================
        // OnParameterValueChanged
        // ==================================================================
        private void OnParameterValueChanged()
        {
            // Any parameter value change refreshes the whole page, not only the control whose
            // value changed.
            UpdateParameterControls();
        }

        // ==================================================================
        // UpdateParameterControls
        // ==================================================================
        private void UpdateParameterControls()
        {
            // Pulls the current value of each bound parameter from the data service into its
            // control, in the same order as InitializeBinding.
            dataService.UpdateParamCtrl(code39EnabledCtrl);
            dataService.UpdateParamCtrl(code39checkDigitCtrl);
            dataService.UpdateParamCtrl(code39DataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(code39minimumLengthCtrl);
            dataService.UpdateParamCtrl(code39maximumLengthCtrl);
            dataService.UpdateParamCtrl(code39ConversionMethodCtrl);
            dataService.UpdateParamCtrl(code39TransmitStartStopCtrl);
            dataService.UpdateParamCtrl(code39ConcatenationCtrl);
            dataService.UpdateParamCtrl(code39IdentifierCtrl);
            dataService.UpdateParamCtrl(code32EnabledCtrl);
            dataService.UpdateParamCtrl(code32TransmitACharCtrl);
        }
    }
}
