/*
 * Serves as a settings page for scanner parameters, split into a scan-options group and a
 * general-settings group. The constructor first resolves its services from the lookup, then sets
 * the localized captions. It then binds each parameter control to the parameter data service by an
 * id string, and hides the beeper and transmission rows when the device name contains "CR55". Once
 * the page is attached to a parent, it subscribes to the after-save event, clears the modified
 * markers if nothing is unsaved, and reloads every control's value from the data service. On
 * detach, it unsubscribes.
 */
using Alrotra.CR50.Parameter;
using Ixmerix.UIControlLibrary;
using log4net;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using System;
using Telnelin.Common.Data;
using System.Linq;
using System.Windows.Forms;

namespace Alrotra.CR50UI.Configuration
{
    public partial class GeneralSettingsCtrl : DtmAppContentBase
    {
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private IParameterDataService dataService;
        /// <summary>
        /// Set once in the constructor and read by InitializeBinding to decide which rows stay
        /// visible. It stays false when no lookup is given.
        /// </summary>
        private bool isCR55;

        /// <summary>
        /// The order matters. InitializeComponent must run first because every later step touches
        /// the designer controls. isCR55 must be set before InitializeBinding reads it, and
        /// ApplyLanguage runs after the captions and layout changes are in place.
        /// </summary>
        public GeneralSettingsCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            this.InitializeComponent();

            if (this.lookup != null)
            {
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();

                // The logger is named after the runtime type, here "GeneralSettingsCtrl".
                this.logger = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.dataService = this.lookup.LookFor<IParameterDataService>();

                string devName =this.lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>().GetDeviceType().GetVerInfo_Name();
                // IsMatch with a plain pattern is a substring test. A name such as "CR55-BT" gives
                // true, while "CR50" gives false.
                isCR55 = System.Text.RegularExpressions.Regex.IsMatch(devName, "CR55");
            }

            this.InitializeContent();
            this.InitializeBinding();

            this.cultureSwitcher.ApplyLanguage(this);

            this.logger.Debug("Control started");
        }

        /// <summary>
        /// Builds only the layout. It resolves no services, so lookup, dataService, eventClient and
        /// logger all stay null.
        /// </summary>
        private GeneralSettingsCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Check controls take their caption on CheckBox, and select controls take it on
        /// ParamNameCtrl. Group titles replace the placeholder texts set by the designer.
        /// </summary>
        private void InitializeContent()
        {
            this.generalSettingsGroupBox.Text = Resource1.general_settings;
            this.powerUpBeeperEnabledCtrl.CheckBox.Text = Resource1.power_up_beeper;
            this.ledSleepTimeCtrl.ParamNameCtrl.Text = Resource1.led_sleep_time;
            this.powerSaveTimeCtrl.ParamNameCtrl.Text = Resource1.power_save_time;
            this.beepOnBelEnabledCtrl.CheckBox.Text = Resource1.beep_on_bel;
            this.beeperToneCtrl.ParamNameCtrl.Text = Resource1.good_read_beeper_tone;
            this.soundDurationCtrl.ParamNameCtrl.Text = Resource1.beeper_sound_duration;
            this.beeperVolumeCtrl.ParamNameCtrl.Text = Resource1.beeper_voluem;
            this.transmissionSignalCtrl.ParamNameCtrl.Text = Resource1.transmission_signal;
            this.scanOptionsGroupBox.Text = Resource1.scan_options;
            this.scanOperationCtrl.ParamNameCtrl.Text = Resource1.scan_operation;
            this.sameCodeDelayCtrl.ParamNameCtrl.Text = Resource1.same_code_delay;
            this.fastModeCtrl.CheckBox.Text = Resource1.fast_mode_enabled;
            this.inverseCodeCtrl.ParamNameCtrl.Text = Resource1.inverse_code_enabled;
            this.completeModeCtrl.ParamNameCtrl.Text = Resource1.complete_mode;
        }

        /// <summary>
        /// Each control gets an id of the form "CR50.section.parameter" before it is handed to
        /// BindParamCtrl. The same ids are used on CR55 devices. DisplayHelp is forwarded from the
        /// base page so every control shows help through the same handler.
        /// </summary>
        private void InitializeBinding()
        {
            this.powerUpBeeperEnabledCtrl.Id = "CR50.general_settings.power_up_beeper";
            this.dataService.BindParamCtrl(this.powerUpBeeperEnabledCtrl);
            this.powerUpBeeperEnabledCtrl.DisplayHelp = this.DisplayHelp;

            this.beepOnBelEnabledCtrl.Id = "CR50.general_settings.beep_on_bel";
            this.dataService.BindParamCtrl(this.beepOnBelEnabledCtrl);
            this.beepOnBelEnabledCtrl.DisplayHelp = this.DisplayHelp;

            this.ledSleepTimeCtrl.Id = "CR50.general_settings.led_sleep_time";
            this.dataService.BindParamCtrl(this.ledSleepTimeCtrl);
            this.ledSleepTimeCtrl.DisplayHelp = this.DisplayHelp;

            this.powerSaveTimeCtrl.Id = "CR50.general_settings.power_save_time";
            this.dataService.BindParamCtrl(this.powerSaveTimeCtrl);
            this.powerSaveTimeCtrl.DisplayHelp = this.DisplayHelp;

            this.beeperToneCtrl.Id = "CR50.general_settings.good_read_beeper_tone";
            this.dataService.BindParamCtrl(this.beeperToneCtrl);
            this.beeperToneCtrl.DisplayHelp = this.DisplayHelp;

            this.soundDurationCtrl.Id = "CR50.general_settings.beeper_sound_duration";
            this.dataService.BindParamCtrl(this.soundDurationCtrl);
            this.soundDurationCtrl.DisplayHelp = this.DisplayHelp;

            this.beeperVolumeCtrl.Id = "CR50.general_settings.beeper_voluem";
            this.dataService.BindParamCtrl(this.beeperVolumeCtrl);
            this.beeperVolumeCtrl.DisplayHelp = this.DisplayHelp;

            this.transmissionSignalCtrl.Id = "CR50.general_settings.transmission_signal";
            this.dataService.BindParamCtrl(this.transmissionSignalCtrl);
            this.transmissionSignalCtrl.DisplayHelp = this.DisplayHelp;

            this.scanOperationCtrl.Id = "CR50.scan_options.scan_operation";
            this.dataService.BindParamCtrl(this.scanOperationCtrl);
            this.scanOperationCtrl.DisplayHelp = this.DisplayHelp;

            this.sameCodeDelayCtrl.Id = "CR50.scan_options.same_code_delay";
            this.dataService.BindParamCtrl(this.sameCodeDelayCtrl);
            this.sameCodeDelayCtrl.DisplayHelp = this.DisplayHelp;

            this.fastModeCtrl.Id = "CR50.scan_options.fast_mode_enabled";
            this.dataService.BindParamCtrl(this.fastModeCtrl);
            this.fastModeCtrl.DisplayHelp = this.DisplayHelp;

            this.inverseCodeCtrl.Id = "CR50.scan_options.inverse_code_enabled";
            this.dataService.BindParamCtrl(this.inverseCodeCtrl);
            this.inverseCodeCtrl.DisplayHelp = this.DisplayHelp;

            this.completeModeCtrl.Id = "CR50.scan_options.complete_mode";
            this.dataService.BindParamCtrl(this.completeModeCtrl);
            this.completeModeCtrl.DisplayHelp = this.DisplayHelp;

            // With the designer values, nDiffControlHeight is 215 - 23 = 192. powerSaveTimeCtrl
            // therefore moves up to 23 into the first row, and the group box shrinks from 248 to
            // 56, so only the power-save row remains visible. The hidden controls stay bound and
            // are still updated and reset by the methods below.
            if (true == this.isCR55)
            {
                int nDiffControlHeight = this.powerSaveTimeCtrl.Top - this.beeperToneCtrl.Top;
                this.soundDurationCtrl.Visible = false;
                this.beeperToneCtrl.Visible = false;
                this.beeperVolumeCtrl.Visible = false;
                this.beepOnBelEnabledCtrl.Visible = false;
                this.powerUpBeeperEnabledCtrl.Visible = false;
                this.transmissionSignalCtrl.Visible = false;

                this.powerSaveTimeCtrl.Top -= nDiffControlHeight;
                // The GroupBox also need to modify its height because its visibility related with height in DTM FW.
                this.generalSettingsGroupBox.Height -= nDiffControlHeight;
            }
        }

        /// <summary>
        /// Subscribing on attach and unsubscribing on detach ties the save notifications to the
        /// time the page is shown. Modified markers are cleared before UpdateParameterControls
        /// reloads the values, so a fresh view starts from the stored state.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.ResetAllValidModifiedStates();
                this.UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= this.OnAfterSave;
            }

            base.OnParentChanged(e);
        }
        /// <summary>
        /// Runs after a save through the event client. It clears the modified markers only if the
        /// data service reports nothing left unsaved.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllValidModifiedStates();
        }

        /// <summary>
        /// When the data service is dirty, the markers are left as they are, so rows with unsaved
        /// edits still show as modified. All thirteen parameter controls are cleared together,
        /// including those hidden on CR55.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (false == this.dataService.IsDirty)
            {
                this.powerUpBeeperEnabledCtrl.ParamStatus.Modified = false;
                this.beepOnBelEnabledCtrl.ParamStatus.Modified = false;
                this.ledSleepTimeCtrl.ParamStatus.Modified = false;
                this.powerSaveTimeCtrl.ParamStatus.Modified = false;
                this.beeperToneCtrl.ParamStatus.Modified = false;
                this.soundDurationCtrl.ParamStatus.Modified = false;
                this.beeperVolumeCtrl.ParamStatus.Modified = false;
                this.transmissionSignalCtrl.ParamStatus.Modified = false;
                this.scanOperationCtrl.ParamStatus.Modified = false;
                this.sameCodeDelayCtrl.ParamStatus.Modified = false;
                this.fastModeCtrl.ParamStatus.Modified = false;
                this.inverseCodeCtrl.ParamStatus.Modified = false;
                this.completeModeCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Asks the data service to push its current value into each of the thirteen controls. It
        /// covers the same set as ResetAllValidModifiedStates, so a new parameter control must be
        /// added to both methods and to InitializeBinding.
        /// </summary>
        private void UpdateParameterControls()
        {
            this.dataService.UpdateParamCtrl(this.powerUpBeeperEnabledCtrl);
            this.dataService.UpdateParamCtrl(this.beepOnBelEnabledCtrl);
            this.dataService.UpdateParamCtrl(this.ledSleepTimeCtrl);
            this.dataService.UpdateParamCtrl(this.powerSaveTimeCtrl);
            this.dataService.UpdateParamCtrl(this.beeperToneCtrl);
            this.dataService.UpdateParamCtrl(this.soundDurationCtrl);
            this.dataService.UpdateParamCtrl(this.beeperVolumeCtrl);
            this.dataService.UpdateParamCtrl(this.transmissionSignalCtrl);
            this.dataService.UpdateParamCtrl(this.scanOperationCtrl);
            this.dataService.UpdateParamCtrl(this.sameCodeDelayCtrl);
            this.dataService.UpdateParamCtrl(this.fastModeCtrl);
            this.dataService.UpdateParamCtrl(this.inverseCodeCtrl);
            this.dataService.UpdateParamCtrl(this.completeModeCtrl);
        }

    }
}
