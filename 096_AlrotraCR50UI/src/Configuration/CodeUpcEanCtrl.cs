/*
 * Shows the UPC/EAN decoder parameters as a scrollable page of check, select and text parameter
 * controls. The constructor looks up services from the lookup, sets localized captions, gives each
 * control a parameter Id and binds it to the parameter data service, then hooks help display.
 * While the control has a parent it listens to the event client: after a save it clears the
 * controls' Modified markers, and on a parameter change it reloads every control from the data
 * service. One master checkbox drives the four per-symbology enable checkboxes. It also follows
 * them: on each refresh it is recomputed from their states. Changing that master checkbox sets the
 * other four and enables or disables them.
 */
using Telnelin.I18N;
using Telnelin.LogService;
using Alrotra.CR50.Parameter;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.Common.Data;
using log4net.Core;

namespace Alrotra.CR50UI.Configuration
{
    public partial class CodeUpcEanCtrl : DtmAppContentBase
    {
        /// <summary>
        /// Service registry passed to the public constructor; the other service fields are filled
        /// from it once, during construction.
        /// </summary>
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
	    private DataStorage dataStorage;
        /// <summary>
        /// Every binding, refresh and dirty check on this page goes through this service.
        /// </summary>
        private IParameterDataService dataService;

        /// <summary>
        /// InitializeComponent must run first because the later steps write to the designer-created
        /// controls. InitializeBinding, ApplyLanguage and the debug log use the services looked up
        /// here, so this constructor expects a lookup that provides them.
        /// </summary>
        public CodeUpcEanCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            InitializeComponent();
            if (this.lookup != null)
            {
                cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = lookup.LookFor<EventClient>();
                dataStorage = lookup.LookFor<DataStorage>();
                dataService = lookup.LookFor<IParameterDataService>();
            }
            InitializeContent();
            InitializeBinding();
        
            cultureSwitcher.ApplyLanguage(this);
            logger.Debug("Control started");
        }

        private CodeUpcEanCtrl()
        {
            // required for windows forms designer support
        }

        /// <summary>
        /// Checkbox-style controls take their caption on CheckBox, while select and text controls
        /// take it on ParamNameCtrl. Only caption text is set here; values come later from binding.
        /// </summary>
        private void InitializeContent()
        {
            upcEanParameterGroupBox.Text = Resource1.codeUpcEan_decoder_settings;
            ean13OptionsGroupBox.Text = Resource1.codeUpcEan_ean13Options;
            ean8OptionsGroupBox.Text = Resource1.codeUpcEan_ean8Options;
            upcAOptionsGroupBox.Text = Resource1.codeUpcEan_upcAOptions;
            upcEOptionsGroupBox.Text = Resource1.codeUpcEan_upcEOptions;

            upcEanEnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_enabled;
            upcEEnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_UpcEenabled;
            ean13EnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_Ean13enabled;
            ean8EnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_Ean8enabled;
            upcAEnabledCtrl.CheckBox.Text = Resource1.codeUpcEan_UpcAenabled;

            upcEanAddendumCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_addendum;
            upcEanAddendumFormatCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_addendumFormat;
            transmitUpcACheckDigitCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitUpcACheckDigit;
            transmitUpcECheckDigitCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitUpcECheckDigit;
            transmitEan8CheckDigitCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitEan8CheckDigit;
            transmitEan13CheckDigitCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitEan13CheckDigit;
            ean13TransmitFirstNullCtrl.CheckBox.Text = Resource1.codeUpcEan_ean13TransmitFirstNull;
            forceUpcA_Ean13firstNullCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_forceUpcA_Ean13firstNull;
            transmitUpcELeadingCharCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitUpcELeadingChar;
            transmitUpcALeadingCharCtrl.CheckBox.Text = Resource1.codeUpcEan_transmitUpcALeadingChar;
            forceUpcEtoUpcACtrl.CheckBox.Text = Resource1.codeUpcEan_forceUpcEtUpcA;
            forceUpcAtoEan13Ctrl.CheckBox.Text = Resource1.codeUpcEan_forceUpcAtoEan13;
            forceEan8toEan13Ctrl.CheckBox.Text = Resource1.codeUpcEan_forceEan8toEan13;
            // All four redundancy controls share one caption string; only the group box they sit
            // in tells them apart on screen.
            upcADataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            upcEDataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            ean13DataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            ean8DataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;

            ean13IdentifierCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_ean13Identifier;
            ean8IdentifierCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_ean8Identifier;
            upcAIdentifierCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_upcAIdentifier;
            upcEIdentifierCtrl.ParamNameCtrl.Text = Resource1.codeUpcEan_upcEIdentifier;
        }


        /// <summary>
        /// For each control the Id is set before it is passed to BindParamCtrl, and help display is
        /// attached afterwards; keep that order when adding a control. All Ids share the
        /// "CR50.codeUpcEan." prefix, but some suffixes differ from the field names
        /// (forceEan8toEan13Ctrl uses ean8ToEan13Format, forceUpcA_Ean13firstNullCtrl uses
        /// ean13WithFirstNullId), so search by the Id string, not the field name.
        /// </summary>
        private void InitializeBinding()
        {
            upcEanEnabledCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_enabled";
            dataService.BindParamCtrl(upcEanEnabledCtrl);
            upcEanEnabledCtrl.DisplayHelp = DisplayHelp;
            // The master checkbox is the only control here with a CheckedChanged handler.
            // UpdateParameterControls detaches it briefly so that recomputing the master does not
            // push its state down to the four sub-checkboxes.
            upcEanEnabledCtrl.CheckBox.CheckedChanged += UpcEanEnabledCtrl_CheckChanged;
            upcEEnabledCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_UpcEenabled";
            dataService.BindParamCtrl(upcEEnabledCtrl);
            upcEEnabledCtrl.DisplayHelp = DisplayHelp;
            ean13EnabledCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_Ean13enabled";
            dataService.BindParamCtrl(ean13EnabledCtrl);
            ean13EnabledCtrl.DisplayHelp = DisplayHelp;
            ean8EnabledCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_Ean8enabled";
            dataService.BindParamCtrl(ean8EnabledCtrl);
            ean8EnabledCtrl.DisplayHelp = DisplayHelp;
            upcAEnabledCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_UpcAenabled";
            dataService.BindParamCtrl(upcAEnabledCtrl);
            upcAEnabledCtrl.DisplayHelp = DisplayHelp;
            upcEanAddendumCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcEanAddendum";
            dataService.BindParamCtrl(upcEanAddendumCtrl);
            upcEanAddendumCtrl.DisplayHelp = DisplayHelp;
            upcEanAddendumFormatCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcEanAddendumFormat";
            dataService.BindParamCtrl(upcEanAddendumFormatCtrl);
            upcEanAddendumFormatCtrl.DisplayHelp = DisplayHelp;
            transmitUpcACheckDigitCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitUpcACheckDigit";
            dataService.BindParamCtrl(transmitUpcACheckDigitCtrl);
            transmitUpcACheckDigitCtrl.DisplayHelp = DisplayHelp;
            transmitUpcECheckDigitCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitUpcECheckDigit";
            dataService.BindParamCtrl(transmitUpcECheckDigitCtrl);
            transmitUpcECheckDigitCtrl.DisplayHelp = DisplayHelp;
            transmitEan8CheckDigitCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitEan8CheckDigit";
            dataService.BindParamCtrl(transmitEan8CheckDigitCtrl);
            transmitEan8CheckDigitCtrl.DisplayHelp = DisplayHelp;
            transmitEan13CheckDigitCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitEan13CheckDigit";
            dataService.BindParamCtrl(transmitEan13CheckDigitCtrl);
            transmitEan13CheckDigitCtrl.DisplayHelp = DisplayHelp;
            ean13TransmitFirstNullCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitEan13FirstNullCC";
            dataService.BindParamCtrl(ean13TransmitFirstNullCtrl);
            ean13TransmitFirstNullCtrl.DisplayHelp = DisplayHelp;
            forceUpcA_Ean13firstNullCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean13WithFirstNullId";
            dataService.BindParamCtrl(forceUpcA_Ean13firstNullCtrl);
            forceUpcA_Ean13firstNullCtrl.DisplayHelp = DisplayHelp;
            transmitUpcELeadingCharCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitUpcELeadingCharacter";
            dataService.BindParamCtrl(transmitUpcELeadingCharCtrl);
            transmitUpcELeadingCharCtrl.DisplayHelp = DisplayHelp;
            transmitUpcALeadingCharCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_transmitUpcALeadingCharacter";
            dataService.BindParamCtrl(transmitUpcALeadingCharCtrl);
            transmitUpcALeadingCharCtrl.DisplayHelp = DisplayHelp;
            forceUpcEtoUpcACtrl.Id = @"CR50.codeUpcEan.codeUpcEan_forceUpcEtoUpcA";
            dataService.BindParamCtrl(forceUpcEtoUpcACtrl);
            forceUpcEtoUpcACtrl.DisplayHelp = DisplayHelp;
            forceUpcAtoEan13Ctrl.Id = @"CR50.codeUpcEan.codeUpcEan_forceUpcAtoEan13";
            dataService.BindParamCtrl(forceUpcAtoEan13Ctrl);
            forceUpcAtoEan13Ctrl.DisplayHelp = DisplayHelp;
            forceEan8toEan13Ctrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean8ToEan13Format";
            dataService.BindParamCtrl(forceEan8toEan13Ctrl);
            forceEan8toEan13Ctrl.DisplayHelp = DisplayHelp;
            upcADataRedundantCheckCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcADataRedundantCheck";
            dataService.BindParamCtrl(upcADataRedundantCheckCtrl);
            upcADataRedundantCheckCtrl.DisplayHelp = DisplayHelp;
            upcEDataRedundantCheckCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcEDataRedundantCheck";
            dataService.BindParamCtrl(upcEDataRedundantCheckCtrl);
            upcEDataRedundantCheckCtrl.DisplayHelp = DisplayHelp;
            ean13DataRedundantCheckCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean13DataRedundantCheck";
            dataService.BindParamCtrl(ean13DataRedundantCheckCtrl);
            ean13DataRedundantCheckCtrl.DisplayHelp = DisplayHelp;
            ean8DataRedundantCheckCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean8DataRedundantCheck";
            dataService.BindParamCtrl(ean8DataRedundantCheckCtrl);
            ean8DataRedundantCheckCtrl.DisplayHelp = DisplayHelp;
            ean13IdentifierCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean13Identifier";
            dataService.BindParamCtrl(ean13IdentifierCtrl);
            ean13IdentifierCtrl.DisplayHelp = DisplayHelp;
            ean8IdentifierCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_ean8Identifier";
            dataService.BindParamCtrl(ean8IdentifierCtrl);
            ean8IdentifierCtrl.DisplayHelp = DisplayHelp;
            upcAIdentifierCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcAIdentifier";
            dataService.BindParamCtrl(upcAIdentifierCtrl);
            upcAIdentifierCtrl.DisplayHelp = DisplayHelp;
            upcEIdentifierCtrl.Id = @"CR50.codeUpcEan.codeUpcEan_upcEIdentifier";
            dataService.BindParamCtrl(upcEIdentifierCtrl);
            upcEIdentifierCtrl.DisplayHelp = DisplayHelp;

            // Brings the Enabled state of the four sub-checkboxes in line with the master checkbox
            // as it stands after binding.
            enableDependantCodes();
        }

        /// <summary>
        /// Event subscriptions are tied to having a parent, so a control taken off its parent stops
        /// reacting to saves and value changes. A detach (Parent null) removes both handlers again.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParameterValueChanged;
                // Markers are cleared first, and then the values are reloaded, so a page that is
                // being shown reflects the current parameter data rather than whatever it held
                // when last visible.
                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }
            base.OnParentChanged(e);
        }

        /// <summary>
        /// After a save the markers are cleared only if the service no longer reports unsaved data;
        /// see ResetAllValidModifiedStates.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllValidModifiedStates();
        }

        /// <summary>
        /// The IsDirty guard keeps the Modified markers while the data service still holds unsaved
        /// changes. This way a save that left data dirty does not hide which parameters differ.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if(!dataService.IsDirty)
            {
                // A chained assignment evaluates right to left, so the single false on the last
                // line reaches each of the 26 parameter controls on the page, the master checkbox
                // included. Any new control needs adding to this chain.
                upcEanEnabledCtrl.ParamStatus.Modified =
                upcEEnabledCtrl.ParamStatus.Modified =
                ean13EnabledCtrl.ParamStatus.Modified =
                ean8EnabledCtrl.ParamStatus.Modified =
                upcAEnabledCtrl.ParamStatus.Modified =
                upcEanAddendumCtrl.ParamStatus.Modified =
                upcEanAddendumFormatCtrl.ParamStatus.Modified =
                transmitUpcACheckDigitCtrl.ParamStatus.Modified =
                transmitUpcECheckDigitCtrl.ParamStatus.Modified =
                transmitEan8CheckDigitCtrl.ParamStatus.Modified =
                transmitEan13CheckDigitCtrl.ParamStatus.Modified =
                upcADataRedundantCheckCtrl.ParamStatus.Modified =
                upcEDataRedundantCheckCtrl.ParamStatus.Modified =
                ean13DataRedundantCheckCtrl.ParamStatus.Modified =
                ean8DataRedundantCheckCtrl.ParamStatus.Modified =
                transmitUpcELeadingCharCtrl.ParamStatus.Modified =
                transmitUpcALeadingCharCtrl.ParamStatus.Modified =
                forceUpcEtoUpcACtrl.ParamStatus.Modified =
                forceUpcAtoEan13Ctrl.ParamStatus.Modified =
                forceEan8toEan13Ctrl.ParamStatus.Modified =
                ean13IdentifierCtrl.ParamStatus.Modified =
                ean8IdentifierCtrl.ParamStatus.Modified =
                upcAIdentifierCtrl.ParamStatus.Modified =
                upcEIdentifierCtrl.ParamStatus.Modified =
                forceUpcA_Ean13firstNullCtrl.ParamStatus.Modified =
                ean13TransmitFirstNullCtrl.ParamStatus.Modified = false;
            }
            
        }

        /// <summary>
        /// Any parameter change reported by the event client reloads the whole page, not just the
        /// changed control.
        /// </summary>
        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// The four per-symbology checkboxes are reloaded first because the master checkbox is
        /// derived from them. The master itself is never passed to UpdateParamCtrl. It is set from
        /// their states: checked if any of the four is checked, unchecked only when all four are
        /// off.
        /// </summary>
        private void UpdateParameterControls()
        {
            dataService.UpdateParamCtrl(upcEEnabledCtrl);
            dataService.UpdateParamCtrl(ean13EnabledCtrl);
            dataService.UpdateParamCtrl(ean8EnabledCtrl);
            dataService.UpdateParamCtrl(upcAEnabledCtrl);
            // Without detaching here, setting Checked would run UpcEanEnabledCtrl_CheckChanged.
            // For example, with only UPC-E stored as on, the master becomes checked and would then
            // switch EAN-8, EAN-13 and UPC-A on as well.
            upcEanEnabledCtrl.CheckBox.CheckedChanged -= UpcEanEnabledCtrl_CheckChanged;
            upcEanEnabledCtrl.CheckBox.Checked = upcEEnabledCtrl.CheckBox.Checked || ean13EnabledCtrl.CheckBox.Checked ||
                ean8EnabledCtrl.CheckBox.Checked || upcAEnabledCtrl.CheckBox.Checked;
            // This still runs while the handler is detached, so the Enabled states follow the
            // freshly derived master value; the handler is reattached only afterwards.
            enableDependantCodes();
            upcEanEnabledCtrl.CheckBox.CheckedChanged += UpcEanEnabledCtrl_CheckChanged;
            // The remaining controls do not depend on each other here, so their reload order does
            // not matter.
            dataService.UpdateParamCtrl(upcEanAddendumCtrl);
            dataService.UpdateParamCtrl(upcEanAddendumFormatCtrl);
            dataService.UpdateParamCtrl(transmitUpcACheckDigitCtrl);
            dataService.UpdateParamCtrl(transmitUpcECheckDigitCtrl);
            dataService.UpdateParamCtrl(transmitEan8CheckDigitCtrl);
            dataService.UpdateParamCtrl(transmitEan13CheckDigitCtrl);
            dataService.UpdateParamCtrl(upcADataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(upcEDataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(ean13DataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(ean8DataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(transmitUpcELeadingCharCtrl);
            dataService.UpdateParamCtrl(transmitUpcALeadingCharCtrl);
            dataService.UpdateParamCtrl(forceUpcEtoUpcACtrl);
            dataService.UpdateParamCtrl(forceUpcAtoEan13Ctrl);
            dataService.UpdateParamCtrl(forceEan8toEan13Ctrl);
            dataService.UpdateParamCtrl(ean13IdentifierCtrl);
            dataService.UpdateParamCtrl(ean8IdentifierCtrl);
            dataService.UpdateParamCtrl(upcAIdentifierCtrl);
            dataService.UpdateParamCtrl(upcEIdentifierCtrl);
            dataService.UpdateParamCtrl(forceUpcA_Ean13firstNullCtrl);
            dataService.UpdateParamCtrl(ean13TransmitFirstNullCtrl);
        }

        /// <summary>
        /// Runs only on changes to the master checkbox that are not made by
        /// UpdateParameterControls. All four sub-checkboxes receive the master's state, so checking
        /// it turns every symbology on, and unchecking it turns every one off. Then their Enabled
        /// state is updated.
        /// </summary>
        void UpcEanEnabledCtrl_CheckChanged(object sender, EventArgs e)
        {
            if (upcEanEnabledCtrl.CheckBox.Checked)
            {
                upcEEnabledCtrl.CheckBox.Checked = true;
                ean13EnabledCtrl.CheckBox.Checked = true;
                ean8EnabledCtrl.CheckBox.Checked = true;
                upcAEnabledCtrl.CheckBox.Checked = true;
            }
            else
            {
                upcEEnabledCtrl.CheckBox.Checked = false;
                ean13EnabledCtrl.CheckBox.Checked = false;
                ean8EnabledCtrl.CheckBox.Checked = false;
                upcAEnabledCtrl.CheckBox.Checked = false;
            }
            enableDependantCodes();
        }

        /// <summary>
        /// Changes only the Enabled state of the four sub-checkboxes, never their Checked values.
        /// When the master comes from a refresh it is off only if all four are off, so the disabled
        /// checkboxes are then all unchecked. When the user unchecks it, the handler clears them
        /// before this runs.
        /// </summary>
        private void enableDependantCodes()
        {
            if (upcEanEnabledCtrl.CheckBox.Checked)
            {
                upcEEnabledCtrl.Enabled = true;
                ean13EnabledCtrl.Enabled = true;
                ean8EnabledCtrl.Enabled = true;
                upcAEnabledCtrl.Enabled = true;
            }
            else
            {
                upcEEnabledCtrl.Enabled = false;
                ean13EnabledCtrl.Enabled = false;
                ean8EnabledCtrl.Enabled = false;
                upcAEnabledCtrl.Enabled = false;
            }
        }
    }
}
