/*
 * A settings page that shows and edits reference-code comparison parameters for two reference
 * codes, plus an output mode, a save mode and a don't-care character. The constructor builds the
 * designer controls and resolves services from the Lookup. It then gives each parameter control an
 * id, labels it with text from the data service, binds it, and registers it in parameterControls.
 * Attaching the page to a parent adds its toolbar button, subscribes to save and value-change
 * events, clears modified markers and reloads every control from the data service. Detaching
 * unsubscribes. Every reload ends by re-evaluating the six mode selectors against their compare
 * checkboxes.
 */
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using BelmeVio.Parameter;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Content page hosted by a DtmAppContent parent panel, whose caption it sets when attached.
    /// </summary>
    public class ReferenceCodePropertiesCtrl : DtmAppContent
    {
        /// <summary>
        /// Service locator passed to the constructor, from which all other services are resolved.
        /// </summary>
        private readonly Lookup lookup;
        /// <summary>
        /// Shared toolbar that receives this page's buttons when the page gets a parent.
        /// </summary>
        private readonly LeToolStrip toolStripService;
        /// <summary>
        /// Buttons built once by InitializeToolBar and kept so they can be added to the shared
        /// toolbar on each attach.
        /// </summary>
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private readonly EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;
        private readonly IParameterDataService dataService;
        /// <summary>
        /// Every bound parameter control keyed by its parameter id; Dictionary.Add throws on a
        /// duplicate id, so each id may be registered only once.
        /// </summary>
        private readonly Dictionary<string, Control> parameterControls;
        private IContainer components;
        /// <summary>
        /// Designer-created controls; InitializeComponent must create them before any
        /// Initialize*GroupBox method sets their ids and texts.
        /// </summary>
        private LeGroupBox referenceCode1PropertiesGroupBox;
        private SelectParamCtrl refCode1TypeCompareModeCtrl;
        private System.Windows.Forms.Label refCode1CompareTypeLabel;
        private CheckParamCtrl refCode1CompareTypeCtrl;
        private SelectParamCtrl refCode1LengthCompareModeCtrl;
        private SelectParamCtrl refCode1InfoCompareModeCtrl;
        private System.Windows.Forms.Label refCode1CompareLengthLabel;
        private System.Windows.Forms.Label refCode1CompareInfoLabel;
        private CheckParamCtrl refCode1CompareLengthCtrl;
        private CheckParamCtrl refCode1CompareInfoCtrl;
        private LeGroupBox referenceCode2PropertiesGroupBox;
        private SelectParamCtrl refCode2TypeCompareModeCtrl;
        private SelectParamCtrl refCode2LengthCompareModeCtrl;
        private SelectParamCtrl refCode2InfoCompareModeCtrl;
        private System.Windows.Forms.Label refCode2CompareTypeLabel;
        private System.Windows.Forms.Label refCode2CompareLengthLabel;
        private System.Windows.Forms.Label refCode2CompareInfoLabel;
        private CheckParamCtrl refCode2CompareTypeCtrl;
        private CheckParamCtrl refCode2CompareLengthCtrl;
        private CheckParamCtrl refCode2CompareInfoCtrl;
        private SelectParamCtrl outputModeSwitchesCtrl;
        private LeGroupBox outputModeGroupBox;
        private SelectParamCtrl saveModeCtrl;
        private LeGroupBox techInGroupBox;
        private LeGroupBox wildcardGroupBox;
        private SelectParamCtrl dontCareCharacterCtrl;

        /// <summary>
        /// InitializeComponent runs first because the Initialize* calls below configure the
        /// controls it creates. Each Initialize* call uses dataService, so the lookup must be
        /// non-null and must supply IParameterDataService, or construction fails.
        /// </summary>
        public ReferenceCodePropertiesCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            this.parameterControls = new Dictionary<string, Control>();
            this.InitializeComponent();
            // Only service resolution is guarded; with a null lookup every service field stays
            // null.
            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                // Navigation tree taken from the DtmArea's client area.
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }
            // Builds the toolbar items without showing them; OnParentChanged adds them to the
            // shared toolbar.
            this.InitializeToolBar();
            this.InitializeReferenceCode1PropertiesGroupBox();
            this.InitializeReferenceCode2PropertiesGroupBox();
            this.InitializeOutputModePropertiesGroupBox();
            this.InitializeTeachInPropertiesGroupBox();
            this.InitializeWildcardPropertiesGroupBox();
        }

        /// <summary>
        /// A non-null Parent means the page is being shown, so it hooks events and refreshes; a
        /// null Parent means it was removed, so it unhooks the same two handlers.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    // Adds the prebuilt buttons to the shared toolbar for as long as this page is
                    // displayed.
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }
                // These handlers keep the controls in step with saves and value changes made
                // through the shared event client.
                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += this.OnParmeterValueChanged;
                this.m_parentAppPanel.CaptionPanel.Text = "Reference Code - Properties";
#pragma warning disable 612
                // Clearing modified markers before reloading makes the freshly shown values appear
                // unmodified.
                this.ResetAllVaildModifiedStates();
                this.UpdateParameterControls();
#pragma warning restore 612
            }
            else
            {
                // Removes exactly the handlers added on attach, so a detached page no longer
                // reacts to events.
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }
        #region InitializeStuff
        /// <summary>
        /// Creates a list with room for 10 items but adds only the single reset button.
        /// </summary>
        void InitializeToolBar()
        {
            LeToolStripButton item = null;
            this.toolStripItems = new ToolStripItemList(10);
            item = new LeToolStripButton();
            // Tooltip text comes from the data service's string table, like every label on this
            // page.
            item.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            item.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            item.Click += this.OnResetToFactoryDefaultButtonClick;
            this.toolStripItems.Add(item);
        }
        /// <summary>
        /// Asks the data service to restore factory defaults, then pulls the new values into every
        /// control. Unlike OnAfterSave, it leaves the modified markers as they are.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            this.dataService.ResetToFactoryDefault();
#pragma warning disable 612
            this.UpdateParameterControls();
#pragma warning restore 612
        }
        /// <summary>
        /// Each parameter follows the same order. First the Id is set, because the label lookup and
        /// BindParamCtrl both receive the control after that. Then the control is registered for
        /// later refreshes. Checkbox parameters get their text on a separate Label, while select
        /// parameters use their own ParamNameCtrl.
        /// </summary>
        private void InitializeReferenceCode1PropertiesGroupBox()
        {
            this.referenceCode1PropertiesGroupBox.Text = this.dataService.GetString("reference_code.properties.refcode1");

            this.refCode1CompareTypeCtrl.Id = "decoder.refcomp1.compare_type";
            this.refCode1CompareTypeLabel.Text = this.dataService.GetString(this.refCode1CompareTypeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1CompareTypeCtrl);
            this.parameterControls.Add(this.refCode1CompareTypeCtrl.Id, this.refCode1CompareTypeCtrl);
            // Toggling a compare checkbox re-evaluates the mode selectors at once, without waiting
            // for a value-change event from the data service.
            this.refCode1CompareTypeCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode1TypeCompareModeCtrl.Id = "decoder.refcomp1.type_mode";
            this.refCode1TypeCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode1TypeCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1TypeCompareModeCtrl);
            this.parameterControls.Add(this.refCode1TypeCompareModeCtrl.Id, this.refCode1TypeCompareModeCtrl);

            this.refCode1CompareLengthCtrl.Id = "decoder.refcomp1.compare_length";
            this.refCode1CompareLengthLabel.Text = this.dataService.GetString(this.refCode1CompareLengthCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1CompareLengthCtrl);
            this.parameterControls.Add(this.refCode1CompareLengthCtrl.Id, this.refCode1CompareLengthCtrl);
            this.refCode1CompareLengthCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode1LengthCompareModeCtrl.Id = "decoder.refcomp1.length_mode";
            this.refCode1LengthCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode1LengthCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1LengthCompareModeCtrl);
            this.parameterControls.Add(this.refCode1LengthCompareModeCtrl.Id, this.refCode1LengthCompareModeCtrl);

            this.refCode1CompareInfoCtrl.Id = "decoder.refcomp1.compare_info";
            this.refCode1CompareInfoLabel.Text = this.dataService.GetString(this.refCode1CompareInfoCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1CompareInfoCtrl);
            this.parameterControls.Add(this.refCode1CompareInfoCtrl.Id, this.refCode1CompareInfoCtrl);
            this.refCode1CompareInfoCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode1InfoCompareModeCtrl.Id = "decoder.refcomp1.info_mode";
            this.refCode1InfoCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode1InfoCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode1InfoCompareModeCtrl);
            this.parameterControls.Add(this.refCode1InfoCompareModeCtrl.Id, this.refCode1InfoCompareModeCtrl);
        }
        /// <summary>
        /// Mirrors reference code 1 with the refcomp2 parameter ids and the second group box.
        /// </summary>
        private void InitializeReferenceCode2PropertiesGroupBox()
        {
            this.referenceCode2PropertiesGroupBox.Text = this.dataService.GetString("reference_code.properties.refcode2");

            this.refCode2CompareTypeCtrl.Id = "decoder.refcomp2.compare_type";
            this.refCode2CompareTypeLabel.Text = this.dataService.GetString(this.refCode2CompareTypeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2CompareTypeCtrl);
            this.parameterControls.Add(this.refCode2CompareTypeCtrl.Id, this.refCode2CompareTypeCtrl);
            this.refCode2CompareTypeCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode2TypeCompareModeCtrl.Id = "decoder.refcomp2.type_mode";
            this.refCode2TypeCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode2TypeCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2TypeCompareModeCtrl);
            this.parameterControls.Add(this.refCode2TypeCompareModeCtrl.Id, this.refCode2TypeCompareModeCtrl);

            this.refCode2CompareLengthCtrl.Id = "decoder.refcomp2.compare_length";
            this.refCode2CompareLengthLabel.Text = this.dataService.GetString(this.refCode2CompareLengthCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2CompareLengthCtrl);
            this.parameterControls.Add(this.refCode2CompareLengthCtrl.Id, this.refCode2CompareLengthCtrl);
            this.refCode2CompareLengthCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode2LengthCompareModeCtrl.Id = "decoder.refcomp2.length_mode";
            this.refCode2LengthCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode2LengthCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2LengthCompareModeCtrl);
            this.parameterControls.Add(this.refCode2LengthCompareModeCtrl.Id, this.refCode2LengthCompareModeCtrl);

            this.refCode2CompareInfoCtrl.Id = "decoder.refcomp2.compare_info";
            this.refCode2CompareInfoLabel.Text = this.dataService.GetString(this.refCode2CompareInfoCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2CompareInfoCtrl);
            this.parameterControls.Add(this.refCode2CompareInfoCtrl.Id, this.refCode2CompareInfoCtrl);
            this.refCode2CompareInfoCtrl.CheckBox.CheckedChanged += this.OnCompareEnabledChanged;

            this.refCode2InfoCompareModeCtrl.Id = "decoder.refcomp2.info_mode";
            this.refCode2InfoCompareModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.refCode2InfoCompareModeCtrl.Id);
            this.dataService.BindParamCtrl(this.refCode2InfoCompareModeCtrl);
            this.parameterControls.Add(this.refCode2InfoCompareModeCtrl.Id, this.refCode2InfoCompareModeCtrl);
        }
        /// <summary>
        /// Single-selector group with no dependency on any checkbox.
        /// </summary>
        private void InitializeOutputModePropertiesGroupBox()
        {
            this.outputModeGroupBox.Text = this.dataService.GetString("reference_code.properties.output_mode");

            this.outputModeSwitchesCtrl.Id = "decoder.refcode.output_mode";
            this.outputModeSwitchesCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputModeSwitchesCtrl.Id);
            this.dataService.BindParamCtrl(this.outputModeSwitchesCtrl);
            this.parameterControls.Add(this.outputModeSwitchesCtrl.Id, this.outputModeSwitchesCtrl);
        }
        /// <summary>
        /// Same pattern for the save-mode selector, placed in techInGroupBox.
        /// </summary>
        private void InitializeTeachInPropertiesGroupBox()
        {
            this.techInGroupBox.Text = this.dataService.GetString("reference_code.properties.teach_in");

            this.saveModeCtrl.Id = "control.save_mode";
            this.saveModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.saveModeCtrl.Id);
            this.dataService.BindParamCtrl(this.saveModeCtrl);
            this.parameterControls.Add(this.saveModeCtrl.Id, this.saveModeCtrl);
        }
        /// <summary>
        /// Same pattern for the don't-care character selector in the wildcard group.
        /// </summary>
        private void InitializeWildcardPropertiesGroupBox()
        {
            this.wildcardGroupBox.Text = this.dataService.GetString("reference_code.properties.wildcards");

            this.dontCareCharacterCtrl.Id = "decoder.refcode.dont_care_character";
            this.dontCareCharacterCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.dontCareCharacterCtrl.Id);
            this.dataService.BindParamCtrl(this.dontCareCharacterCtrl);
            this.parameterControls.Add(this.dontCareCharacterCtrl.Id, this.dontCareCharacterCtrl);
        }
        /// <summary>
        /// After a save the stored values are current, so the markers are cleared before the
        /// reload.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllVaildModifiedStates();
            this.UpdateParameterControls();
        }
        /// <summary>
        /// Clears the modified flag on every registered control. Each control is tested as
        /// SelectParamCtrl, then NumericParamCtrl, then CheckParamCtrl, and the first match wins. A
        /// control of any other type is skipped. Only select and check controls are registered on
        /// this page.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
                if (selectParamCtrl != null)
                {
                    selectParamCtrl.ParamStatus.Modified = false;
                    // continue stops the later casts once a type has matched.
                    continue;
                }
                NumericParamCtrl numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null)
                {
                    numericParamCtrl.ParamStatus.Modified = false;
                    continue;
                }
                CheckParamCtrl checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null)
                {
                    checkParamCtrl.ParamStatus.Modified = false;
                    continue;
                }
            }
        }
        /// <summary>
        /// Raised by the event client when a parameter value changes elsewhere; the reload brings
        /// this page's controls into line.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            this.UpdateParameterControls();
        }
        /// <summary>
        /// Reloads each registered control by calling the UpdateParamCtrl overload for its concrete
        /// type, using the same cast order as ResetAllVaildModifiedStates.
        /// </summary>
        [Obsolete("Mark as Obsolete for corect Designer Behaivor", false)]
        private void UpdateParameterControls()
        {
            foreach (Control control in this.parameterControls.Values)
            {
                SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
                if (selectParamCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(selectParamCtrl);
                    continue;
                }
                NumericParamCtrl numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(numericParamCtrl);
                    continue;
                }
                CheckParamCtrl checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(checkParamCtrl);
                    continue;
                }
            }
            // Runs after the values are loaded, so the enable states use the check states that
            // were just read.
            this.UpdateDependantControls();
        }
        /// <summary>
        /// Passes each of the six mode selectors with its compare checkbox to
        /// ConfigurationHelper.EnabledOnChecked: info, length and type for reference code 1, then
        /// the same three for reference code 2.
        /// </summary>
        private void UpdateDependantControls()
        {
            ConfigurationHelper.EnabledOnChecked(this.refCode1InfoCompareModeCtrl, this.refCode1CompareInfoCtrl);
            ConfigurationHelper.EnabledOnChecked(this.refCode1LengthCompareModeCtrl, this.refCode1CompareLengthCtrl);
            ConfigurationHelper.EnabledOnChecked(this.refCode1TypeCompareModeCtrl, this.refCode1CompareTypeCtrl);

            ConfigurationHelper.EnabledOnChecked(this.refCode2InfoCompareModeCtrl, this.refCode2CompareInfoCtrl);
            ConfigurationHelper.EnabledOnChecked(this.refCode2LengthCompareModeCtrl, this.refCode2CompareLengthCtrl);
            ConfigurationHelper.EnabledOnChecked(this.refCode2TypeCompareModeCtrl, this.refCode2CompareTypeCtrl);
        }
        /// <summary>
        /// One handler shared by all six compare checkboxes. It ignores the sender and re-evaluates
        /// all six pairs.
        /// </summary>
        private void OnCompareEnabledChanged(object sender, EventArgs e)
        {
            this.UpdateDependantControls();
        }
        #endregion

        #region Winforms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only during explicit disposal and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the child controls created by InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.referenceCode1PropertiesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.refCode1TypeCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode1LengthCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode1InfoCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode1CompareTypeLabel = new System.Windows.Forms.Label();
            this.refCode1CompareLengthLabel = new System.Windows.Forms.Label();
            this.refCode1CompareInfoLabel = new System.Windows.Forms.Label();
            this.refCode1CompareTypeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.refCode1CompareLengthCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.refCode1CompareInfoCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.referenceCode2PropertiesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.refCode2TypeCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode2LengthCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode2InfoCompareModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.refCode2CompareTypeLabel = new System.Windows.Forms.Label();
            this.refCode2CompareLengthLabel = new System.Windows.Forms.Label();
            this.refCode2CompareInfoLabel = new System.Windows.Forms.Label();
            this.refCode2CompareTypeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.refCode2CompareLengthCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.refCode2CompareInfoCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.outputModeGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.outputModeSwitchesCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.techInGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.saveModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.wildcardGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.dontCareCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.referenceCode1PropertiesGroupBox.SuspendLayout();
            this.referenceCode2PropertiesGroupBox.SuspendLayout();
            this.outputModeGroupBox.SuspendLayout();
            this.techInGroupBox.SuspendLayout();
            this.wildcardGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // referenceCode1PropertiesGroupBox
            // 
            this.referenceCode1PropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1TypeCompareModeCtrl);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1LengthCompareModeCtrl);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1InfoCompareModeCtrl);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareTypeLabel);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareLengthLabel);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareInfoLabel);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareTypeCtrl);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareLengthCtrl);
            this.referenceCode1PropertiesGroupBox.Controls.Add(this.refCode1CompareInfoCtrl);
            this.referenceCode1PropertiesGroupBox.Location = new System.Drawing.Point(10, 10);
            this.referenceCode1PropertiesGroupBox.Name = "referenceCode1PropertiesGroupBox";
            this.referenceCode1PropertiesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.referenceCode1PropertiesGroupBox.Size = new System.Drawing.Size(680, 104);
            this.referenceCode1PropertiesGroupBox.TabIndex = 0;
            this.referenceCode1PropertiesGroupBox.Text = "referenceCode1PropertiesGroupBox";
            // 
            // refCode1TypeCompareModeCtrl
            // 
            this.refCode1TypeCompareModeCtrl.AutoSize = true;
            this.refCode1TypeCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1TypeCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode1TypeCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode1TypeCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode1TypeCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode1TypeCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1TypeCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode1TypeCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode1TypeCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode1TypeCompareModeCtrl.Location = new System.Drawing.Point(244, 21);
            this.refCode1TypeCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1TypeCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode1TypeCompareModeCtrl.Name = "refCode1TypeCompareModeCtrl";
            this.refCode1TypeCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode1TypeCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode1TypeCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode1TypeCompareModeCtrl.TabIndex = 3;
            // 
            // refCode1LengthCompareModeCtrl
            // 
            this.refCode1LengthCompareModeCtrl.AutoSize = true;
            this.refCode1LengthCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1LengthCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode1LengthCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode1LengthCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode1LengthCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode1LengthCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1LengthCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode1LengthCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode1LengthCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode1LengthCompareModeCtrl.Location = new System.Drawing.Point(244, 48);
            this.refCode1LengthCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1LengthCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode1LengthCompareModeCtrl.Name = "refCode1LengthCompareModeCtrl";
            this.refCode1LengthCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode1LengthCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode1LengthCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode1LengthCompareModeCtrl.TabIndex = 3;
            // 
            // refCode1InfoCompareModeCtrl
            // 
            this.refCode1InfoCompareModeCtrl.AutoSize = true;
            this.refCode1InfoCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1InfoCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode1InfoCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode1InfoCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode1InfoCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode1InfoCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1InfoCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode1InfoCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode1InfoCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode1InfoCompareModeCtrl.Location = new System.Drawing.Point(244, 75);
            this.refCode1InfoCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode1InfoCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode1InfoCompareModeCtrl.Name = "refCode1InfoCompareModeCtrl";
            this.refCode1InfoCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode1InfoCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode1InfoCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode1InfoCompareModeCtrl.TabIndex = 3;
            // 
            // refCode1CompareTypeLabel
            // 
            this.refCode1CompareTypeLabel.AutoSize = true;
            this.refCode1CompareTypeLabel.Location = new System.Drawing.Point(59, 27);
            this.refCode1CompareTypeLabel.Name = "refCode1CompareTypeLabel";
            this.refCode1CompareTypeLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode1CompareTypeLabel.TabIndex = 2;
            this.refCode1CompareTypeLabel.Text = "label1";
            // 
            // refCode1CompareLengthLabel
            // 
            this.refCode1CompareLengthLabel.AutoSize = true;
            this.refCode1CompareLengthLabel.Location = new System.Drawing.Point(59, 54);
            this.refCode1CompareLengthLabel.Name = "refCode1CompareLengthLabel";
            this.refCode1CompareLengthLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode1CompareLengthLabel.TabIndex = 2;
            this.refCode1CompareLengthLabel.Text = "label1";
            // 
            // refCode1CompareInfoLabel
            // 
            this.refCode1CompareInfoLabel.AutoSize = true;
            this.refCode1CompareInfoLabel.Location = new System.Drawing.Point(59, 81);
            this.refCode1CompareInfoLabel.Name = "refCode1CompareInfoLabel";
            this.refCode1CompareInfoLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode1CompareInfoLabel.TabIndex = 2;
            this.refCode1CompareInfoLabel.Text = "label1";
            // 
            // refCode1CompareTypeCtrl
            // 
            this.refCode1CompareTypeCtrl.AutoSize = true;
            this.refCode1CompareTypeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1CompareTypeCtrl.Location = new System.Drawing.Point(8, 21);
            this.refCode1CompareTypeCtrl.Name = "refCode1CompareTypeCtrl";
            this.refCode1CompareTypeCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode1CompareTypeCtrl.TabIndex = 1;
            // 
            // refCode1CompareLengthCtrl
            // 
            this.refCode1CompareLengthCtrl.AutoSize = true;
            this.refCode1CompareLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1CompareLengthCtrl.Location = new System.Drawing.Point(8, 48);
            this.refCode1CompareLengthCtrl.Name = "refCode1CompareLengthCtrl";
            this.refCode1CompareLengthCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode1CompareLengthCtrl.TabIndex = 1;
            // 
            // refCode1CompareInfoCtrl
            // 
            this.refCode1CompareInfoCtrl.AutoSize = true;
            this.refCode1CompareInfoCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode1CompareInfoCtrl.Location = new System.Drawing.Point(8, 75);
            this.refCode1CompareInfoCtrl.Name = "refCode1CompareInfoCtrl";
            this.refCode1CompareInfoCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode1CompareInfoCtrl.TabIndex = 1;
            // 
            // referenceCode2PropertiesGroupBox
            // 
            this.referenceCode2PropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2TypeCompareModeCtrl);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2LengthCompareModeCtrl);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2InfoCompareModeCtrl);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareTypeLabel);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareLengthLabel);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareInfoLabel);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareTypeCtrl);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareLengthCtrl);
            this.referenceCode2PropertiesGroupBox.Controls.Add(this.refCode2CompareInfoCtrl);
            this.referenceCode2PropertiesGroupBox.Location = new System.Drawing.Point(10, 120);
            this.referenceCode2PropertiesGroupBox.Name = "referenceCode2PropertiesGroupBox";
            this.referenceCode2PropertiesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.referenceCode2PropertiesGroupBox.Size = new System.Drawing.Size(680, 104);
            this.referenceCode2PropertiesGroupBox.TabIndex = 0;
            this.referenceCode2PropertiesGroupBox.Text = "referenceCode1PropertiesGroupBox";
            // 
            // refCode2TypeCompareModeCtrl
            // 
            this.refCode2TypeCompareModeCtrl.AutoSize = true;
            this.refCode2TypeCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2TypeCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode2TypeCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode2TypeCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode2TypeCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode2TypeCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2TypeCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode2TypeCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode2TypeCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode2TypeCompareModeCtrl.Location = new System.Drawing.Point(244, 21);
            this.refCode2TypeCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2TypeCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode2TypeCompareModeCtrl.Name = "refCode2TypeCompareModeCtrl";
            this.refCode2TypeCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode2TypeCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode2TypeCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode2TypeCompareModeCtrl.TabIndex = 3;
            // 
            // refCode2LengthCompareModeCtrl
            // 
            this.refCode2LengthCompareModeCtrl.AutoSize = true;
            this.refCode2LengthCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2LengthCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode2LengthCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode2LengthCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode2LengthCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode2LengthCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2LengthCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode2LengthCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode2LengthCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode2LengthCompareModeCtrl.Location = new System.Drawing.Point(244, 48);
            this.refCode2LengthCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2LengthCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode2LengthCompareModeCtrl.Name = "refCode2LengthCompareModeCtrl";
            this.refCode2LengthCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode2LengthCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode2LengthCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode2LengthCompareModeCtrl.TabIndex = 3;
            // 
            // refCode2InfoCompareModeCtrl
            // 
            this.refCode2InfoCompareModeCtrl.AutoSize = true;
            this.refCode2InfoCompareModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2InfoCompareModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.refCode2InfoCompareModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCode2InfoCompareModeCtrl.EditCtrl.FormattingEnabled = true;
            this.refCode2InfoCompareModeCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.refCode2InfoCompareModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2InfoCompareModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.refCode2InfoCompareModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.refCode2InfoCompareModeCtrl.EditCtrl.TabIndex = 4;
            this.refCode2InfoCompareModeCtrl.Location = new System.Drawing.Point(244, 75);
            this.refCode2InfoCompareModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.refCode2InfoCompareModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.refCode2InfoCompareModeCtrl.Name = "refCode2InfoCompareModeCtrl";
            this.refCode2InfoCompareModeCtrl.ParamCtrlEnabled = true;
            this.refCode2InfoCompareModeCtrl.ParamStatusLeft = 152;
            this.refCode2InfoCompareModeCtrl.Size = new System.Drawing.Size(391, 26);
            this.refCode2InfoCompareModeCtrl.TabIndex = 3;
            // 
            // refCode2CompareTypeLabel
            // 
            this.refCode2CompareTypeLabel.AutoSize = true;
            this.refCode2CompareTypeLabel.Location = new System.Drawing.Point(59, 27);
            this.refCode2CompareTypeLabel.Name = "refCode2CompareTypeLabel";
            this.refCode2CompareTypeLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode2CompareTypeLabel.TabIndex = 2;
            this.refCode2CompareTypeLabel.Text = "label1";
            // 
            // refCode2CompareLengthLabel
            // 
            this.refCode2CompareLengthLabel.AutoSize = true;
            this.refCode2CompareLengthLabel.Location = new System.Drawing.Point(59, 54);
            this.refCode2CompareLengthLabel.Name = "refCode2CompareLengthLabel";
            this.refCode2CompareLengthLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode2CompareLengthLabel.TabIndex = 2;
            this.refCode2CompareLengthLabel.Text = "label1";
            // 
            // refCode2CompareInfoLabel
            // 
            this.refCode2CompareInfoLabel.AutoSize = true;
            this.refCode2CompareInfoLabel.Location = new System.Drawing.Point(59, 81);
            this.refCode2CompareInfoLabel.Name = "refCode2CompareInfoLabel";
            this.refCode2CompareInfoLabel.Size = new System.Drawing.Size(45, 16);
            this.refCode2CompareInfoLabel.TabIndex = 2;
            this.refCode2CompareInfoLabel.Text = "label1";
            // 
            // refCode2CompareTypeCtrl
            // 
            this.refCode2CompareTypeCtrl.AutoSize = true;
            this.refCode2CompareTypeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2CompareTypeCtrl.Location = new System.Drawing.Point(8, 21);
            this.refCode2CompareTypeCtrl.Name = "refCode2CompareTypeCtrl";
            this.refCode2CompareTypeCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode2CompareTypeCtrl.TabIndex = 1;
            // 
            // refCode2CompareLengthCtrl
            // 
            this.refCode2CompareLengthCtrl.AutoSize = true;
            this.refCode2CompareLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2CompareLengthCtrl.Location = new System.Drawing.Point(8, 48);
            this.refCode2CompareLengthCtrl.Name = "refCode2CompareLengthCtrl";
            this.refCode2CompareLengthCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode2CompareLengthCtrl.TabIndex = 1;
            // 
            // refCode2CompareInfoCtrl
            // 
            this.refCode2CompareInfoCtrl.AutoSize = true;
            this.refCode2CompareInfoCtrl.BackColor = System.Drawing.Color.Transparent;
            this.refCode2CompareInfoCtrl.Location = new System.Drawing.Point(8, 75);
            this.refCode2CompareInfoCtrl.Name = "refCode2CompareInfoCtrl";
            this.refCode2CompareInfoCtrl.Size = new System.Drawing.Size(51, 24);
            this.refCode2CompareInfoCtrl.TabIndex = 1;
            // 
            // outputModeGroupBox
            // 
            this.outputModeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputModeGroupBox.Controls.Add(this.outputModeSwitchesCtrl);
            this.outputModeGroupBox.Location = new System.Drawing.Point(10, 342);
            this.outputModeGroupBox.Name = "outputModeGroupBox";
            this.outputModeGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputModeGroupBox.Size = new System.Drawing.Size(680, 50);
            this.outputModeGroupBox.TabIndex = 0;
            this.outputModeGroupBox.Text = "outputModeGroupBox";
            // 
            // outputModeSwitchesCtrl
            // 
            this.outputModeSwitchesCtrl.AutoSize = true;
            this.outputModeSwitchesCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputModeSwitchesCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.outputModeSwitchesCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputModeSwitchesCtrl.EditCtrl.FormattingEnabled = true;
            this.outputModeSwitchesCtrl.EditCtrl.Location = new System.Drawing.Point(183, 2);
            this.outputModeSwitchesCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputModeSwitchesCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputModeSwitchesCtrl.EditCtrl.Size = new System.Drawing.Size(385, 24);
            this.outputModeSwitchesCtrl.EditCtrl.TabIndex = 4;
            this.outputModeSwitchesCtrl.Location = new System.Drawing.Point(59, 21);
            this.outputModeSwitchesCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputModeSwitchesCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputModeSwitchesCtrl.Name = "outputModeSwitchesCtrl";
            this.outputModeSwitchesCtrl.ParamCtrlEnabled = true;
            this.outputModeSwitchesCtrl.ParamStatusLeft = 152;
            this.outputModeSwitchesCtrl.Size = new System.Drawing.Size(576, 26);
            this.outputModeSwitchesCtrl.TabIndex = 3;
            // 
            // techInGroupBox
            // 
            this.techInGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.techInGroupBox.Controls.Add(this.saveModeCtrl);
            this.techInGroupBox.Location = new System.Drawing.Point(10, 230);
            this.techInGroupBox.Name = "techInGroupBox";
            this.techInGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.techInGroupBox.Size = new System.Drawing.Size(680, 50);
            this.techInGroupBox.TabIndex = 0;
            this.techInGroupBox.Text = "techInGroupBox";
            // 
            // saveModeCtrl
            // 
            this.saveModeCtrl.AutoSize = true;
            this.saveModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.saveModeCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.saveModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.saveModeCtrl.EditCtrl.FormattingEnabled = true;
            this.saveModeCtrl.EditCtrl.Location = new System.Drawing.Point(368, 2);
            this.saveModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.saveModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.saveModeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.saveModeCtrl.EditCtrl.TabIndex = 4;
            this.saveModeCtrl.Location = new System.Drawing.Point(59, 21);
            this.saveModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.saveModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.saveModeCtrl.Name = "saveModeCtrl";
            this.saveModeCtrl.ParamCtrlEnabled = true;
            this.saveModeCtrl.ParamStatusLeft = 337;
            this.saveModeCtrl.Size = new System.Drawing.Size(576, 26);
            this.saveModeCtrl.TabIndex = 3;
            // 
            // wildcardGroupBox
            // 
            this.wildcardGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wildcardGroupBox.Controls.Add(this.dontCareCharacterCtrl);
            this.wildcardGroupBox.Location = new System.Drawing.Point(10, 286);
            this.wildcardGroupBox.Name = "wildcardGroupBox";
            this.wildcardGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.wildcardGroupBox.Size = new System.Drawing.Size(680, 50);
            this.wildcardGroupBox.TabIndex = 0;
            this.wildcardGroupBox.Text = "wildcardGroupBox";
            // 
            // dontCareCharacterCtrl
            // 
            this.dontCareCharacterCtrl.AutoSize = true;
            this.dontCareCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dontCareCharacterCtrl.BindHelpToControl = true;
            // 
            // ![EditCtrl]
            // 
            this.dontCareCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dontCareCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.dontCareCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(368, 2);
            this.dontCareCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dontCareCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dontCareCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(200, 24);
            this.dontCareCharacterCtrl.EditCtrl.TabIndex = 4;
            this.dontCareCharacterCtrl.Location = new System.Drawing.Point(59, 21);
            this.dontCareCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dontCareCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dontCareCharacterCtrl.Name = "dontCareCharacterCtrl";
            this.dontCareCharacterCtrl.ParamCtrlEnabled = true;
            this.dontCareCharacterCtrl.ParamStatusLeft = 337;
            this.dontCareCharacterCtrl.Size = new System.Drawing.Size(576, 26);
            this.dontCareCharacterCtrl.TabIndex = 3;
            // 
            // ReferenceCodePropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(655, 402);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.wildcardGroupBox);
            this.Controls.Add(this.techInGroupBox);
            this.Controls.Add(this.outputModeGroupBox);
            this.Controls.Add(this.referenceCode2PropertiesGroupBox);
            this.Controls.Add(this.referenceCode1PropertiesGroupBox);
            this.Name = "ReferenceCodePropertiesCtrl";
            this.Size = new System.Drawing.Size(700, 450);
            this.referenceCode1PropertiesGroupBox.ResumeLayout(false);
            this.referenceCode1PropertiesGroupBox.PerformLayout();
            this.referenceCode2PropertiesGroupBox.ResumeLayout(false);
            this.referenceCode2PropertiesGroupBox.PerformLayout();
            this.outputModeGroupBox.ResumeLayout(false);
            this.outputModeGroupBox.PerformLayout();
            this.techInGroupBox.ResumeLayout(false);
            this.techInGroupBox.PerformLayout();
            this.wildcardGroupBox.ResumeLayout(false);
            this.wildcardGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
