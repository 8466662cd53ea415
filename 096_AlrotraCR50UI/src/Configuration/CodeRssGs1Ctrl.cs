/*
 * Shows a scrollable settings page for three RSS barcode decoder variants (RSS-14, Limited,
 * Expanded) as three group boxes. Together the boxes hold sixteen parameter controls: thirteen
 * check boxes and three identifier text fields. The constructor builds the controls, gives them
 * localized captions, binds each one to a parameter id through the parameter data service and
 * hooks up help, then applies the current language. While the page has a parent, it listens to the
 * event client. A save clears the modified markers when the service has no pending changes, and
 * any parameter value change reloads all sixteen controls from the service. Removing the parent
 * drops both subscriptions.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ixmerix.UIControlLibrary;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Common.Data;
using log4net;
using Alrotra.CR50.Parameter;

namespace Alrotra.CR50UI.Configuration
{
    /// <summary>
    /// Every parameter control is named one by one in binding, reset and refresh. Adding a control
    /// therefore means editing InitializeComponent, InitializeContent, InitializeBinding,
    /// ResetAllValidModifiedStates and UpdateParameterControls.
    /// </summary>
    public class CodeRssGs1Ctrl : DtmAppContentBase
    {
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Parameter data service: binds controls to parameter ids, writes stored values back into
        /// them and reports through IsDirty whether unsaved changes exist.
        /// </summary>
        private IParameterDataService dataService;

        private IContainer components;
        private LeGroupBox rss14ParameterGroupBox;
        private CheckParamCtrl rss14EnabledCtrl;
        private CheckParamCtrl rss14TransmitCheckDigitCtrl;
        private CheckParamCtrl rss14TransmitAppIdCtrl;
        private LeGroupBox rssLimitedParameterGroupBox;
        private CheckParamCtrl rssLimitedEnabledCtrl;
        private CheckParamCtrl rssLimitedTransmitAppIdCtrl;
        private CheckParamCtrl rssLimitedTransmitCheckDigitCtrl;
        private LeGroupBox rssExpandedParameterGroupBox;
        private CheckParamCtrl rssExpandedEnabledCtrl;
        private CheckParamCtrl rssExpandedTransmitAppIdCtrl;
        private CheckParamCtrl rssExpandedTransmitCheckDigitCtrl;
        private CheckParamCtrl rss14Ean128EmulationCtrl;
        private CheckParamCtrl rssExpandedEan128EmulationCtrl;
        private CheckParamCtrl rssStandardStackedCtrl;
        private CheckParamCtrl rssExpandedStackedCtrl;
      
        /// <summary>
        /// Identifier text controls; InitializeComponent limits each edit field to two characters.
        /// </summary>
        private TextParamCtrl rss14IdentifierCtrl;
        private TextParamCtrl rssLimitedIdentifierCtrl;
        private TextParamCtrl rssExpandedIdentifierCtrl;

        /// <summary>
        /// The lookup supplies the culture switcher, logger, event client, data storage and
        /// parameter service. InitializeBinding, ApplyLanguage and the Debug call then use those
        /// fields directly, so the lookup has to provide them.
        /// </summary>
        public CodeRssGs1Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            // Creates the child controls first, because InitializeContent and InitializeBinding
            // set properties on them and would hit null fields if run earlier.
            InitializeComponent();

            if(lookup != null){
                cultureSwitcher =  lookup.LookFor<CultureSwitcher>();
                logger = lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                eventClient = lookup.LookFor<EventClient>();
                dataStorage = lookup.LookFor<DataStorage>();
                dataService = lookup.LookFor<IParameterDataService>();
            }

            // ApplyLanguage is called only after captions and bindings are in place, so it sees
            // the fully built control tree.
            InitializeContent();
            InitializeBinding();            
            
            cultureSwitcher.ApplyLanguage(this);
            logger.Debug("Control started");
        }

        /// <summary>
        /// This constructor neither calls InitializeComponent nor resolves services, so all control
        /// and service fields stay null.
        /// </summary>
        private CodeRssGs1Ctrl()
        {
        }

        /// <summary>
        /// Initializes the displayed texts (controls, label, ...).
        /// </summary>
        private void InitializeContent()
        {
            // Group box titles and control captions come from the Resource1 strings; they replace
            // the placeholder texts set in InitializeComponent.
            rss14ParameterGroupBox.Text = Resource1.rss14_decoder_settings;
            rss14EnabledCtrl.CheckBox.Text = Resource1.rss14_enabled;
            rss14TransmitCheckDigitCtrl.CheckBox.Text = Resource1.rss14_checkDigitTransmit;
            rss14TransmitAppIdCtrl.CheckBox.Text = Resource1.rss14_appIdTransmit;
            rss14Ean128EmulationCtrl.CheckBox.Text = Resource1.rss14_ean128_emulation;
            rssStandardStackedCtrl.CheckBox.Text = Resource1.rss_standard_stacked;
            // For text controls the caption lives on ParamNameCtrl rather than on CheckBox.
            rss14IdentifierCtrl.ParamNameCtrl.Text = Resource1.rss14_identifier;

            rssLimitedParameterGroupBox.Text = Resource1.rssLimited_decoder_settings;
            rssLimitedEnabledCtrl.CheckBox.Text = Resource1.rssLimited_enabled;
            rssLimitedTransmitCheckDigitCtrl.CheckBox.Text = Resource1.rssLimited_checkDigitTransmit;
            rssLimitedTransmitAppIdCtrl.CheckBox.Text = Resource1.rssLimited_appIdTransmit;
            rssLimitedIdentifierCtrl.ParamNameCtrl.Text = Resource1.rssLimited_identifier;

            rssExpandedParameterGroupBox.Text = Resource1.rssExpanded_decoder_settings;
            rssExpandedEnabledCtrl.CheckBox.Text = Resource1.rssExpanded_enabled;
            rssExpandedTransmitCheckDigitCtrl.CheckBox.Text = Resource1.rssExpanded_checkDigitTransmit;
            rssExpandedTransmitAppIdCtrl.CheckBox.Text = Resource1.rssExpanded_appIdTransmit;
            rssExpandedEan128EmulationCtrl.CheckBox.Text = Resource1.rssExpanded_ean128_emulation;
            rssExpandedStackedCtrl.CheckBox.Text = Resource1.rssExpanded_stacked;
            rssExpandedIdentifierCtrl.ParamNameCtrl.Text = Resource1.rssExpanded_identifier;
        }

        /// <summary>
        /// Initializes the binding of the controls to the parameters and their help methods.
        /// </summary>
        private void InitializeBinding()
        {
            // Each control goes through the same three steps. First it gets its parameter id, then
            // it is passed to BindParamCtrl with that id already set, and finally its help
            // requests are routed to the inherited DisplayHelp. Each id is the prefix CR50.rss.
            // followed by the Resource1 key used for the caption, for example rss14_enabled.
            rss14EnabledCtrl.Id = "CR50.rss.rss14_enabled";
            dataService.BindParamCtrl(rss14EnabledCtrl);
            rss14EnabledCtrl.DisplayHelp = DisplayHelp;
            
            rss14TransmitCheckDigitCtrl.Id = "CR50.rss.rss14_checkDigitTransmit";
            dataService.BindParamCtrl(rss14TransmitCheckDigitCtrl);
            rss14TransmitCheckDigitCtrl.DisplayHelp = DisplayHelp;
            
            rss14TransmitAppIdCtrl.Id = "CR50.rss.rss14_appIdTransmit";
            dataService.BindParamCtrl(rss14TransmitAppIdCtrl);
            rss14TransmitAppIdCtrl.DisplayHelp = DisplayHelp;
            
            rss14Ean128EmulationCtrl.Id = "CR50.rss.rss14_ean128_emulation";
            dataService.BindParamCtrl(rss14Ean128EmulationCtrl);
            rss14Ean128EmulationCtrl.DisplayHelp = DisplayHelp;

            rssStandardStackedCtrl.Id = "CR50.rss.rss_standard_stacked";
            dataService.BindParamCtrl(rssStandardStackedCtrl);
            rssStandardStackedCtrl.DisplayHelp = DisplayHelp;
            
            rss14IdentifierCtrl.Id = "CR50.rss.rss14_identifier";
            dataService.BindParamCtrl(rss14IdentifierCtrl);
            rss14IdentifierCtrl.DisplayHelp = DisplayHelp;
            
            rssLimitedEnabledCtrl.Id = "CR50.rss.rssLimited_enabled";
            dataService.BindParamCtrl(rssLimitedEnabledCtrl);
            rssLimitedEnabledCtrl.DisplayHelp = DisplayHelp;
            
            rssLimitedTransmitCheckDigitCtrl.Id = "CR50.rss.rssLimited_checkDigitTransmit";
            dataService.BindParamCtrl(rssLimitedTransmitCheckDigitCtrl);
            rssLimitedTransmitCheckDigitCtrl.DisplayHelp = DisplayHelp;
            
            rssLimitedTransmitAppIdCtrl.Id = "CR50.rss.rssLimited_appIdTransmit";
            dataService.BindParamCtrl(rssLimitedTransmitAppIdCtrl);
            rssLimitedTransmitAppIdCtrl.DisplayHelp = DisplayHelp;
            
            rssLimitedIdentifierCtrl.Id = "CR50.rss.rssLimited_identifier";
            dataService.BindParamCtrl(rssLimitedIdentifierCtrl);
            rssLimitedIdentifierCtrl.DisplayHelp = DisplayHelp;
            
            rssExpandedEnabledCtrl.Id = "CR50.rss.rssExpanded_enabled";
            dataService.BindParamCtrl(rssExpandedEnabledCtrl);
            rssExpandedEnabledCtrl.DisplayHelp = DisplayHelp;
            
            rssExpandedTransmitCheckDigitCtrl.Id = "CR50.rss.rssExpanded_checkDigitTransmit";
            dataService.BindParamCtrl(rssExpandedTransmitCheckDigitCtrl);
            rssExpandedTransmitCheckDigitCtrl.DisplayHelp = DisplayHelp;

            rssExpandedTransmitAppIdCtrl.Id = "CR50.rss.rssExpanded_appIdTransmit";
            dataService.BindParamCtrl(rssExpandedTransmitAppIdCtrl);
            rssExpandedTransmitAppIdCtrl.DisplayHelp = DisplayHelp;
            
            rssExpandedEan128EmulationCtrl.Id = "CR50.rss.rssExpanded_ean128_emulation";
            dataService.BindParamCtrl(rssExpandedEan128EmulationCtrl);
            rssExpandedEan128EmulationCtrl.DisplayHelp = DisplayHelp;
            
            rssExpandedStackedCtrl.Id = "CR50.rss.rssExpanded_stacked";
            dataService.BindParamCtrl(rssExpandedStackedCtrl);
            rssExpandedStackedCtrl.DisplayHelp = DisplayHelp;
            
            rssExpandedIdentifierCtrl.Id = "CR50.rss.rssExpanded_identifier";
            dataService.BindParamCtrl(rssExpandedIdentifierCtrl);
            rssExpandedIdentifierCtrl.DisplayHelp = DisplayHelp;
        }

        /// <summary>
        /// Subscribes to the save and value-change events when a parent is set and unsubscribes
        /// when the parent becomes null, so a page taken out of its host stops reacting to them.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if(Parent != null)
            {
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParameterValueChanged;

                // Runs the same steps as the two event handlers, so the page is brought up to date
                // as soon as it is attached instead of waiting for the next save or value change.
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
        /// Raised by the event client after a save; the reset only takes effect if the service no
        /// longer reports pending changes.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllValidModifiedStates();
        }

        /// <summary>
        /// Clears the Modified marker on all sixteen parameter controls, but only when
        /// dataService.IsDirty is false. While unsaved changes exist, every marker is left as it
        /// is, so edits stay marked until the service reports a clean state.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if(dataService.IsDirty == false)
            {
                rss14EnabledCtrl.ParamStatus.Modified = false;
                rss14TransmitCheckDigitCtrl.ParamStatus.Modified = false;
                rss14TransmitAppIdCtrl.ParamStatus.Modified = false;
                rss14Ean128EmulationCtrl.ParamStatus.Modified = false;
                rssStandardStackedCtrl.ParamStatus.Modified = false;
                rss14IdentifierCtrl.ParamStatus.Modified = false;
                
                rssLimitedEnabledCtrl.ParamStatus.Modified = false;
                rssLimitedTransmitCheckDigitCtrl.ParamStatus.Modified = false;
                rssLimitedTransmitAppIdCtrl.ParamStatus.Modified = false;
                rssLimitedIdentifierCtrl.ParamStatus.Modified = false;
                
                rssExpandedEnabledCtrl.ParamStatus.Modified = false;
                rssExpandedTransmitCheckDigitCtrl.ParamStatus.Modified = false;
                rssExpandedTransmitAppIdCtrl.ParamStatus.Modified = false;
                rssExpandedEan128EmulationCtrl.ParamStatus.Modified = false;
                rssExpandedStackedCtrl.ParamStatus.Modified = false;
                rssExpandedIdentifierCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Any parameter change reported by the event client reloads every control on this page,
        /// not only the one whose value changed.
        /// </summary>
        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Asks the data service to write the current stored value into each of the sixteen
        /// controls, in the same group order used for binding.
        /// </summary>
        private void UpdateParameterControls()
        {
            dataService.UpdateParamCtrl(rss14EnabledCtrl);
            dataService.UpdateParamCtrl(rss14TransmitCheckDigitCtrl);
            dataService.UpdateParamCtrl(rss14TransmitAppIdCtrl);
            dataService.UpdateParamCtrl(rss14Ean128EmulationCtrl);
            dataService.UpdateParamCtrl(rssStandardStackedCtrl);
            dataService.UpdateParamCtrl(rss14IdentifierCtrl);
            
            dataService.UpdateParamCtrl(rssLimitedEnabledCtrl);
            dataService.UpdateParamCtrl(rssLimitedTransmitCheckDigitCtrl);
            dataService.UpdateParamCtrl(rssLimitedTransmitAppIdCtrl);
            dataService.UpdateParamCtrl(rssLimitedIdentifierCtrl);
            
            dataService.UpdateParamCtrl(rssExpandedEnabledCtrl);
            dataService.UpdateParamCtrl(rssExpandedTransmitCheckDigitCtrl);
            dataService.UpdateParamCtrl(rssExpandedTransmitAppIdCtrl);
            dataService.UpdateParamCtrl(rssExpandedEan128EmulationCtrl);
            dataService.UpdateParamCtrl(rssExpandedStackedCtrl);
            dataService.UpdateParamCtrl(rssExpandedIdentifierCtrl);
        }

        /// <summary>
        /// When disposing is true, disposes the component container if one exists, then lets the
        /// base class release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes stacked at y 10, 140 and 248, each anchored top, left and right
        /// so it stretches with the page width. Inside each box, parameter controls sit in two
        /// columns at x 5 and 290 and in rows at y 28, 60 and, in the first and third box, 92. The
        /// last box ends at 248 + 124 = 372, which matches the height in AutoScrollMinSize (590 x
        /// 372), so scrollbars appear once the visible area is smaller than that. Layout is
        /// suspended during setup and resumed with a PerformLayout for each box.
        /// </summary>
        private void InitializeComponent()
        {
            rss14ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            rss14IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            rss14EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssStandardStackedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rss14TransmitAppIdCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rss14Ean128EmulationCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rss14TransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssLimitedParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            rssLimitedIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            rssLimitedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssLimitedTransmitAppIdCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssLimitedTransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssExpandedParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            rssExpandedIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            rssExpandedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssExpandedStackedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssExpandedTransmitAppIdCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssExpandedTransmitCheckDigitCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            rssExpandedEan128EmulationCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.rss14ParameterGroupBox.SuspendLayout();
            this.rssLimitedParameterGroupBox.SuspendLayout();
            this.rssExpandedParameterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rss14ParameterGroupBox
            // 
            this.rss14ParameterGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.rss14ParameterGroupBox.Controls.Add(this.rss14IdentifierCtrl);
            this.rss14ParameterGroupBox.Controls.Add(this.rss14EnabledCtrl);
            this.rss14ParameterGroupBox.Controls.Add(this.rssStandardStackedCtrl);
            this.rss14ParameterGroupBox.Controls.Add(this.rss14TransmitAppIdCtrl);
            this.rss14ParameterGroupBox.Controls.Add(this.rss14Ean128EmulationCtrl);
            this.rss14ParameterGroupBox.Controls.Add(this.rss14TransmitCheckDigitCtrl);
            this.rss14ParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.rss14ParameterGroupBox.Name = "rss14ParameterGroupBox";
            this.rss14ParameterGroupBox.Padding = new Padding(2);
            this.rss14ParameterGroupBox.Size = new System.Drawing.Size(680, 124);
            this.rss14ParameterGroupBox.TabIndex = 2;
            this.rss14ParameterGroupBox.Text = "rss14ParameterGroupBox";
            // 
            // rss14IdentifierCtrl
            // 
            this.rss14IdentifierCtrl.AutoSize = true;
            this.rss14IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rss14IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.rss14IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.rss14IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.rss14IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.rss14IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.rss14IdentifierCtrl.Location = new System.Drawing.Point(290, 28);
            this.rss14IdentifierCtrl.Margin = new Padding(0);
            this.rss14IdentifierCtrl.MaxByteCnt = 2147483647L;
            this.rss14IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.rss14IdentifierCtrl.Name = "rss14IdentifierCtrl";
            this.rss14IdentifierCtrl.ParamCtrlEnabled = true;
            this.rss14IdentifierCtrl.ParamStatusLeft = 180;
            this.rss14IdentifierCtrl.Size = new System.Drawing.Size(280, 25);
            this.rss14IdentifierCtrl.TabIndex = 6;
            // 
            // rss14EnabledCtrl
            // 
            this.rss14EnabledCtrl.AutoSize = true;
            this.rss14EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rss14EnabledCtrl.Location = new System.Drawing.Point(5, 28);
            this.rss14EnabledCtrl.Name = "rss14EnabledCtrl";
            this.rss14EnabledCtrl.Size = new System.Drawing.Size(280, 26);
            this.rss14EnabledCtrl.TabIndex = 1;
            // 
            // rssStandardStackedCtrl
            // 
            this.rssStandardStackedCtrl.AutoSize = true;
            this.rssStandardStackedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssStandardStackedCtrl.Location = new System.Drawing.Point(290, 92);
            this.rssStandardStackedCtrl.Name = "rssStandardStackedCtrl";
            this.rssStandardStackedCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssStandardStackedCtrl.TabIndex = 5;
            // 
            // rss14TransmitAppIdCtrl
            // 
            this.rss14TransmitAppIdCtrl.AutoSize = true;
            this.rss14TransmitAppIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rss14TransmitAppIdCtrl.Location = new System.Drawing.Point(290, 60);
            this.rss14TransmitAppIdCtrl.Name = "rss14TransmitAppIdCtrl";
            this.rss14TransmitAppIdCtrl.Size = new System.Drawing.Size(280, 26);
            this.rss14TransmitAppIdCtrl.TabIndex = 4;
            // 
            // rss14Ean128EmulationCtrl
            // 
            this.rss14Ean128EmulationCtrl.AutoSize = true;
            this.rss14Ean128EmulationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rss14Ean128EmulationCtrl.Location = new System.Drawing.Point(5, 92);
            this.rss14Ean128EmulationCtrl.Name = "rss14Ean128EmulationCtrl";
            this.rss14Ean128EmulationCtrl.Size = new System.Drawing.Size(280, 26);
            this.rss14Ean128EmulationCtrl.TabIndex = 3;
            // 
            // rss14TransmitCheckDigitCtrl
            // 
            this.rss14TransmitCheckDigitCtrl.AutoSize = true;
            this.rss14TransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rss14TransmitCheckDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.rss14TransmitCheckDigitCtrl.Name = "rss14TransmitCheckDigitCtrl";
            this.rss14TransmitCheckDigitCtrl.Size = new System.Drawing.Size(280, 26);
            this.rss14TransmitCheckDigitCtrl.TabIndex = 2;
            // 
            // rssLimitedParameterGroupBox
            // 
            this.rssLimitedParameterGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.rssLimitedParameterGroupBox.Controls.Add(this.rssLimitedIdentifierCtrl);
            this.rssLimitedParameterGroupBox.Controls.Add(this.rssLimitedEnabledCtrl);
            this.rssLimitedParameterGroupBox.Controls.Add(this.rssLimitedTransmitAppIdCtrl);
            this.rssLimitedParameterGroupBox.Controls.Add(this.rssLimitedTransmitCheckDigitCtrl);
            this.rssLimitedParameterGroupBox.Location = new System.Drawing.Point(10, 140);
            this.rssLimitedParameterGroupBox.Name = "rssLimitedParameterGroupBox";
            this.rssLimitedParameterGroupBox.Padding = new Padding(2);
            this.rssLimitedParameterGroupBox.Size = new System.Drawing.Size(680, 96);
            this.rssLimitedParameterGroupBox.TabIndex = 3;
            this.rssLimitedParameterGroupBox.Text = "rssLimitedParameterGroupBox";
            // 
            // rssLimitedIdentifierCtrl
            // 
            this.rssLimitedIdentifierCtrl.AutoSize = true;
            this.rssLimitedIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssLimitedIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.rssLimitedIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.rssLimitedIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.rssLimitedIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.rssLimitedIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.rssLimitedIdentifierCtrl.Location = new System.Drawing.Point(290, 28);
            this.rssLimitedIdentifierCtrl.Margin = new Padding(0);
            this.rssLimitedIdentifierCtrl.MaxByteCnt = 2147483647L;
            this.rssLimitedIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.rssLimitedIdentifierCtrl.Name = "rssLimitedIdentifierCtrl";
            this.rssLimitedIdentifierCtrl.ParamCtrlEnabled = true;
            this.rssLimitedIdentifierCtrl.ParamStatusLeft = 180;
            this.rssLimitedIdentifierCtrl.Size = new System.Drawing.Size(280, 25);
            this.rssLimitedIdentifierCtrl.TabIndex = 10;
            // 
            // rssLimitedEnabledCtrl
            // 
            this.rssLimitedEnabledCtrl.AutoSize = true;
            this.rssLimitedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssLimitedEnabledCtrl.Location = new System.Drawing.Point(5, 28);
            this.rssLimitedEnabledCtrl.Name = "rssLimitedEnabledCtrl";
            this.rssLimitedEnabledCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssLimitedEnabledCtrl.TabIndex = 7;
            // 
            // rssLimitedTransmitAppIdCtrl
            // 
            this.rssLimitedTransmitAppIdCtrl.AutoSize = true;
            this.rssLimitedTransmitAppIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssLimitedTransmitAppIdCtrl.Location = new System.Drawing.Point(290, 60);
            this.rssLimitedTransmitAppIdCtrl.Name = "rssLimitedTransmitAppIdCtrl";
            this.rssLimitedTransmitAppIdCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssLimitedTransmitAppIdCtrl.TabIndex = 9;
            // 
            // rssLimitedTransmitCheckDigitCtrl
            // 
            this.rssLimitedTransmitCheckDigitCtrl.AutoSize = true;
            this.rssLimitedTransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssLimitedTransmitCheckDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.rssLimitedTransmitCheckDigitCtrl.Name = "rssLimitedTransmitCheckDigitCtrl";
            this.rssLimitedTransmitCheckDigitCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssLimitedTransmitCheckDigitCtrl.TabIndex = 8;
            // 
            // rssExpandedParameterGroupBox
            // 
            this.rssExpandedParameterGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedIdentifierCtrl);
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedEnabledCtrl);
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedStackedCtrl);
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedTransmitAppIdCtrl);
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedTransmitCheckDigitCtrl);
            this.rssExpandedParameterGroupBox.Controls.Add(this.rssExpandedEan128EmulationCtrl);
            this.rssExpandedParameterGroupBox.Location = new System.Drawing.Point(10, 248);
            this.rssExpandedParameterGroupBox.Name = "rssExpandedParameterGroupBox";
            this.rssExpandedParameterGroupBox.Padding = new Padding(2);
            this.rssExpandedParameterGroupBox.Size = new System.Drawing.Size(680, 124);
            this.rssExpandedParameterGroupBox.TabIndex = 4;
            this.rssExpandedParameterGroupBox.Text = "rssExpandedParameterGroupBox";
            // 
            // rssExpandedIdentifierCtrl
            // 
            this.rssExpandedIdentifierCtrl.AutoSize = true;
            this.rssExpandedIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.rssExpandedIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.rssExpandedIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.rssExpandedIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.rssExpandedIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.rssExpandedIdentifierCtrl.Location = new System.Drawing.Point(290, 28);
            this.rssExpandedIdentifierCtrl.Margin = new Padding(0);
            this.rssExpandedIdentifierCtrl.MaxByteCnt = 2147483647L;
            this.rssExpandedIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.rssExpandedIdentifierCtrl.Name = "rssExpandedIdentifierCtrl";
            this.rssExpandedIdentifierCtrl.ParamCtrlEnabled = true;
            this.rssExpandedIdentifierCtrl.ParamStatusLeft = 180;
            this.rssExpandedIdentifierCtrl.Size = new System.Drawing.Size(280, 25);
            this.rssExpandedIdentifierCtrl.TabIndex = 16;
            // 
            // rssExpandedEnabledCtrl
            // 
            this.rssExpandedEnabledCtrl.AutoSize = true;
            this.rssExpandedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedEnabledCtrl.Location = new System.Drawing.Point(5, 28);
            this.rssExpandedEnabledCtrl.Name = "rssExpandedEnabledCtrl";
            this.rssExpandedEnabledCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssExpandedEnabledCtrl.TabIndex = 11;
            // 
            // rssExpandedStackedCtrl
            // 
            this.rssExpandedStackedCtrl.AutoSize = true;
            this.rssExpandedStackedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedStackedCtrl.Location = new System.Drawing.Point(290, 92);
            this.rssExpandedStackedCtrl.Name = "rssExpandedStackedCtrl";
            this.rssExpandedStackedCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssExpandedStackedCtrl.TabIndex = 15;
            // 
            // rssExpandedTransmitAppIdCtrl
            // 
            this.rssExpandedTransmitAppIdCtrl.AutoSize = true;
            this.rssExpandedTransmitAppIdCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedTransmitAppIdCtrl.Location = new System.Drawing.Point(290, 60);
            this.rssExpandedTransmitAppIdCtrl.Name = "rssExpandedTransmitAppIdCtrl";
            this.rssExpandedTransmitAppIdCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssExpandedTransmitAppIdCtrl.TabIndex = 14;
            // 
            // rssExpandedTransmitCheckDigitCtrl
            // 
            this.rssExpandedTransmitCheckDigitCtrl.AutoSize = true;
            this.rssExpandedTransmitCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedTransmitCheckDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.rssExpandedTransmitCheckDigitCtrl.Name = "rssExpandedTransmitCheckDigitCtrl";
            this.rssExpandedTransmitCheckDigitCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssExpandedTransmitCheckDigitCtrl.TabIndex = 12;
            // 
            // rssExpandedEan128EmulationCtrl
            // 
            this.rssExpandedEan128EmulationCtrl.AutoSize = true;
            this.rssExpandedEan128EmulationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rssExpandedEan128EmulationCtrl.Location = new System.Drawing.Point(5, 92);
            this.rssExpandedEan128EmulationCtrl.Name = "rssExpandedEan128EmulationCtrl";
            this.rssExpandedEan128EmulationCtrl.Size = new System.Drawing.Size(280, 26);
            this.rssExpandedEan128EmulationCtrl.TabIndex = 13;
            // 
            // CodeRssGs1Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(590, 372);
            this.Controls.Add(this.rssExpandedParameterGroupBox);
            this.Controls.Add(this.rssLimitedParameterGroupBox);
            this.Controls.Add(this.rss14ParameterGroupBox);
            this.Name = "CodeRssGs1Ctrl";
            this.Size = new System.Drawing.Size(700, 800);
            this.rss14ParameterGroupBox.ResumeLayout(false);
            this.rss14ParameterGroupBox.PerformLayout();
            this.rssLimitedParameterGroupBox.ResumeLayout(false);
            this.rssLimitedParameterGroupBox.PerformLayout();
            this.rssExpandedParameterGroupBox.ResumeLayout(false);
            this.rssExpandedParameterGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
