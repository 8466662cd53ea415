/*
 * Builds a settings panel that shows reference-code comparison options, teach-in save mode, a
 * wildcard character and output-mode switches, and keeps each widget bound to a parameter in the
 * data service. The constructor resolves services from the lookup, builds the designer layout,
 * then gives each control a string Id that serves as its label key, its binding key and its key in
 * a shared dictionary. When the panel gets a parent it adds its toolbar button, subscribes to save
 * and value-change events, clears modified flags and reloads every control. When it loses its
 * parent it unsubscribes. After each reload or checkbox change, each comparison-mode selector's
 * enabled state is recomputed from its paired checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.StdProtocol;
using log4net;
using Alrotra.CR100.Firmware;
using Alrotra.CR100.Parameter;
using Le.CR100DTM.Parameter;
using Le.CR100DTM.Properties;
using Ixmerix.DTM.UI;
using Ixmerix.UIControlLibrary;
using LeAppService;
using LTS;
using Services;

namespace Alrotra.CR100UI.Configuration {
	public class ReferenceCodePropertiesCtrl : DtmAppContent {
		private Lookup lookup;
		private LeToolStrip toolStripService;
		/// <summary>
		/// Built once by InitializeToolBar and only pushed into the shared tool strip when the
		/// panel gets a parent.
		/// </summary>
		private ToolStripItemList toolStripItems;
		private CultureSwitcher cultureSwitcher;
		private ILog logger;
		private EventClient eventClient;
		private DataStorage dataStorage;
		private LeTreeView treeView;
		private IParameterDataService dataService;
		/// <summary>
		/// Maps each parameter Id to its control so reload and flag-reset passes can walk every
		/// bound control without naming the fields.
		/// </summary>
		private Dictionary<string, Control> parameterControls;
		private System.ComponentModel.IContainer components;
		private LeGroupBox referenceCode1PropertiesGroupBox;
		private SelectParamCtrl refCode1TypeCompareModeCtrl;
		private Label refCode1CompareTypeLabel;
		private CheckParamCtrl refCode1CompareTypeCtrl;
		private SelectParamCtrl refCode1LengthCompareModeCtrl;
		private SelectParamCtrl refCode1InfoCompareModeCtrl;
		private Label refCode1CompareLengthLabel;
		private Label refCode1CompareInfoLabel;
		private CheckParamCtrl refCode1CompareLengthCtrl;
		private CheckParamCtrl refCode1CompareInfoCtrl;
		private LeGroupBox referenceCode2PropertiesGroupBox;
		private SelectParamCtrl refCode2TypeCompareModeCtrl;
		private SelectParamCtrl refCode2LengthCompareModeCtrl;
		private SelectParamCtrl refCode2InfoCompareModeCtrl;
		private Label refCode2CompareTypeLabel;
		private Label refCode2CompareLengthLabel;
		private Label refCode2CompareInfoLabel;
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
		/// The order matters: the dictionary must exist and InitializeComponent must have created
		/// the widgets before the Initialize*GroupBox methods set Ids and register them. Those
		/// methods also call dataService, so it has to be resolved from the lookup first.
		/// </summary>
		public ReferenceCodePropertiesCtrl(Lookup lookup) {
			this.lookup = lookup;
			// Dictionary.Add throws ArgumentException on a repeated key, so every Id used below
			// must be distinct.
			parameterControls = new Dictionary<string, Control>();
			InitializeComponent();

			if (this.lookup != null) {
				toolStripService = this.lookup.LookFor<LeToolStrip>();
				cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
				logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
				eventClient = this.lookup.LookFor<EventClient>();
				dataStorage = this.lookup.LookFor<DataStorage>();
				// The navigation tree is reached through the DTM area's client area, not looked up
				// directly.
				treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
				dataService = this.lookup.LookFor<IParameterDataService>();
			}

			InitializeToolBar();
			InitializeReferenceCode1PropertiesGroupBox();
			InitializeReferenceCode2PropertiesGroupBox();
			InitializeOutputModePropertiesGroupBox();
			InitializeTeachInPropertiesGroupBox();
			InitializeWildcardPropertiesGroupBox();
		}

		#region Properties and Functions

		/// <summary>
		/// After the data service resets its values, the controls are re-read, so the panel shows
		/// the factory values along with the recomputed enabled states.
		/// </summary>
		private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e) {
			dataService.ResetToFactoryDefault();
			UpdateParameterControls();
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Attaching and detaching follow the parent: a non-null parent means the panel is being
		/// shown, a null parent means it was removed.
		/// </summary>
		protected override void OnParentChanged(EventArgs e) {
			if (Parent != null) {
				if (toolStripItems != null) {
					toolStripService.Items.AddRange(toolStripItems.ToArray());
				}

				// These subscriptions let a save, or a value changed elsewhere, refresh this panel
				// while it is displayed.
				eventClient.OnAfterSave += OnAfterSave;
				eventClient.OnParameterValueChanged += OnParmeterValueChanged;

				// The caption is a literal string, unlike the other texts, which come from
				// dataService.GetString.
				m_parentAppPanel.CaptionPanel.Text = "Reference Code - Properties";

				// Modified flags are cleared before the reload, so the controls start out showing
				// the loaded values as unmodified.
				ResetAllVaildModifiedStates();
				UpdateParameterControls();
			}
			else {
				// Detaching here stops events from refreshing the panel once it is no longer
				// shown.
				eventClient.OnAfterSave -= OnAfterSave;
				eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
			}

			base.OnParentChanged(e);
		}

		#endregion

		#region GUI Intialization

		/// <summary>
		/// Creates the list with capacity 10 and adds a single button that resets to factory
		/// defaults. Its tooltip comes from the data service's string table.
		/// </summary>
		private void InitializeToolBar() {
			LeToolStripButton resetToFactoryDefaultButton = null;

			toolStripItems = new ToolStripItemList(10);

			resetToFactoryDefaultButton = new LeToolStripButton();
			resetToFactoryDefaultButton.ToolTipText = dataService.GetString("reset_to_factory_defaults");
			resetToFactoryDefaultButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
			resetToFactoryDefaultButton.Click += OnResetToFactoryDefaultButtonClick;
			toolStripItems.Add(resetToFactoryDefaultButton);
		}

		/// <summary>
		/// Each comparison aspect (type, length, info) has a checkbox with a separate label plus a
		/// mode selector whose caption lives in its own ParamNameCtrl. Each control's Id is set
		/// before BindParamCtrl and the dictionary Add, because both use it.
		/// </summary>
		private void InitializeReferenceCode1PropertiesGroupBox() {
			referenceCode1PropertiesGroupBox.Text = dataService.GetString("reference_code.properties.refcode1");

			refCode1CompareTypeCtrl.Id = "reference_code.properties.refcode1.link_mode.compare_type";
			refCode1CompareTypeLabel.Text = dataService.GetString(refCode1CompareTypeCtrl.Id);
			dataService.BindParamCtrl(refCode1CompareTypeCtrl);
			parameterControls.Add(refCode1CompareTypeCtrl.Id, refCode1CompareTypeCtrl);

			// Hooking the checkbox directly updates the paired mode selector's enabled state as
			// soon as the user ticks it, without waiting for a parameter event.
			refCode1CompareTypeCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode1TypeCompareModeCtrl.Id = "reference_code.properties.refcode1.link_mode.type_mode";
			refCode1TypeCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode1TypeCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode1TypeCompareModeCtrl);
			parameterControls.Add(refCode1TypeCompareModeCtrl.Id, refCode1TypeCompareModeCtrl);

			refCode1CompareLengthCtrl.Id = "reference_code.properties.refcode1.link_mode.compare_length";
			refCode1CompareLengthLabel.Text = dataService.GetString(refCode1CompareLengthCtrl.Id);
			dataService.BindParamCtrl(refCode1CompareLengthCtrl);
			parameterControls.Add(refCode1CompareLengthCtrl.Id, refCode1CompareLengthCtrl);

			refCode1CompareLengthCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode1LengthCompareModeCtrl.Id = "reference_code.properties.refcode1.link_mode.length_mode";
			refCode1LengthCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode1LengthCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode1LengthCompareModeCtrl);
			parameterControls.Add(refCode1LengthCompareModeCtrl.Id, refCode1LengthCompareModeCtrl);

			refCode1CompareInfoCtrl.Id = "reference_code.properties.refcode1.link_mode.compare_info";
			refCode1CompareInfoLabel.Text = dataService.GetString(refCode1CompareInfoCtrl.Id);
			dataService.BindParamCtrl(refCode1CompareInfoCtrl);
			parameterControls.Add(refCode1CompareInfoCtrl.Id, refCode1CompareInfoCtrl);

			refCode1CompareInfoCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode1InfoCompareModeCtrl.Id = "reference_code.properties.refcode1.link_mode.info_mode";
			refCode1InfoCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode1InfoCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode1InfoCompareModeCtrl);
			parameterControls.Add(refCode1InfoCompareModeCtrl.Id, refCode1InfoCompareModeCtrl);
		}

		/// <summary>
		/// Mirrors the reference code 1 setup with refcode2 keys. The designer placeholder text for
		/// this group box is replaced here.
		/// </summary>
		private void InitializeReferenceCode2PropertiesGroupBox() {
			referenceCode2PropertiesGroupBox.Text = dataService.GetString("reference_code.properties.refcode2");

			refCode2CompareTypeCtrl.Id = "reference_code.properties.refcode2.link_mode.compare_type";
			refCode2CompareTypeLabel.Text = dataService.GetString(refCode2CompareTypeCtrl.Id);
			dataService.BindParamCtrl(refCode2CompareTypeCtrl);
			parameterControls.Add(refCode2CompareTypeCtrl.Id, refCode2CompareTypeCtrl);

			refCode2CompareTypeCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode2TypeCompareModeCtrl.Id = "reference_code.properties.refcode2.link_mode.type_mode";
			refCode2TypeCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode2TypeCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode2TypeCompareModeCtrl);
			parameterControls.Add(refCode2TypeCompareModeCtrl.Id, refCode2TypeCompareModeCtrl);

			refCode2CompareLengthCtrl.Id = "reference_code.properties.refcode2.link_mode.compare_length";
			refCode2CompareLengthLabel.Text = dataService.GetString(refCode2CompareLengthCtrl.Id);
			dataService.BindParamCtrl(refCode2CompareLengthCtrl);
			parameterControls.Add(refCode2CompareLengthCtrl.Id, refCode2CompareLengthCtrl);

			refCode2CompareLengthCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode2LengthCompareModeCtrl.Id = "reference_code.properties.refcode2.link_mode.length_mode";
			refCode2LengthCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode2LengthCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode2LengthCompareModeCtrl);
			parameterControls.Add(refCode2LengthCompareModeCtrl.Id, refCode2LengthCompareModeCtrl);

			refCode2CompareInfoCtrl.Id = "reference_code.properties.refcode2.link_mode.compare_info";
			refCode2CompareInfoLabel.Text = dataService.GetString(refCode2CompareInfoCtrl.Id);
			dataService.BindParamCtrl(refCode2CompareInfoCtrl);
			parameterControls.Add(refCode2CompareInfoCtrl.Id, refCode2CompareInfoCtrl);

			refCode2CompareInfoCtrl.CheckBox.CheckedChanged += OnCompareEnabledChanged;

			refCode2InfoCompareModeCtrl.Id = "reference_code.properties.refcode2.link_mode.info_mode";
			refCode2InfoCompareModeCtrl.ParamNameCtrl.Text = dataService.GetString(refCode2InfoCompareModeCtrl.Id);
			dataService.BindParamCtrl(refCode2InfoCompareModeCtrl);
			parameterControls.Add(refCode2InfoCompareModeCtrl.Id, refCode2InfoCompareModeCtrl);
		}

		/// <summary>
		/// Registers the one output-mode selector so the shared reload and reset passes include it.
		/// </summary>
		private void InitializeOutputModePropertiesGroupBox() {
			outputModeGroupBox.Text = dataService.GetString("reference_code.properties.output_mode");

			outputModeSwitchesCtrl.Id = "reference_code.properties.output_mode.switches";
			outputModeSwitchesCtrl.ParamNameCtrl.Text = dataService.GetString(outputModeSwitchesCtrl.Id);
			dataService.BindParamCtrl(outputModeSwitchesCtrl);
			parameterControls.Add(outputModeSwitchesCtrl.Id, outputModeSwitchesCtrl);
		}

		/// <summary>
		/// The field is named techInGroupBox, but it gets the teach_in string key and holds the
		/// save-mode selector.
		/// </summary>
		private void InitializeTeachInPropertiesGroupBox() {
			techInGroupBox.Text = dataService.GetString("reference_code.properties.teach_in");

			saveModeCtrl.Id = "reference_code.properties.teach_in.save_mode";
			saveModeCtrl.ParamNameCtrl.Text = dataService.GetString(saveModeCtrl.Id);
			dataService.BindParamCtrl(saveModeCtrl);
			parameterControls.Add(saveModeCtrl.Id, saveModeCtrl);
		}

		/// <summary>
		/// Registers the don't-care character selector under the wildcards heading.
		/// </summary>
		private void InitializeWildcardPropertiesGroupBox() {
			wildcardGroupBox.Text = dataService.GetString("reference_code.properties.wildcards");

			dontCareCharacterCtrl.Id = "reference_code.properties.dont_care_character";
			dontCareCharacterCtrl.ParamNameCtrl.Text = dataService.GetString(dontCareCharacterCtrl.Id);
			dataService.BindParamCtrl(dontCareCharacterCtrl);
			parameterControls.Add(dontCareCharacterCtrl.Id, dontCareCharacterCtrl);
		}

		/// <summary>
		/// After a save, the stored values become the baseline, so modified flags are cleared and
		/// the controls reloaded.
		/// </summary>
		private void OnAfterSave() {
			ResetAllVaildModifiedStates();
			UpdateParameterControls();
		}

		/// <summary>
		/// Each control type exposes its own ParamStatus, so the control is cast to each known type
		/// in turn. A control that matches none of them is left unchanged.
		/// </summary>
		private void ResetAllVaildModifiedStates() {
			foreach (Control control in parameterControls.Values) {
				var selectParamCtrl = control as SelectParamCtrl;
				if (selectParamCtrl != null) {
					selectParamCtrl.ParamStatus.Modified = false;
					continue;
				}

				var numericParamCtrl = control as NumericParamCtrl;
				if (numericParamCtrl != null) {
					numericParamCtrl.ParamStatus.Modified = false;
					continue;
				}

				var checkParamCtrl = control as CheckParamCtrl;
				if (checkParamCtrl != null) {
					checkParamCtrl.ParamStatus.Modified = false;
					continue;
				}
			}
		}

		/// <summary>
		/// A value changed elsewhere leads to a full reload of this panel's controls.
		/// </summary>
		private void OnParmeterValueChanged() {
			UpdateParameterControls();
		}

		/// <summary>
		/// The casts pick the matching UpdateParamCtrl overload for each control's concrete type.
		/// `continue` skips the remaining casts once a type matches.
		/// </summary>
		private void UpdateParameterControls() {
			foreach (Control control in parameterControls.Values) {
				var selectParamCtrl = control as SelectParamCtrl;
				if (selectParamCtrl != null) {
					dataService.UpdateParamCtrl(selectParamCtrl);
					continue;
				}

				var numericParamCtrl = control as NumericParamCtrl;
				if (numericParamCtrl != null) {
					dataService.UpdateParamCtrl(numericParamCtrl);
					continue;
				}

				var checkParamCtrl = control as CheckParamCtrl;
				if (checkParamCtrl != null) {
					dataService.UpdateParamCtrl(checkParamCtrl);
					continue;
				}
			}

			// This runs after the loop, because the enabled states depend on checkbox values the
			// loop has just loaded.
			UpdateDependantControls();
		}

		/// <summary>
		/// Six pairs, three per reference code: each mode selector is passed together with the
		/// checkbox that governs it. The selector comes first and the checkbox second.
		/// </summary>
		private void UpdateDependantControls() {
			ConfigurationHelper.EnabledOnChecked(refCode1InfoCompareModeCtrl, refCode1CompareInfoCtrl);
			ConfigurationHelper.EnabledOnChecked(refCode1LengthCompareModeCtrl, refCode1CompareLengthCtrl);
			ConfigurationHelper.EnabledOnChecked(refCode1TypeCompareModeCtrl, refCode1CompareTypeCtrl);

			ConfigurationHelper.EnabledOnChecked(refCode2InfoCompareModeCtrl, refCode2CompareInfoCtrl);
			ConfigurationHelper.EnabledOnChecked(refCode2LengthCompareModeCtrl, refCode2CompareLengthCtrl);
			ConfigurationHelper.EnabledOnChecked(refCode2TypeCompareModeCtrl, refCode2CompareTypeCtrl);
		}

		/// <summary>
		/// Shared by all six comparison checkboxes. It recomputes every pair rather than only the
		/// one that changed.
		/// </summary>
		private void OnCompareEnabledChanged(object sender, EventArgs e) {
			UpdateDependantControls();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Follows the designer pattern: the components container is disposed only on an explicit
		/// dispose, then the base class releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the widget tree with layout suspended so the many property changes cause one
		/// layout pass. Group boxes are stacked at y = 10, 120, 230, 286 and 342, so teach-in sits
		/// at 230 and its height of 50 ends at 280, leaving a 6-pixel gap before wildcards at 286.
		/// The placeholder texts set here are overwritten by the Initialize*GroupBox methods.
		/// </summary>
		private void InitializeComponent() {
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
			// refCode1TypeCompareModeCtrl.EditCtrl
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
			// refCode1LengthCompareModeCtrl.EditCtrl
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
			// refCode1InfoCompareModeCtrl.EditCtrl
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
			// refCode2TypeCompareModeCtrl.EditCtrl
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
			// refCode2LengthCompareModeCtrl.EditCtrl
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
			// refCode2InfoCompareModeCtrl.EditCtrl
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
			// outputModeSwitchesCtrl.EditCtrl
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
			// saveModeCtrl.EditCtrl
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
			// dontCareCharacterCtrl.EditCtrl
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
