/*
 * A settings page for the parameters whose Ids start with "CR50.code128". It keeps nine parameter
 * controls tied to an IParameterDataService. The constructor takes its services from the lookup,
 * labels the controls, binds each one by Id and then applies the current language. While the page
 * has a parent it listens to the EventClient: a parameter value change reloads every control from
 * the data service, and a save clears the modified marks once the service is no longer dirty.
 * Losing the parent removes both handlers.
 */
using System;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using log4net;

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Common;
using Telnelin.Common.Data;

using Alrotra.CR50.Parameter;



namespace Alrotra.CR50UI.Configuration
{
    public partial class Code128Ctrl: DtmAppContentBase
    {
        #region Members
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private IParameterDataService dataService;
        #endregion


        #region Constructor
        public Code128Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            // This has to run first, because the content and binding steps set properties on the
            // controls it creates.
            InitializeComponent();
            
            if (this.lookup != null)
            {
                cultureSwitcher= this.lookup.LookFor<CultureSwitcher>();
                
                ILogService logService = this.lookup.LookFor<ILogService>();
                // The logger is named after the runtime type, so for this class it is
                // "Code128Ctrl".
                logger = logService.GetLogger(this.GetType().Name);

                eventClient =  this.lookup.LookFor<EventClient>();
                
                dataStorage =  this.lookup.LookFor<DataStorage>();

                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Labels are set from resources before the language is applied, and binding needs
            // dataService, which is only resolved when a lookup was given.
            InitializeContent();
            
            InitializeBinding();

            cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }



        /// <summary>
        /// This constructor does not call InitializeComponent, so every control field and service
        /// stays null.
        /// </summary>
        public Code128Ctrl()
        {
        }
        #endregion


        #region Private Methods









        #region Initialization
        /// <summary>
        /// Group boxes get their titles from Resource1. Check controls take their label on
        /// CheckBox, and the select, numeric and text controls take it on ParamNameCtrl.
        /// </summary>
        private void InitializeContent()
        {
            code128ParameterGroupBox.Text = Resource1.code128_decoder_settings;

            code128EnabledCtrl.CheckBox.Text = Resource1.code128_enabled;
            code128checkDigitCtrl.ParamNameCtrl.Text = Resource1.checkDigit;
            code128DataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            code128minimumLengthCtrl.ParamNameCtrl.Text = Resource1.minimum_length;
            code128maximumLengthCtrl.ParamNameCtrl.Text = Resource1.maximum_length;
            code128fnc2concatCtrl.CheckBox.Text = Resource1.code128_fnc2concatenation;
            code128transEan128fnc1Ctrl.CheckBox.Text = Resource1.code128_transEan128fnc1Char;
            code128IdentifierCtrl.ParamNameCtrl.Text = Resource1.code128_identifier;

            codeEan128ParameterGroupBox.Text = Resource1.codeEan128_decoder_settings;
            codeEan128EnabledCtrl.CheckBox.Text = Resource1.codeEan128_enabled;    
        }





        /// <summary>
        /// Each control gets its parameter Id before BindParamCtrl receives it, and each one shares
        /// this page's DisplayHelp. Adding a control means adding it here, in InitializeContent, in
        /// ResetAllValidModifiedStates and in UpdateParameterControls.
        /// </summary>
        private void InitializeBinding()
        {
            this.code128EnabledCtrl.Id = "CR50.code128.code128_enabled";
            dataService.BindParamCtrl(this.code128EnabledCtrl);
            code128EnabledCtrl.DisplayHelp = this.DisplayHelp;

            this.code128checkDigitCtrl.Id = "CR50.code128.code128_checkDigit";
            dataService.BindParamCtrl(this.code128checkDigitCtrl);
            code128checkDigitCtrl.DisplayHelp = this.DisplayHelp;

            this.code128DataRedundantCheckCtrl.Id = "CR50.code128.code128_dataRedundantCheck";
            dataService.BindParamCtrl(this.code128DataRedundantCheckCtrl);
            code128DataRedundantCheckCtrl.DisplayHelp = this.DisplayHelp;

            this.code128minimumLengthCtrl.Id = "CR50.code128.code128_minimumLength";
            dataService.BindParamCtrl(this.code128minimumLengthCtrl);
            code128minimumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.code128maximumLengthCtrl.Id = "CR50.code128.code128_maximumLength";
            dataService.BindParamCtrl(this.code128maximumLengthCtrl);
            code128maximumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.code128fnc2concatCtrl.Id = "CR50.code128.code128_FNC2Concatenation";
            dataService.BindParamCtrl(this.code128fnc2concatCtrl);
            code128fnc2concatCtrl.DisplayHelp = this.DisplayHelp;

            this.code128transEan128fnc1Ctrl.Id = "CR50.code128.code128_transEan128FNC1Char";
            dataService.BindParamCtrl(this.code128transEan128fnc1Ctrl);
            code128transEan128fnc1Ctrl.DisplayHelp = this.DisplayHelp;

            this.code128IdentifierCtrl.Id = "CR50.code128.code128_identifier";
            dataService.BindParamCtrl(this.code128IdentifierCtrl);
            code128IdentifierCtrl.DisplayHelp = this.DisplayHelp;

            this.codeEan128EnabledCtrl.Id = "CR50.code128.codeEan128_enabled";
            dataService.BindParamCtrl(this.codeEan128EnabledCtrl);
            codeEan128EnabledCtrl.DisplayHelp = this.DisplayHelp;
        }
        #endregion






        #region Events
        /// <summary>
        /// Handlers are attached whenever the page gets a parent and detached when the parent
        /// becomes null, so the EventClient keeps no reference to a page that has left the screen.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent !=null)
            {
                eventClient.OnAfterSave += new Action(OnAfterSave);
                eventClient.OnParameterValueChanged += new Action(OnParameterValueChanged);

                // On attach, stale modified marks are cleared if nothing is unsaved, and the
                // controls show the data service's current values.
                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                // A new Action wrapping the same method on the same instance compares equal to the
                // one added, so this removes the earlier subscription.
                eventClient.OnAfterSave -= new Action(OnAfterSave);
                eventClient.OnParameterValueChanged -= new Action(OnParameterValueChanged);        
            }

            base.OnParentChanged(e);
        }



        private void OnAfterSave()
        {
            ResetAllValidModifiedStates();
        }





        /// <summary>
        /// Marks are cleared only when dataService.IsDirty is false. If unsaved changes remain
        /// after a save, every control keeps its modified mark.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (dataService.IsDirty == false)
            {
                code128EnabledCtrl.ParamStatus.Modified = false;
                code128checkDigitCtrl.ParamStatus.Modified = false;
                code128DataRedundantCheckCtrl.ParamStatus.Modified = false;
                code128minimumLengthCtrl.ParamStatus.Modified = false;
                code128maximumLengthCtrl.ParamStatus.Modified = false;
                code128fnc2concatCtrl.ParamStatus.Modified = false;
                code128transEan128fnc1Ctrl.ParamStatus.Modified = false;
                code128IdentifierCtrl.ParamStatus.Modified = false;
                codeEan128EnabledCtrl.ParamStatus.Modified = false;
            }
        }









        /// <summary>
        /// This runs for any parameter change the EventClient reports, not just changes to this
        /// page's controls.
        /// </summary>
        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }




        /// <summary>
        /// Reloads all nine bound controls from the data service in binding order, so a value
        /// changed elsewhere also shows here.
        /// </summary>
        private void UpdateParameterControls()
        {
            dataService.UpdateParamCtrl(this.code128EnabledCtrl);
            dataService.UpdateParamCtrl(this.code128checkDigitCtrl);
            dataService.UpdateParamCtrl(this.code128DataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(this.code128minimumLengthCtrl);
            dataService.UpdateParamCtrl(this.code128maximumLengthCtrl);
            dataService.UpdateParamCtrl(this.code128fnc2concatCtrl);
            dataService.UpdateParamCtrl(this.code128transEan128fnc1Ctrl);
            dataService.UpdateParamCtrl(this.code128IdentifierCtrl);
            dataService.UpdateParamCtrl(this.codeEan128EnabledCtrl);
        }
        #endregion
        #endregion
    }
}
