/*
 * Builds and runs the output-parameter page of a device configuration UI. The constructor pulls
 * services from lookup, reads the device type name and its four-part version, then labels, binds
 * and registers each parameter control through three group-box initializers, which must run after
 * InitializeComponent has created the controls. Attaching the page to a parent adds the reset
 * button, subscribes to save and value-change events and refreshes every control from dataService;
 * detaching unsubscribes. The different-result timeout row is shown only for qualifying device
 * types and versions, and its check box and numeric editor are kept in step by two handlers and by
 * the refresh pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.LogService;
using Alrotra.FDT.CR1xxDTM.VersionSelection;
using BelmeVio.Parameter;
using Telnelin.Common.Data;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using log4net;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Settings page for the output parameters. Each parameter control is bound to dataService and
    /// registered in parameterControls under its parameter id, so that save, value-change and reset
    /// events can refresh every control in one pass.
    /// </summary>
    public class OutputProperties : DtmAppContent
    {
        /// <summary>
        /// Service locator passed to the constructor. Besides the constructor,
        /// InitializeOutputOptionsGroupBox also uses it, to fetch SelectedVersionStorage.
        /// </summary>
        private Lookup lookup;
        /// <summary>
        /// Shared tool strip that receives toolStripItems each time the page gets a parent.
        /// </summary>
        private LeToolStrip toolStripService;
        /// <summary>
        /// Buttons built once by InitializeToolBar and reused on every attach.
        /// </summary>
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        /// <summary>
        /// Source of the OnAfterSave and OnParameterValueChanged events that this page subscribes
        /// to while it has a parent.
        /// </summary>
        private EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;
        /// <summary>
        /// Supplies the localized captions, binds and refreshes each parameter control, and
        /// performs the factory reset.
        /// </summary>
        private IParameterDataService dataService;
        /// <summary>
        /// Maps each parameter id to its bound control. The initializers fill it, and the lifecycle
        /// handlers read it.
        /// </summary>
        private Dictionary<String, Control> parameterControls;
        /// <summary>
        /// Device type name read from the device's version info. InitializeOutputOptionsGroupBox
        /// tests it with Contains to decide whether the timeout row appears.
        /// </summary>
        private String _deviceType;
        /// <summary>
        /// Holds the device version split into four integers. Only major and minor take part in the
        /// timeout-row check.
        /// </summary>
        struct VersionInfo
        {
            internal int major;
            internal int minor;
            internal int revision;
            internal int build;
        };
        private VersionInfo _versionInfo;

        private string[] _deviceVersionInformation;

        /// <summary>
        /// The order of the calls matters. InitializeComponent creates the controls whose Id,
        /// caption and binding the three group-box initializers then set, and those initializers
        /// call dataService, which is assigned in the lookup branch.
        /// </summary>
        public OutputProperties(Lookup lookup)
        {
            this.lookup = lookup;
            parameterControls = new Dictionary<String, Control>();
            InitializeComponent();
            // The services and device information are assigned only in this branch, but the
            // initializers below read dataService, _deviceType and lookup unconditionally.
            if (this.lookup != null)
            {
                this.toolStripService = lookup.LookFor<LeToolStrip>();
            
                this.cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                this.logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                this.eventClient = lookup.LookFor<EventClient>();
                this.dataStorage = lookup.LookFor<DataStorage>();
                this.treeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = lookup.LookFor<IParameterDataService>();

                // The device type object supplies both the name stored in _deviceType and the
                // dotted version string that is parsed below.
                dtmMANAGERWrapper.CdmDTMBase dtmService = lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                _deviceType = dtmService.GetDeviceType().GetVerInfo_Name();

                String[] _versions = dtmService.GetDeviceType().GetVerInfo_Version().Split('.');

                _versionInfo.major = Convert.ToInt16(_versions[0]);
                _versionInfo.minor = Convert.ToInt16(_versions[1]);
                _versionInfo.revision = Convert.ToInt16(_versions[2]);
                _versionInfo.build = Convert.ToInt16(_versions[3]);
            }

            // This only builds the button list. The buttons reach the tool strip later, in
            // OnParentChanged.
            InitializeToolBar();

            InitializeOutputOptionsGroupBox();

            InitializeFormatModesGroupBox();

            InitializeFormatCharacterGroupBox();
        }

      
        /// <summary>
        /// Event handlers are attached while the page has a parent and detached when it is removed,
        /// so showing the page again does not attach a second copy.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (toolStripItems != null)
                {
                    // The toolbar buttons are built once in the constructor and added to the
                    // shared tool strip each time the page gets a parent.
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }
                // The same method groups are used for += here and for -= below, so the delegates
                // compare equal and the unsubscribe removes exactly what was added.
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // Unlike the group box titles, this caption is a fixed English string and is not
                // looked up through dataService.GetString.
                m_parentAppPanel.CaptionPanel.Text = "Output - Common Properties";

                // Modified flags are cleared before the values are re-read, so the page opens
                // showing the current values as unmodified.
                ResetAllVaildModifiedStates();

                // Besides reading every bound control, this also derives the timeout check box and
                // editor enabled state from the current timeout value.
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            // The base handler runs after the page has done its own attach or detach work.
            base.OnParentChanged(e);
        }

        #region Initialize UI
        private void InitializeToolBar()
        {
            LeToolStripButton button = null;
            // The list starts with capacity 10 but holds only the reset button.
            toolStripItems = new ToolStripItemList(10);

            button = new LeToolStripButton();
            // The tooltip is fetched by key from dataService, in the same way as the parameter
            // captions.
            button.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            button.Image = Resources.ResetDevice32;
            button.Click += OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(button);
        }

        /// <summary>
        /// The controls are refreshed after the reset so that they show the factory values held by
        /// dataService.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // Only dataService's values are reset here. The modified flags are left as they are,
            // unlike in OnAfterSave.
            dataService.ResetToFactoryDefault();

            // Update Ui
            UpdateParameterControls();
        }

        private void InitializeOutputOptionsGroupBox()
        {
            this.outputOptionsGroupBox.Text = dataService.GetString("output.options");

            // Output Channel
            this.outputChannelCtrl.Id = "output.output_channel";
            // Id is set first because it is the key both for the caption lookup and for the
            // parameterControls entry.
            this.outputChannelCtrl.ParamNameCtrl.Text = dataService.GetString(outputChannelCtrl.Id);
            this.dataService.BindParamCtrl(this.outputChannelCtrl);
            // Dictionary.Add throws ArgumentException on a repeated key, so every parameter id on
            // this page must be unique.
            this.parameterControls.Add(this.outputChannelCtrl.Id, this.outputChannelCtrl);

            // Output Different Results Only
            this.outputDiffResultOnlyCtrl.Id = "output.diferent_result_output";
            // This parameter's caption goes to a separate label, not to ParamNameCtrl.
            this.outputDiffResultOnlyLabel.Text = dataService.GetString(outputDiffResultOnlyCtrl.Id);
            this.dataService.BindParamCtrl(this.outputDiffResultOnlyCtrl);
            this.parameterControls.Add(this.outputDiffResultOnlyCtrl.Id, this.outputDiffResultOnlyCtrl);

            // Output Different Results timeout
            SelectedVersionStorage versionStorage = this.lookup.LookFor<SelectedVersionStorage>();

            // SelectedVersion may be null, and null counts as meeting the 1.3 requirement. In the
            // condition below, && binds tighter than ||, so a "BCL92" device always gets the
            // timeout row. A "BCL95" device gets it only when both the device version and the
            // selected version pass their major and minor checks.
            Version seletedVersion = versionStorage.SelectedVersion;
            /* In 1.3 related devices, the different result timeout is available */
            if (_deviceType.Contains("BCL95")
                && (((_versionInfo.major > 1 || (_versionInfo.major == 1 && _versionInfo.minor >= 3))
                     && ((seletedVersion == null ||
                          (seletedVersion.Major > 1 || (seletedVersion.Major == 1 && seletedVersion.Minor >= 3)))))
                    ) || _deviceType.Contains("BCL92"))
            {
                // The timeout control is bound and added to parameterControls only in this branch.
                // When the row is hidden it is never bound, and its handlers are never attached.
                this.diffResultTimoutCtrl.Id = "output.different_res_timeout";
                // This caption goes to ParamNameCtrl, as with most controls here; only the
                // different-result-only check control uses a separate label.
                this.diffResultTimoutCtrl.ParamNameCtrl.Text =
                    dataService.GetString(diffResultTimoutCtrl.Id);
                // The timeout is edited in milliseconds, with a designer step of 100.
                this.diffResultTimoutCtrl.Unit.Text = "ms";
                this.dataService.BindParamCtrl(this.diffResultTimoutCtrl);
                this.parameterControls.Add(this.diffResultTimoutCtrl.Id, this.diffResultTimoutCtrl);
                // These handlers are attached after BindParamCtrl and after the control is
                // registered. Any value changes made before this point do not run the sync
                // handlers.
                this.diffResultTimoutCtrl.EditCtrl.ValueChanged += OnDiffResultTimoutCtrlDataValueChanged;
                this.diffResultTimoutCheck.CheckedChanged += OnDiffResultTimoutCheckCheckedChanged;                
            }
            else
            {
                // The timeout row is removed by pulling everything below it up by one row pitch.
                // With the designer layout that pitch is 81 - 54 = 27 px: the options box shrinks
                // from 114 to 87, format modes moves from 130 to 103, and format characters moves
                // from 375 to 348.
                int diffTimeoutVerticalSpace = this.diffResultTimoutCtrl.Top - this.outputDiffResultOnlyCtrl.Top;
                // The rows below move up by the gap between the two controls' Top values, so the
                // collapse follows whatever spacing the designer layout gives.
                this.outputOptionsGroupBox.Height -= diffTimeoutVerticalSpace;
                this.formatModesGroupBox.Top -= diffTimeoutVerticalSpace;
                this.formatCharacterGroupBox.Top -= diffTimeoutVerticalSpace;

                // The hidden controls stay in the group box. Because their handlers are attached
                // only in the other branch, UpdateParameterControls can still set the hidden check
                // box without running the sync handlers.
                this.diffResultTimoutCtrl.Visible = false;
                this.diffResultTimoutCheck.Visible = false;
            }
        }

        /// <summary>
        /// Registers seven select controls and one numeric control. Their captions come from
        /// dataService keyed by each Id.
        /// </summary>
        private void InitializeFormatModesGroupBox()
        {
            this.formatModesGroupBox.Text = dataService.GetString("output.formatter_modes");

            // Message Length Mode
            this.messageLengthModeCtrl.Id = "output.formatter_modes.message_length_mode";
            this.messageLengthModeCtrl.ParamNameCtrl.Text =
                dataService.GetString(messageLengthModeCtrl.Id);
            this.dataService.BindParamCtrl(this.messageLengthModeCtrl);
            this.parameterControls.Add(this.messageLengthModeCtrl.Id, this.messageLengthModeCtrl);

            // Quality Mode
            this.qualityModeCtrl.Id = "output.formatter_modes.quality_mode";
            this.qualityModeCtrl.ParamNameCtrl.Text =
                dataService.GetString(qualityModeCtrl.Id);
            this.dataService.BindParamCtrl(this.qualityModeCtrl);
            this.parameterControls.Add(this.qualityModeCtrl.Id, this.qualityModeCtrl);

            // Separator Mode
            this.separatorModeCtrl.Id = "output.formatter_modes.single_separator_char_mode";
            this.separatorModeCtrl.ParamNameCtrl.Text =
                dataService.GetString(separatorModeCtrl.Id);
            this.dataService.BindParamCtrl(this.separatorModeCtrl);
            this.parameterControls.Add(this.separatorModeCtrl.Id, this.separatorModeCtrl);

            // Address Alignment Mode
            this.addressAlignmentModeCtrl.Id = "output.formatter_modes.align_address_mode";
            this.addressAlignmentModeCtrl.ParamNameCtrl.Text =
                dataService.GetString(addressAlignmentModeCtrl.Id);
            this.dataService.BindParamCtrl(this.addressAlignmentModeCtrl);
            this.parameterControls.Add(this.addressAlignmentModeCtrl.Id, this.addressAlignmentModeCtrl);

            // Output Length Mode
            this.outputLengthModeCtrl.Id = "output.formatter_modes.output_length_mode";
            this.outputLengthModeCtrl.ParamNameCtrl.Text =
                dataService.GetString(outputLengthModeCtrl.Id);
            this.dataService.BindParamCtrl(this.outputLengthModeCtrl);
            this.parameterControls.Add(this.outputLengthModeCtrl.Id, this.outputLengthModeCtrl);

            // Equal length value
            this.equalLengthValueCtrl.Id = "output.equal_length_value";
            // equalLengthValueCtrl is a NumericParamCtrl, so the numeric branch of
            // UpdateParameterControls refreshes it, not the select branch.
            this.equalLengthValueCtrl.ParamNameCtrl.Text =
                dataService.GetString(equalLengthValueCtrl.Id);
            this.dataService.BindParamCtrl(this.equalLengthValueCtrl);
            this.parameterControls.Add(this.equalLengthValueCtrl.Id, this.equalLengthValueCtrl);
            

            // Label output
            this.labelOutputCtrl.Id = "output.formatter_modes.label_output";
            this.labelOutputCtrl.ParamNameCtrl.Text =
                dataService.GetString(labelOutputCtrl.Id);
            this.dataService.BindParamCtrl(this.labelOutputCtrl);
            this.parameterControls.Add(this.labelOutputCtrl.Id, this.labelOutputCtrl);

            // Label output direction
            this.labelOutputDirectionCtrl.Id = "output.formatter_modes.label_direction";
            this.labelOutputDirectionCtrl.ParamNameCtrl.Text =
                dataService.GetString(labelOutputDirectionCtrl.Id);
            this.dataService.BindParamCtrl(this.labelOutputDirectionCtrl);
            this.parameterControls.Add(this.labelOutputDirectionCtrl.Id, this.labelOutputDirectionCtrl);
        }

        /// <summary>
        /// Registers eight select controls, which the designer lays out in two columns, at x 62 and
        /// x 366.
        /// </summary>
        private void InitializeFormatCharacterGroupBox()
        {
            this.formatCharacterGroupBox.Text = dataService.GetString("output.formatter_characters");

            // Output Header Token 1
            this.outputHeader1Ctrl.Id = "output.formatter_characters.output_header_token1";
            this.outputHeader1Ctrl.ParamNameCtrl.Text =
                dataService.GetString(outputHeader1Ctrl.Id);
            this.dataService.BindParamCtrl(this.outputHeader1Ctrl);
            this.parameterControls.Add(this.outputHeader1Ctrl.Id, this.outputHeader1Ctrl);

            // Output Header Token 2
            this.outputHeader2Ctrl.Id = "output.formatter_characters.output_header_token2";
            this.outputHeader2Ctrl.ParamNameCtrl.Text =
                dataService.GetString(outputHeader2Ctrl.Id);
            this.dataService.BindParamCtrl(this.outputHeader2Ctrl);
            this.parameterControls.Add(this.outputHeader2Ctrl.Id, this.outputHeader2Ctrl);
            
            // Label Header Token 1
            this.labelHeader1Ctrl.Id = "output.formatter_characters.label_header_token1";
            this.labelHeader1Ctrl.ParamNameCtrl.Text =
                dataService.GetString(labelHeader1Ctrl.Id);
            this.dataService.BindParamCtrl(this.labelHeader1Ctrl);
            this.parameterControls.Add(this.labelHeader1Ctrl.Id, this.labelHeader1Ctrl);

            // Label Header Token 2
            this.labelHeader2Ctrl.Id = "output.formatter_characters.label_header_token2";
            this.labelHeader2Ctrl.ParamNameCtrl.Text =
                dataService.GetString(labelHeader2Ctrl.Id);
            this.dataService.BindParamCtrl(this.labelHeader2Ctrl);
            this.parameterControls.Add(this.labelHeader2Ctrl.Id, this.labelHeader2Ctrl);
            
            // Separator Token
            this.separatorCtrl.Id = "output.formatter_characters.label_separater_token";
            this.separatorCtrl.ParamNameCtrl.Text =
                dataService.GetString(separatorCtrl.Id);
            this.dataService.BindParamCtrl(this.separatorCtrl);
            this.parameterControls.Add(this.separatorCtrl.Id, this.separatorCtrl);
           
            // Bad Read Character
            this.badReadCharCtrl.Id = "output.formatter_characters.bad_read_char";
            this.badReadCharCtrl.ParamNameCtrl.Text =
                dataService.GetString(badReadCharCtrl.Id);
            this.dataService.BindParamCtrl(this.badReadCharCtrl);
            this.parameterControls.Add(this.badReadCharCtrl.Id, this.badReadCharCtrl);

            // Good Read Character
            this.goodReadCharCtrl.Id = "output.formatter_characters.good_read_char";
            this.goodReadCharCtrl.ParamNameCtrl.Text =
                dataService.GetString(goodReadCharCtrl.Id);
            this.dataService.BindParamCtrl(this.goodReadCharCtrl);
            this.parameterControls.Add(this.goodReadCharCtrl.Id, this.goodReadCharCtrl);
            
            // Busy Character
            this.busyCtrl.Id = "output.formatter_characters.busy_char";
            this.busyCtrl.ParamNameCtrl.Text =
                dataService.GetString(busyCtrl.Id);
            this.dataService.BindParamCtrl(this.busyCtrl);
            this.parameterControls.Add(this.busyCtrl.Id, this.busyCtrl);
        }
        #endregion

        #region LifeCycle
        /// <summary>
        /// After a save, the sent values become the new baseline. Modified flags are cleared first,
        /// then the controls are re-read.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();

            // The controls are re-read after the flags are cleared, so values loaded back from
            // dataService do not show as modified.
            UpdateParameterControls();
        }

        //called after send parameters, reset modified status
        private void ResetAllVaildModifiedStates()
        {
            // Only select, numeric and check parameter controls have their status cleared. Any
            // other control in the map is skipped.
            foreach (var c in parameterControls.Values)
            {
                // An as-cast yields null for any other type, so each control is tried against the
                // three types in order, and continue stops at the first match.
                var sc = c as SelectParamCtrl;
                if(sc != null)
                {
                    sc.ParamStatus.Modified = false;
                    continue;
                }

                var nc = c as NumericParamCtrl;
                if (nc != null)
                {
                    nc.ParamStatus.Modified = false;
                    continue;
                }

                var cc = c as CheckParamCtrl;
                if (cc != null)
                {
                    cc.ParamStatus.Modified = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Any parameter change reported by eventClient refreshes every control on the page, not
        /// only the one that changed.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Update all select parameter controls.
        /// </summary>
        private void UpdateParameterControls()
        {
            // Each control is refreshed from dataService according to its concrete type, and
            // controls of other types are skipped. The timeout row's enabled and check state is
            // then derived from the refreshed value.
            foreach (var c in this.parameterControls.Values)
            {
                // The casts are needed so that UpdateParamCtrl receives a SelectParamCtrl,
                // NumericParamCtrl or CheckParamCtrl rather than a plain Control.
                var sc = c as SelectParamCtrl;
                if (sc != null)
                {
                    this.dataService.UpdateParamCtrl(sc);
                    continue;
                }

                var nc = c as NumericParamCtrl;
                if (nc != null)
                {
                    this.dataService.UpdateParamCtrl(nc);
                    continue;
                }

                var cc = c as CheckParamCtrl;
                if (cc != null)
                {
                    this.dataService.UpdateParamCtrl(cc);
                    continue;
                }
            }
            //Set diffResultTimoutCtrl.EditCtrl enable
            decimal timeoutValue = this.diffResultTimoutCtrl.EditCtrl.Value;
            // A timeout value of 0 means the timeout is off. Any value above 0 enables the editor
            // and ticks the check box.
            this.diffResultTimoutCtrl.EditCtrl.Enabled = timeoutValue > 0 ? true : false; 
            // For example, a refreshed value of 500 enables the editor and ticks the box. Changing
            // Checked raises CheckedChanged when its handler is attached, and that handler finds
            // Checked already equal to Value > 0, so it writes no new value.
            this.diffResultTimoutCheck.Checked = this.diffResultTimoutCtrl.EditCtrl.Enabled;
        }
        /// 
        /// Output different results only timeout check changed event
        /// 
        private void OnDiffResultTimoutCheckCheckedChanged(object sender, EventArgs eventArgs)
        {
            // Ticking the box while the timeout is 0 sets a 3000 ms timeout, and unticking it sets 0. Setting Value
            // raises ValueChanged, which derives the same enabled state from the new value. The
            // check state then already matches, so the handlers stop there.
            this.diffResultTimoutCtrl.EditCtrl.Enabled = this.diffResultTimoutCheck.Checked;
            // For example, unticking with a value of 1200 makes false differ from 1200 > 0, so
            // Value becomes 0. Ticking when the value is already above 0, as
            // UpdateParameterControls may do, leaves the value unchanged.
            if (this.diffResultTimoutCheck.Checked != (this.diffResultTimoutCtrl.EditCtrl.Value > 0))
                this.diffResultTimoutCtrl.EditCtrl.Value = this.diffResultTimoutCtrl.EditCtrl.Enabled ? 3000 : 0;
        }
        private void OnDiffResultTimoutCtrlDataValueChanged(object sender, EventArgs eventArgs)
        {
            // This keeps the editor and the check box in step when the value is typed or spun:
            // reaching 0 disables and unticks, and anything above 0 enables and ticks.
            this.diffResultTimoutCtrl.EditCtrl.Enabled = 
                this.diffResultTimoutCtrl.EditCtrl.Value > 0 ? true : false;
            // Checked raises CheckedChanged only when it actually changes. The check handler then
            // sees the box agree with the value and writes nothing, so the two handlers do not
            // call each other in a loop.
            this.diffResultTimoutCheck.Checked = this.diffResultTimoutCtrl.EditCtrl.Enabled;
        }
        #endregion

        /// <summary>
        /// components is disposed only on an explicit dispose. base.Dispose runs in every case and
        /// also disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates the controls and sets their layout. SuspendLayout/ResumeLayout and
        /// BeginInit/EndInit bracket the setup so that layout and numeric initialization run once
        /// at the end. The Top values set here are what the timeout-row collapse subtracts.
        /// </summary>
        private void InitializeComponent()
        {
            this.outputOptionsGroupBox = new LeGroupBox();
            this.diffResultTimoutCheck = new System.Windows.Forms.CheckBox();
            this.diffResultTimoutCtrl = new NumericParamCtrl();
            this.outputDiffResultOnlyLabel = new System.Windows.Forms.Label();
            this.outputDiffResultOnlyCtrl = new CheckParamCtrl();
            this.outputChannelCtrl = new SelectParamCtrl();
            this.formatModesGroupBox = new LeGroupBox();
            this.messageLengthModeCtrl = new SelectParamCtrl();
            this.equalLengthValueCtrl = new NumericParamCtrl();
            this.qualityModeCtrl = new SelectParamCtrl();
            this.separatorModeCtrl = new SelectParamCtrl();
            this.addressAlignmentModeCtrl = new SelectParamCtrl();
            this.outputLengthModeCtrl = new SelectParamCtrl();
            this.labelOutputCtrl = new SelectParamCtrl();
            this.labelOutputDirectionCtrl = new SelectParamCtrl();
            this.formatCharacterGroupBox = new LeGroupBox();
            this.outputHeader1Ctrl = new SelectParamCtrl();
            this.separatorCtrl = new SelectParamCtrl();
            this.badReadCharCtrl = new SelectParamCtrl();
            this.goodReadCharCtrl = new SelectParamCtrl();
            this.busyCtrl = new SelectParamCtrl();
            this.outputHeader2Ctrl = new SelectParamCtrl();
            this.labelHeader1Ctrl = new SelectParamCtrl();
            this.labelHeader2Ctrl = new SelectParamCtrl();
            this.outputOptionsGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.diffResultTimoutCtrl.EditCtrl)).BeginInit();
            this.formatModesGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.equalLengthValueCtrl.EditCtrl)).BeginInit();
            this.formatCharacterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputOptionsGroupBox
            // 
            this.outputOptionsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.outputOptionsGroupBox.Controls.Add(this.diffResultTimoutCheck);
            this.outputOptionsGroupBox.Controls.Add(this.diffResultTimoutCtrl);
            this.outputOptionsGroupBox.Controls.Add(this.outputDiffResultOnlyLabel);
            this.outputOptionsGroupBox.Controls.Add(this.outputDiffResultOnlyCtrl);
            this.outputOptionsGroupBox.Controls.Add(this.outputChannelCtrl);
            this.outputOptionsGroupBox.Location = new Point(10, 10);
            this.outputOptionsGroupBox.Name = "outputOptionsGroupBox";
            this.outputOptionsGroupBox.Padding = new Padding(2);
            this.outputOptionsGroupBox.Size = new Size(680, 114);
            this.outputOptionsGroupBox.TabIndex = 0;
            this.outputOptionsGroupBox.Text = "outputOptionsGroupBox";
            // 
            // diffResultTimoutCheck
            // 
            this.diffResultTimoutCheck.AutoSize = true;
            this.diffResultTimoutCheck.Location = new Point(38, 85);
            this.diffResultTimoutCheck.Name = "diffResultTimoutCheck";
            this.diffResultTimoutCheck.Size = new Size(15, 14);
            this.diffResultTimoutCheck.TabIndex = 8;
            this.diffResultTimoutCheck.UseVisualStyleBackColor = true;
            // 
            // diffResultTimoutCtrl
            // 
            this.diffResultTimoutCtrl.AutoSize = true;
            this.diffResultTimoutCtrl.BackColor = Color.Transparent;
            this.diffResultTimoutCtrl.BindHelpToControl = true;
            this.diffResultTimoutCtrl.EditCtrl.AutoSelect = true;
            this.diffResultTimoutCtrl.EditCtrl.AutoSize = true;
            this.diffResultTimoutCtrl.EditCtrl.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.diffResultTimoutCtrl.EditCtrl.Location = new Point(274, 2);
            this.diffResultTimoutCtrl.EditCtrl.Margin = new Padding(0);
            this.diffResultTimoutCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.diffResultTimoutCtrl.EditCtrl.Size = new Size(80, 20);
            this.diffResultTimoutCtrl.EditCtrl.TabIndex = 4;
            this.diffResultTimoutCtrl.Location = new Point(61, 81);
            this.diffResultTimoutCtrl.Margin = new Padding(0);
            this.diffResultTimoutCtrl.MinimumSize = new Size(0, 24);
            this.diffResultTimoutCtrl.Name = "diffResultTimoutCtrl";
            this.diffResultTimoutCtrl.ParamCtrlEnabled = true;
            this.diffResultTimoutCtrl.ParamStatusLeft = 243;
            this.diffResultTimoutCtrl.Size = new Size(379, 24);
            this.diffResultTimoutCtrl.TabIndex = 4;
            // 
            // outputDiffResultOnlyLabel
            // 
            this.outputDiffResultOnlyLabel.AutoSize = true;
            this.outputDiffResultOnlyLabel.Location = new Point(62, 60);
            this.outputDiffResultOnlyLabel.Name = "outputDiffResultOnlyLabel";
            this.outputDiffResultOnlyLabel.Size = new Size(119, 13);
            this.outputDiffResultOnlyLabel.TabIndex = 3;
            this.outputDiffResultOnlyLabel.Text = "outputDiffResultOnlyCtrl";
            // 
            // outputDiffResultOnlyCtrl
            // 
            this.outputDiffResultOnlyCtrl.AutoSize = true;
            this.outputDiffResultOnlyCtrl.BackColor = Color.Transparent;
            this.outputDiffResultOnlyCtrl.Location = new Point(5, 54);
            this.outputDiffResultOnlyCtrl.Name = "outputDiffResultOnlyCtrl";
            this.outputDiffResultOnlyCtrl.Size = new Size(51, 24);
            this.outputDiffResultOnlyCtrl.TabIndex = 2;
            // 
            // outputChannelCtrl
            // 
            this.outputChannelCtrl.AutoSize = true;
            this.outputChannelCtrl.BackColor = Color.Transparent;
            this.outputChannelCtrl.BindHelpToControl = true;
            this.outputChannelCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputChannelCtrl.EditCtrl.FormattingEnabled = true;
            this.outputChannelCtrl.EditCtrl.Location = new Point(273, 2);
            this.outputChannelCtrl.EditCtrl.Margin = new Padding(0);
            this.outputChannelCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputChannelCtrl.EditCtrl.Size = new Size(280, 21);
            this.outputChannelCtrl.EditCtrl.TabIndex = 4;
            this.outputChannelCtrl.Location = new Point(62, 24);
            this.outputChannelCtrl.Margin = new Padding(0);
            this.outputChannelCtrl.MinimumSize = new Size(0, 24);
            this.outputChannelCtrl.Name = "outputChannelCtrl";
            this.outputChannelCtrl.ParamCtrlEnabled = true;
            this.outputChannelCtrl.ParamStatusLeft = 242;
            this.outputChannelCtrl.Size = new Size(561, 24);
            this.outputChannelCtrl.TabIndex = 1;
            // 
            // formatModesGroupBox
            // 
            this.formatModesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.formatModesGroupBox.Controls.Add(this.messageLengthModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.equalLengthValueCtrl);
            this.formatModesGroupBox.Controls.Add(this.qualityModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.separatorModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.addressAlignmentModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.outputLengthModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.labelOutputCtrl);
            this.formatModesGroupBox.Controls.Add(this.labelOutputDirectionCtrl);
            this.formatModesGroupBox.Location = new Point(10, 130);
            this.formatModesGroupBox.Name = "formatModesGroupBox";
            this.formatModesGroupBox.Padding = new Padding(2);
            this.formatModesGroupBox.Size = new Size(680, 239);
            this.formatModesGroupBox.TabIndex = 0;
            this.formatModesGroupBox.Text = "formatModesGroupBox";
            // 
            // messageLengthModeCtrl
            // 
            this.messageLengthModeCtrl.AutoSize = true;
            this.messageLengthModeCtrl.BackColor = Color.Transparent;
            this.messageLengthModeCtrl.BindHelpToControl = true;
            this.messageLengthModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.messageLengthModeCtrl.EditCtrl.FormattingEnabled = true;
            this.messageLengthModeCtrl.EditCtrl.Location = new Point(273, 2);
            this.messageLengthModeCtrl.EditCtrl.Margin = new Padding(0);
            this.messageLengthModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.messageLengthModeCtrl.EditCtrl.Size = new Size(280, 21);
            this.messageLengthModeCtrl.EditCtrl.TabIndex = 4;
            this.messageLengthModeCtrl.Location = new Point(62, 24);
            this.messageLengthModeCtrl.Margin = new Padding(0);
            this.messageLengthModeCtrl.MinimumSize = new Size(0, 24);
            this.messageLengthModeCtrl.Name = "messageLengthModeCtrl";
            this.messageLengthModeCtrl.ParamCtrlEnabled = true;
            this.messageLengthModeCtrl.ParamStatusLeft = 242;
            this.messageLengthModeCtrl.Size = new Size(561, 24);
            this.messageLengthModeCtrl.TabIndex = 1;
            // 
            // equalLengthValueCtrl
            // 
            this.equalLengthValueCtrl.AutoSize = true;
            this.equalLengthValueCtrl.BackColor = Color.Transparent;
            this.equalLengthValueCtrl.BindHelpToControl = true;
            this.equalLengthValueCtrl.EditCtrl.AutoSelect = true;
            this.equalLengthValueCtrl.EditCtrl.AutoSize = true;
            this.equalLengthValueCtrl.EditCtrl.Location = new Point(273, 2);
            this.equalLengthValueCtrl.EditCtrl.Margin = new Padding(0);
            this.equalLengthValueCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.equalLengthValueCtrl.EditCtrl.Size = new Size(80, 20);
            this.equalLengthValueCtrl.EditCtrl.TabIndex = 4;
            this.equalLengthValueCtrl.Location = new Point(62, 154);
            this.equalLengthValueCtrl.Margin = new Padding(0);
            this.equalLengthValueCtrl.MinimumSize = new Size(0, 24);
            this.equalLengthValueCtrl.Name = "equalLengthValueCtrl";
            this.equalLengthValueCtrl.ParamCtrlEnabled = true;
            this.equalLengthValueCtrl.ParamStatusLeft = 242;
            this.equalLengthValueCtrl.Size = new Size(559, 24);
            this.equalLengthValueCtrl.TabIndex = 2;
            // 
            // qualityModeCtrl
            // 
            this.qualityModeCtrl.AutoSize = true;
            this.qualityModeCtrl.BackColor = Color.Transparent;
            this.qualityModeCtrl.BindHelpToControl = true;
            this.qualityModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.qualityModeCtrl.EditCtrl.FormattingEnabled = true;
            this.qualityModeCtrl.EditCtrl.Location = new Point(273, 2);
            this.qualityModeCtrl.EditCtrl.Margin = new Padding(0);
            this.qualityModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.qualityModeCtrl.EditCtrl.Size = new Size(280, 21);
            this.qualityModeCtrl.EditCtrl.TabIndex = 4;
            this.qualityModeCtrl.Location = new Point(62, 50);
            this.qualityModeCtrl.Margin = new Padding(0);
            this.qualityModeCtrl.MinimumSize = new Size(0, 24);
            this.qualityModeCtrl.Name = "qualityModeCtrl";
            this.qualityModeCtrl.ParamCtrlEnabled = true;
            this.qualityModeCtrl.ParamStatusLeft = 242;
            this.qualityModeCtrl.Size = new Size(561, 24);
            this.qualityModeCtrl.TabIndex = 1;
            // 
            // separatorModeCtrl
            // 
            this.separatorModeCtrl.AutoSize = true;
            this.separatorModeCtrl.BackColor = Color.Transparent;
            this.separatorModeCtrl.BindHelpToControl = true;
            this.separatorModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.separatorModeCtrl.EditCtrl.FormattingEnabled = true;
            this.separatorModeCtrl.EditCtrl.Location = new Point(273, 2);
            this.separatorModeCtrl.EditCtrl.Margin = new Padding(0);
            this.separatorModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.separatorModeCtrl.EditCtrl.Size = new Size(280, 21);
            this.separatorModeCtrl.EditCtrl.TabIndex = 4;
            this.separatorModeCtrl.Location = new Point(62, 76);
            this.separatorModeCtrl.Margin = new Padding(0);
            this.separatorModeCtrl.MinimumSize = new Size(0, 24);
            this.separatorModeCtrl.Name = "separatorModeCtrl";
            this.separatorModeCtrl.ParamCtrlEnabled = true;
            this.separatorModeCtrl.ParamStatusLeft = 242;
            this.separatorModeCtrl.Size = new Size(561, 24);
            this.separatorModeCtrl.TabIndex = 1;
            // 
            // addressAlignmentModeCtrl
            // 
            this.addressAlignmentModeCtrl.AutoSize = true;
            this.addressAlignmentModeCtrl.BackColor = Color.Transparent;
            this.addressAlignmentModeCtrl.BindHelpToControl = true;
            this.addressAlignmentModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.addressAlignmentModeCtrl.EditCtrl.FormattingEnabled = true;
            this.addressAlignmentModeCtrl.EditCtrl.Location = new Point(273, 2);
            this.addressAlignmentModeCtrl.EditCtrl.Margin = new Padding(0);
            this.addressAlignmentModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.addressAlignmentModeCtrl.EditCtrl.Size = new Size(280, 21);
            this.addressAlignmentModeCtrl.EditCtrl.TabIndex = 4;
            this.addressAlignmentModeCtrl.Location = new Point(62, 102);
            this.addressAlignmentModeCtrl.Margin = new Padding(0);
            this.addressAlignmentModeCtrl.MinimumSize = new Size(0, 24);
            this.addressAlignmentModeCtrl.Name = "addressAlignmentModeCtrl";
            this.addressAlignmentModeCtrl.ParamCtrlEnabled = true;
            this.addressAlignmentModeCtrl.ParamStatusLeft = 242;
            this.addressAlignmentModeCtrl.Size = new Size(561, 24);
            this.addressAlignmentModeCtrl.TabIndex = 1;
            // 
            // outputLengthModeCtrl
            // 
            this.outputLengthModeCtrl.AutoSize = true;
            this.outputLengthModeCtrl.BackColor = Color.Transparent;
            this.outputLengthModeCtrl.BindHelpToControl = true;
            this.outputLengthModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputLengthModeCtrl.EditCtrl.FormattingEnabled = true;
            this.outputLengthModeCtrl.EditCtrl.Location = new Point(273, 2);
            this.outputLengthModeCtrl.EditCtrl.Margin = new Padding(0);
            this.outputLengthModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputLengthModeCtrl.EditCtrl.Size = new Size(280, 21);
            this.outputLengthModeCtrl.EditCtrl.TabIndex = 4;
            this.outputLengthModeCtrl.Location = new Point(62, 128);
            this.outputLengthModeCtrl.Margin = new Padding(0);
            this.outputLengthModeCtrl.MinimumSize = new Size(0, 24);
            this.outputLengthModeCtrl.Name = "outputLengthModeCtrl";
            this.outputLengthModeCtrl.ParamCtrlEnabled = true;
            this.outputLengthModeCtrl.ParamStatusLeft = 242;
            this.outputLengthModeCtrl.Size = new Size(561, 24);
            this.outputLengthModeCtrl.TabIndex = 1;
            // 
            // labelOutputCtrl
            // 
            this.labelOutputCtrl.AutoSize = true;
            this.labelOutputCtrl.BackColor = Color.Transparent;
            this.labelOutputCtrl.BindHelpToControl = true;
            this.labelOutputCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.labelOutputCtrl.EditCtrl.FormattingEnabled = true;
            this.labelOutputCtrl.EditCtrl.Location = new Point(273, 2);
            this.labelOutputCtrl.EditCtrl.Margin = new Padding(0);
            this.labelOutputCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.labelOutputCtrl.EditCtrl.Size = new Size(280, 21);
            this.labelOutputCtrl.EditCtrl.TabIndex = 4;
            this.labelOutputCtrl.Location = new Point(62, 180);
            this.labelOutputCtrl.Margin = new Padding(0);
            this.labelOutputCtrl.MinimumSize = new Size(0, 24);
            this.labelOutputCtrl.Name = "labelOutputCtrl";
            this.labelOutputCtrl.ParamCtrlEnabled = true;
            this.labelOutputCtrl.ParamStatusLeft = 242;
            this.labelOutputCtrl.Size = new Size(561, 24);
            this.labelOutputCtrl.TabIndex = 1;
            // 
            // labelOutputDirectionCtrl
            // 
            this.labelOutputDirectionCtrl.AutoSize = true;
            this.labelOutputDirectionCtrl.BackColor = Color.Transparent;
            this.labelOutputDirectionCtrl.BindHelpToControl = true;
            this.labelOutputDirectionCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.labelOutputDirectionCtrl.EditCtrl.FormattingEnabled = true;
            this.labelOutputDirectionCtrl.EditCtrl.Location = new Point(273, 2);
            this.labelOutputDirectionCtrl.EditCtrl.Margin = new Padding(0);
            this.labelOutputDirectionCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.labelOutputDirectionCtrl.EditCtrl.Size = new Size(280, 21);
            this.labelOutputDirectionCtrl.EditCtrl.TabIndex = 4;
            this.labelOutputDirectionCtrl.Location = new Point(62, 206);
            this.labelOutputDirectionCtrl.Margin = new Padding(0);
            this.labelOutputDirectionCtrl.MinimumSize = new Size(0, 24);
            this.labelOutputDirectionCtrl.Name = "labelOutputDirectionCtrl";
            this.labelOutputDirectionCtrl.ParamCtrlEnabled = true;
            this.labelOutputDirectionCtrl.ParamStatusLeft = 242;
            this.labelOutputDirectionCtrl.RightToLeft = RightToLeft.No;
            this.labelOutputDirectionCtrl.Size = new Size(561, 24);
            this.labelOutputDirectionCtrl.TabIndex = 1;
            // 
            // formatCharacterGroupBox
            // 
            this.formatCharacterGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.formatCharacterGroupBox.Controls.Add(this.outputHeader1Ctrl);
            this.formatCharacterGroupBox.Controls.Add(this.separatorCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.badReadCharCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.goodReadCharCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.busyCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.outputHeader2Ctrl);
            this.formatCharacterGroupBox.Controls.Add(this.labelHeader1Ctrl);
            this.formatCharacterGroupBox.Controls.Add(this.labelHeader2Ctrl);
            this.formatCharacterGroupBox.Location = new Point(10, 375);
            this.formatCharacterGroupBox.Name = "formatCharacterGroupBox";
            this.formatCharacterGroupBox.Padding = new Padding(2);
            this.formatCharacterGroupBox.Size = new Size(680, 133);
            this.formatCharacterGroupBox.TabIndex = 0;
            this.formatCharacterGroupBox.Text = "formatCharacterGroupBox";
            // 
            // outputHeader1Ctrl
            // 
            this.outputHeader1Ctrl.AutoSize = true;
            this.outputHeader1Ctrl.BackColor = Color.Transparent;
            this.outputHeader1Ctrl.BindHelpToControl = true;
            this.outputHeader1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputHeader1Ctrl.EditCtrl.FormattingEnabled = true;
            this.outputHeader1Ctrl.EditCtrl.Location = new Point(149, 2);
            this.outputHeader1Ctrl.EditCtrl.Margin = new Padding(0);
            this.outputHeader1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputHeader1Ctrl.EditCtrl.Size = new Size(80, 21);
            this.outputHeader1Ctrl.EditCtrl.TabIndex = 4;
            this.outputHeader1Ctrl.Location = new Point(62, 24);
            this.outputHeader1Ctrl.Margin = new Padding(0);
            this.outputHeader1Ctrl.MinimumSize = new Size(0, 24);
            this.outputHeader1Ctrl.Name = "outputHeader1Ctrl";
            this.outputHeader1Ctrl.ParamCtrlEnabled = true;
            this.outputHeader1Ctrl.ParamStatusLeft = 118;
            this.outputHeader1Ctrl.Size = new Size(237, 24);
            this.outputHeader1Ctrl.TabIndex = 1;
            // 
            // separatorCtrl
            // 
            this.separatorCtrl.AutoSize = true;
            this.separatorCtrl.BackColor = Color.Transparent;
            this.separatorCtrl.BindHelpToControl = true;
            this.separatorCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.separatorCtrl.EditCtrl.FormattingEnabled = true;
            this.separatorCtrl.EditCtrl.Location = new Point(169, 2);
            this.separatorCtrl.EditCtrl.Margin = new Padding(0);
            this.separatorCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.separatorCtrl.EditCtrl.Size = new Size(80, 21);
            this.separatorCtrl.EditCtrl.TabIndex = 4;
            this.separatorCtrl.Location = new Point(366, 24);
            this.separatorCtrl.Margin = new Padding(0);
            this.separatorCtrl.MinimumSize = new Size(0, 24);
            this.separatorCtrl.Name = "separatorCtrl";
            this.separatorCtrl.ParamCtrlEnabled = true;
            this.separatorCtrl.ParamStatusLeft = 138;
            this.separatorCtrl.Size = new Size(257, 24);
            this.separatorCtrl.TabIndex = 1;
            // 
            // badReadCharCtrl
            // 
            this.badReadCharCtrl.AutoSize = true;
            this.badReadCharCtrl.BackColor = Color.Transparent;
            this.badReadCharCtrl.BindHelpToControl = true;
            this.badReadCharCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.badReadCharCtrl.EditCtrl.FormattingEnabled = true;
            this.badReadCharCtrl.EditCtrl.Location = new Point(169, 2);
            this.badReadCharCtrl.EditCtrl.Margin = new Padding(0);
            this.badReadCharCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.badReadCharCtrl.EditCtrl.Size = new Size(80, 21);
            this.badReadCharCtrl.EditCtrl.TabIndex = 4;
            this.badReadCharCtrl.Location = new Point(366, 50);
            this.badReadCharCtrl.Margin = new Padding(0);
            this.badReadCharCtrl.MinimumSize = new Size(0, 24);
            this.badReadCharCtrl.Name = "badReadCharCtrl";
            this.badReadCharCtrl.ParamCtrlEnabled = true;
            this.badReadCharCtrl.ParamStatusLeft = 138;
            this.badReadCharCtrl.Size = new Size(257, 24);
            this.badReadCharCtrl.TabIndex = 1;
            // 
            // goodReadCharCtrl
            // 
            this.goodReadCharCtrl.AutoSize = true;
            this.goodReadCharCtrl.BackColor = Color.Transparent;
            this.goodReadCharCtrl.BindHelpToControl = true;
            this.goodReadCharCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.goodReadCharCtrl.EditCtrl.FormattingEnabled = true;
            this.goodReadCharCtrl.EditCtrl.Location = new Point(169, 2);
            this.goodReadCharCtrl.EditCtrl.Margin = new Padding(0);
            this.goodReadCharCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.goodReadCharCtrl.EditCtrl.Size = new Size(80, 21);
            this.goodReadCharCtrl.EditCtrl.TabIndex = 4;
            this.goodReadCharCtrl.Location = new Point(366, 76);
            this.goodReadCharCtrl.Margin = new Padding(0);
            this.goodReadCharCtrl.MinimumSize = new Size(0, 24);
            this.goodReadCharCtrl.Name = "goodReadCharCtrl";
            this.goodReadCharCtrl.ParamCtrlEnabled = true;
            this.goodReadCharCtrl.ParamStatusLeft = 138;
            this.goodReadCharCtrl.Size = new Size(257, 24);
            this.goodReadCharCtrl.TabIndex = 1;
            // 
            // busyCtrl
            // 
            this.busyCtrl.AutoSize = true;
            this.busyCtrl.BackColor = Color.Transparent;
            this.busyCtrl.BindHelpToControl = true;
            this.busyCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.busyCtrl.EditCtrl.FormattingEnabled = true;
            this.busyCtrl.EditCtrl.Location = new Point(169, 2);
            this.busyCtrl.EditCtrl.Margin = new Padding(0);
            this.busyCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.busyCtrl.EditCtrl.Size = new Size(80, 21);
            this.busyCtrl.EditCtrl.TabIndex = 4;
            this.busyCtrl.Location = new Point(366, 102);
            this.busyCtrl.Margin = new Padding(0);
            this.busyCtrl.MinimumSize = new Size(0, 24);
            this.busyCtrl.Name = "busyCtrl";
            this.busyCtrl.ParamCtrlEnabled = true;
            this.busyCtrl.ParamStatusLeft = 138;
            this.busyCtrl.Size = new Size(257, 24);
            this.busyCtrl.TabIndex = 1;
            // 
            // outputHeader2Ctrl
            // 
            this.outputHeader2Ctrl.AutoSize = true;
            this.outputHeader2Ctrl.BackColor = Color.Transparent;
            this.outputHeader2Ctrl.BindHelpToControl = true;
            this.outputHeader2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.outputHeader2Ctrl.EditCtrl.FormattingEnabled = true;
            this.outputHeader2Ctrl.EditCtrl.Location = new Point(149, 2);
            this.outputHeader2Ctrl.EditCtrl.Margin = new Padding(0);
            this.outputHeader2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputHeader2Ctrl.EditCtrl.Size = new Size(80, 21);
            this.outputHeader2Ctrl.EditCtrl.TabIndex = 4;
            this.outputHeader2Ctrl.Location = new Point(62, 50);
            this.outputHeader2Ctrl.Margin = new Padding(0);
            this.outputHeader2Ctrl.MinimumSize = new Size(0, 24);
            this.outputHeader2Ctrl.Name = "outputHeader2Ctrl";
            this.outputHeader2Ctrl.ParamCtrlEnabled = true;
            this.outputHeader2Ctrl.ParamStatusLeft = 118;
            this.outputHeader2Ctrl.Size = new Size(237, 24);
            this.outputHeader2Ctrl.TabIndex = 1;
            // 
            // labelHeader1Ctrl
            // 
            this.labelHeader1Ctrl.AutoSize = true;
            this.labelHeader1Ctrl.BackColor = Color.Transparent;
            this.labelHeader1Ctrl.BindHelpToControl = true;
            this.labelHeader1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.labelHeader1Ctrl.EditCtrl.FormattingEnabled = true;
            this.labelHeader1Ctrl.EditCtrl.Location = new Point(149, 2);
            this.labelHeader1Ctrl.EditCtrl.Margin = new Padding(0);
            this.labelHeader1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.labelHeader1Ctrl.EditCtrl.Size = new Size(80, 21);
            this.labelHeader1Ctrl.EditCtrl.TabIndex = 4;
            this.labelHeader1Ctrl.Location = new Point(62, 76);
            this.labelHeader1Ctrl.Margin = new Padding(0);
            this.labelHeader1Ctrl.MinimumSize = new Size(0, 24);
            this.labelHeader1Ctrl.Name = "labelHeader1Ctrl";
            this.labelHeader1Ctrl.ParamCtrlEnabled = true;
            this.labelHeader1Ctrl.ParamStatusLeft = 118;
            this.labelHeader1Ctrl.Size = new Size(237, 24);
            this.labelHeader1Ctrl.TabIndex = 1;
            // 
            // labelHeader2Ctrl
            // 
            this.labelHeader2Ctrl.AutoSize = true;
            this.labelHeader2Ctrl.BackColor = Color.Transparent;
            this.labelHeader2Ctrl.BindHelpToControl = true;
            this.labelHeader2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.labelHeader2Ctrl.EditCtrl.FormattingEnabled = true;
            this.labelHeader2Ctrl.EditCtrl.Location = new Point(149, 2);
            this.labelHeader2Ctrl.EditCtrl.Margin = new Padding(0);
            this.labelHeader2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.labelHeader2Ctrl.EditCtrl.Size = new Size(80, 21);
            this.labelHeader2Ctrl.EditCtrl.TabIndex = 4;
            this.labelHeader2Ctrl.Location = new Point(62, 102);
            this.labelHeader2Ctrl.Margin = new Padding(0);
            this.labelHeader2Ctrl.MinimumSize = new Size(0, 24);
            this.labelHeader2Ctrl.Name = "labelHeader2Ctrl";
            this.labelHeader2Ctrl.ParamCtrlEnabled = true;
            this.labelHeader2Ctrl.ParamStatusLeft = 118;
            this.labelHeader2Ctrl.Size = new Size(237, 24);
            this.labelHeader2Ctrl.TabIndex = 1;
            // 
            // OutputProperties
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(640, 490);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.formatCharacterGroupBox);
            this.Controls.Add(this.formatModesGroupBox);
            this.Controls.Add(this.outputOptionsGroupBox);
            this.Name = "OutputProperties";
            this.Size = new Size(700, 515);
            this.outputOptionsGroupBox.ResumeLayout(false);
            this.outputOptionsGroupBox.PerformLayout();
            ((ISupportInitialize)(this.diffResultTimoutCtrl.EditCtrl)).EndInit();
            this.formatModesGroupBox.ResumeLayout(false);
            this.formatModesGroupBox.PerformLayout();
            ((ISupportInitialize)(this.equalLengthValueCtrl.EditCtrl)).EndInit();
            this.formatCharacterGroupBox.ResumeLayout(false);
            this.formatCharacterGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private LeGroupBox outputOptionsGroupBox;
        private LeGroupBox formatModesGroupBox;
        private LeGroupBox formatCharacterGroupBox;
        private SelectParamCtrl outputChannelCtrl;
        private CheckParamCtrl outputDiffResultOnlyCtrl;
        private System.Windows.Forms.Label outputDiffResultOnlyLabel;
        private SelectParamCtrl qualityModeCtrl;
        private SelectParamCtrl messageLengthModeCtrl;
        private SelectParamCtrl separatorModeCtrl;
        private SelectParamCtrl addressAlignmentModeCtrl;
        private SelectParamCtrl outputLengthModeCtrl;
        private SelectParamCtrl labelOutputCtrl;
        private SelectParamCtrl labelOutputDirectionCtrl;
        private NumericParamCtrl equalLengthValueCtrl;
        private SelectParamCtrl outputHeader1Ctrl;
        private SelectParamCtrl outputHeader2Ctrl;
        private SelectParamCtrl labelHeader1Ctrl;
        private SelectParamCtrl labelHeader2Ctrl;
        private SelectParamCtrl badReadCharCtrl;
        private SelectParamCtrl separatorCtrl;
        private SelectParamCtrl goodReadCharCtrl;
        private SelectParamCtrl busyCtrl;
        /// <summary>
        /// Numeric editor for the different-result timeout. It is bound and registered only when
        /// the version check passes.
        /// </summary>
        private NumericParamCtrl diffResultTimoutCtrl;
        /// <summary>
        /// Plain check box, not a parameter control, so it is never placed in parameterControls.
        /// Its state is always derived from the timeout editor's value.
        /// </summary>
        private System.Windows.Forms.CheckBox diffResultTimoutCheck;
    }
}
