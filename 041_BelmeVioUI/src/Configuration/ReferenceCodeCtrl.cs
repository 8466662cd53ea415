/*
 * A configuration page that shows two reference codes, the compare mode applied to each, and how
 * the two compare results are routed to the switch output. It edits device parameters through
 * IParameterDataService. Designer controls are bound to parameter ids at construction, and the two
 * compare-mode combo boxes are derived from three CompareCriterion pairs per reference code rather
 * than bound directly. Attaching the page to a parent subscribes it to save and value-change
 * events, adds its toolbar button and refreshes every control; detaching undoes all three. Each
 * refresh re-derives the combo selections, the output-logic box and the aggregated property
 * status, and StaticCanvas_Paint draws the connector lines from the current output mode.
 */
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BelmeVioUI.Configuration
{
	public class ReferenceCodeCtrl : DtmAppContent
	{
		private readonly Lookup lookup;

		private readonly LeToolStrip toolStripService;

		private ToolStripItemList toolStripItems = null;

		private CultureSwitcher cultureSwitcher;

		private ILog logger;

		private readonly EventClient eventClient;

		private DataStorage dataStorage;

		private readonly LeTreeView treeView;

		private readonly IParameterDataService dataService;

		/// <summary>
		/// Keyed by parameter id; holds every control bound through the data service, so a refresh
		/// or a modified-flag reset can walk them all regardless of which group box they sit in.
		/// </summary>
		private readonly Dictionary<string, Control> parameterControls;

		/// <summary>
		/// Backs both compare combo boxes. UpdateCompareLink selects Items[(int)mode], so the combo
		/// items must appear in enum order None, Equal, NotEqual, UserDefined (indices 0 to 3).
		/// </summary>
		private readonly Dictionary<CompareModeValues, string> compareModes;

		/// <summary>
		/// Outer keys "refcomp1" and "refcomp2" must equal the Tag strings of the two compare
		/// combos. Each inner dictionary holds the length, type and info criteria for that
		/// reference code.
		/// </summary>
		private Dictionary<string, Dictionary<string, CompareCriterion>> propertyParameters;

		private ByteSelection logicModeParameter;

		private ByteParameter dontCareCharacterParameter;

		private ByteSelection teachInSaveModeParameter;

		private IContainer components = null;

		private LeGroupBox referenceCode1GroupBox;

		private SelectParamCtrl referenceCode1TypeCtrl;

		private TextParamCtrl referenceCode1InfoCtrl;

		private NumericParamCtrl referenceCode1LengthCtrl;

		private SelectParamCtrl referenceCode2TypeCtrl;

		private TextParamCtrl referenceCode2InfoCtrl;

		private NumericParamCtrl referenceCode2LengthCtrl;

		private LeGroupBox referenceCode2GroupBox;

		private LeGroupBox compareMode2GroupBox;

		private LeGroupBox compareMode1GroupBox;

		private SelectParamCtrl compareMode1Ctrl;

		private SelectParamCtrl compareMode2Ctrl;

		private Label decodeResultLabel;

		private Panel switchPanelGroupBox;

		private Label switchLabel;

		private Panel decodePanelGroupBoxHeader;

		private Panel staticCanvas;

		private Panel outputLogicModule;

		private Label outputLogicQ;

		private Label outputLogicLabel;

		private Button propertiesButton;

		private ParamStatusPicture propertyStatusPicture;

		/// <summary>
		/// When lookup is null the services stay unassigned, but the Initialize calls below still
		/// use dataService.
		/// </summary>
		public ReferenceCodeCtrl(Lookup lookup)
		{
			this.lookup = lookup;
			parameterControls = new Dictionary<string, Control>();
			compareModes = new Dictionary<CompareModeValues, string> { 
			{
				CompareModeValues.None,
				"None"
			}, 
			{
				CompareModeValues.Equal,
				"Equal"
			}, 
			{
				CompareModeValues.NotEqual,
				"Not Equal"
			}, 
			{
				CompareModeValues.UserDefined,
				"User Defined"
			} };
			// Must run before the Initialize methods, which set properties on the controls it
			// creates.
			InitializeComponent();
			if (this.lookup != null)
			{
				toolStripService = this.lookup.LookFor<LeToolStrip>();
				cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
				logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
				eventClient = this.lookup.LookFor<EventClient>();
				dataStorage = this.lookup.LookFor<DataStorage>();
				treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
				dataService = this.lookup.LookFor<IParameterDataService>();
			}
			InitializeToolBar();
			InitializeReferenceCode1();
			InitializeReferenceCode2();
			// Runs last and fills logicModeParameter and the criteria, which
			// UpdateParameterControls and the paint handler read. The first refresh happens only
			// in OnParentChanged, after this has run.
			InitializePropertyParameters();
		}

		/// <summary>
		/// Subscriptions live only while the page has a parent, so a detached page neither reacts
		/// to saves or value changes nor leaves its button in the shared toolbar. On attach, flags
		/// are cleared before the refresh so the refresh starts from an unmodified state.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			if (base.Parent != null)
			{
				if (toolStripItems != null)
				{
					toolStripService.Items.AddRange(toolStripItems.ToArray());
				}
				eventClient.OnAfterSave += OnAfterSave;
				eventClient.OnParameterValueChanged += OnParmeterValueChanged;
				ResetAllVaildModifiedStates();
				UpdateParameterControls();
			}
			else
			{
				if (toolStripItems != null)
				{
					foreach (ToolStripItem item in toolStripItems.ToArray())
					{
						toolStripService.Items.Remove(item);
					}
				}
				eventClient.OnAfterSave -= OnAfterSave;
				eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
			}
			base.OnParentChanged(e);
		}

		/// <summary>
		/// The list holds a single reset button. It is kept so OnParentChanged can add and remove
		/// the same items from the shared toolbar.
		/// </summary>
		private void InitializeToolBar()
		{
			toolStripItems = new ToolStripItemList(10);
			LeToolStripButton leToolStripButton = new LeToolStripButton();
			leToolStripButton.ToolTipText = dataService.GetString("reset_to_factory_defaults");
			leToolStripButton.Image = Resources.ResetDevice32;
			leToolStripButton.Click += OnResetToFactoryDefaultButtonClick;
			toolStripItems.Add(leToolStripButton);
		}

		/// <summary>
		/// For each control: set its parameter id, label it with the localized string for that id,
		/// bind it, then register it under the id. A repeated id would make Dictionary.Add throw.
		/// </summary>
		private void InitializeReferenceCode1()
		{
			referenceCode1GroupBox.Text = dataService.GetString("reference_code.info.refcode1");
			referenceCode1TypeCtrl.Id = "decoder.refcont1.ref_code_type";
			referenceCode1TypeCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1TypeCtrl.Id);
			dataService.BindParamCtrl(referenceCode1TypeCtrl);
			parameterControls.Add(referenceCode1TypeCtrl.Id, referenceCode1TypeCtrl);
			referenceCode1InfoCtrl.Id = "decoder.refcont1.ref_code_info";
			referenceCode1InfoCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1InfoCtrl.Id);
			dataService.BindParamCtrl(referenceCode1InfoCtrl);
			parameterControls.Add(referenceCode1InfoCtrl.Id, referenceCode1InfoCtrl);
			referenceCode1LengthCtrl.Id = "decoder.refcont1.length";
			referenceCode1LengthCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1LengthCtrl.Id);
			dataService.BindParamCtrl(referenceCode1LengthCtrl);
			parameterControls.Add(referenceCode1LengthCtrl.Id, referenceCode1LengthCtrl);
			InitializeCompareMode1();
		}

		private void InitializeCompareMode1()
		{
			compareMode1GroupBox.Text = dataService.GetString("reference_code.properties.refcode1.link_mode");
			// Binding a dictionary yields KeyValuePair items, so "Value" shows the readable label
			// and "Key" makes SelectedValue the enum value read in OnCompareModeChanged.
			compareMode1Ctrl.EditCtrl.DataSource = new BindingSource(compareModes, null);
			compareMode1Ctrl.EditCtrl.DisplayMember = "Value";
			compareMode1Ctrl.EditCtrl.ValueMember = "Key";
			// The Tag tells OnCompareModeChanged which criteria group to rewrite.
			compareMode1Ctrl.EditCtrl.Tag = "refcomp1";
			compareMode1Ctrl.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
		}

		/// <summary>
		/// Same steps as InitializeReferenceCode1, using the refcont2 parameter ids.
		/// </summary>
		private void InitializeReferenceCode2()
		{
			referenceCode2GroupBox.Text = dataService.GetString("reference_code.info.refcode2");
			referenceCode2TypeCtrl.Id = "decoder.refcont2.ref_code_type";
			referenceCode2TypeCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode2TypeCtrl.Id);
			dataService.BindParamCtrl(referenceCode2TypeCtrl);
			parameterControls.Add(referenceCode2TypeCtrl.Id, referenceCode2TypeCtrl);
			referenceCode2InfoCtrl.Id = "decoder.refcont2.ref_code_info";
			referenceCode2InfoCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode2InfoCtrl.Id);
			dataService.BindParamCtrl(referenceCode2InfoCtrl);
			parameterControls.Add(referenceCode2InfoCtrl.Id, referenceCode2InfoCtrl);
			referenceCode2LengthCtrl.Id = "decoder.refcont2.length";
			referenceCode2LengthCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode2LengthCtrl.Id);
			dataService.BindParamCtrl(referenceCode2LengthCtrl);
			parameterControls.Add(referenceCode2LengthCtrl.Id, referenceCode2LengthCtrl);
			compareMode2GroupBox.Text = dataService.GetString("reference_code.properties.refcode2.link_mode");
			InitializeCompareMode2();
		}

		private void InitializeCompareMode2()
		{
			compareMode2GroupBox.Text = dataService.GetString("reference_code.properties.refcode2.link_mode");
			compareMode2Ctrl.EditCtrl.DataSource = new BindingSource(compareModes, null);
			compareMode2Ctrl.EditCtrl.DisplayMember = "Value";
			compareMode2Ctrl.EditCtrl.ValueMember = "Key";
			compareMode2Ctrl.EditCtrl.Tag = "refcomp2";
			compareMode2Ctrl.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
		}

		/// <summary>
		/// A save makes the stored values current, so modified markers are cleared before the
		/// controls reload.
		/// </summary>
		private void OnAfterSave()
		{
			ResetAllVaildModifiedStates();
			UpdateParameterControls();
		}

		/// <summary>
		/// Clears the Modified marker on select, numeric and check controls. The data service
		/// values themselves are not touched.
		/// </summary>
		private void ResetAllVaildModifiedStates()
		{
			foreach (Control control in parameterControls.Values)
			{
				SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
				if (selectParamCtrl != null)
				{
					selectParamCtrl.ParamStatus.Modified = false;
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
				}
			}
		}

		private void OnParmeterValueChanged()
		{
			UpdateParameterControls();
		}

		/// <summary>
		/// Pushes current parameter values into each registered control by its concrete type, then
		/// updates the parts that are derived rather than bound. Output mode index 3 or 4 shows the
		/// logic box: 4 labels it with the localized "logical_or" text, and 3 uses "&amp;&amp;",
		/// which a WinForms label with mnemonics shows as a single ampersand. Index 0 to 2 hides
		/// the box.
		/// </summary>
		private void UpdateParameterControls()
		{
			foreach (Control control in parameterControls.Values)
			{
				SelectParamCtrl selectParamCtrl = control as SelectParamCtrl;
				if (selectParamCtrl != null)
				{
					dataService.UpdateParamCtrl(selectParamCtrl);
					continue;
				}
				NumericParamCtrl numericParamCtrl = control as NumericParamCtrl;
				if (numericParamCtrl != null)
				{
					dataService.UpdateParamCtrl(numericParamCtrl);
					continue;
				}
				CheckParamCtrl checkParamCtrl = control as CheckParamCtrl;
				if (checkParamCtrl != null)
				{
					dataService.UpdateParamCtrl(checkParamCtrl);
					continue;
				}
				TextParamCtrl textParamCtrl = control as TextParamCtrl;
				if (textParamCtrl != null)
				{
					dataService.UpdateParamCtrl(textParamCtrl);
				}
			}
			int outputModeIndex = logicModeParameter.TempValueItemIndex();
			outputLogicModule.Visible = outputModeIndex > 2;
			outputLogicLabel.Text = ((outputModeIndex == 4) ? dataService.GetString("logical_or") : "&&");
			// The combos are recomputed before UpdatePropertyStatus, which reads their status
			// flags.
			UpdateCompareLink("refcomp1");
			UpdateCompareLink("refcomp2");
			UpdatePropertyStatus();
		}

		/// <summary>
		/// "refcomp1" contains a 1 and picks compareMode1Ctrl, while "refcomp2" does not and picks
		/// compareMode2Ctrl. The handler is detached so setting SelectedItem here does not loop
		/// back through SetCompareProperties and overwrite the criteria. Both status flags are
		/// reset, then OR-ed over the criteria.
		/// </summary>
		private void UpdateCompareLink(string id)
		{
			SelectParamCtrl selectParamCtrl = (Regex.IsMatch(id, "1") ? compareMode1Ctrl : compareMode2Ctrl);
			selectParamCtrl.EditCtrl.SelectedIndexChanged -= OnCompareModeChanged;
			selectParamCtrl.ParamStatus.DifferntFromDefault = false;
			selectParamCtrl.ParamStatus.Modified = false;
			// Null means "nothing adopted yet". The first criterion's mode is adopted, and a later
			// different mode switches to UserDefined and sets userDefinedFixed so it
			// stays there. For example, Equal, Equal, NotEqual gives UserDefined, and None, None,
			// None gives None.
			CompareModeValues? compareModeValues = null;
			bool userDefinedFixed = false;
			foreach (CompareCriterion criterion in propertyParameters[id].Values)
			{
				selectParamCtrl.ParamStatus.DifferntFromDefault |= !criterion.IsDefault;
				selectParamCtrl.ParamStatus.Modified |= criterion.IsModified;
				if (compareModeValues != criterion.Mode && !userDefinedFixed)
				{
					if (compareModeValues != null)
					{
						compareModeValues = CompareModeValues.UserDefined;
						userDefinedFixed = true;
					}
					else
					{
						compareModeValues = criterion.Mode;
					}
				}
			}
			// The null fallback to UserDefined applies only when the group has no criteria. The
			// cast relies on combo indices matching enum values.
			selectParamCtrl.EditCtrl.SelectedItem = selectParamCtrl.EditCtrl.Items[(int)(compareModeValues ?? CompareModeValues.UserDefined)];
			selectParamCtrl.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
		}

		/// <summary>
		/// Aggregates the two combo statuses with the three standalone property parameters. If any
		/// one is modified or non-default, the status picture beside the Properties button shows
		/// it.
		/// </summary>
		private void UpdatePropertyStatus()
		{
			propertyStatusPicture.Modified = compareMode1Ctrl.ParamStatus.Modified || compareMode2Ctrl.ParamStatus.Modified || logicModeParameter.IsModified || teachInSaveModeParameter.IsModified || dontCareCharacterParameter.IsModified;
			propertyStatusPicture.DifferntFromDefault = compareMode1Ctrl.ParamStatus.DifferntFromDefault || compareMode2Ctrl.ParamStatus.DifferntFromDefault || !logicModeParameter.IsDefault || !teachInSaveModeParameter.IsDefault || !dontCareCharacterParameter.IsDefault;
		}

		/// <summary>
		/// The casts throw InvalidCastException if a returned parameter has a different type.
		/// </summary>
		private void InitializePropertyParameters()
		{
			propertyParameters = new Dictionary<string, Dictionary<string, CompareCriterion>>();
			Dictionary<string, CompareCriterion> refcomp1Criteria = new Dictionary<string, CompareCriterion>
			{
				{
					"compare_length",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp1.compare_length"), (ByteSelection)dataService.GetParameterById("decoder.refcomp1.length_mode"))
				},
				{
					"compare_type",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp1.compare_type"), (ByteSelection)dataService.GetParameterById("decoder.refcomp1.type_mode"))
				},
				{
					"compare_info",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp1.compare_info"), (ByteSelection)dataService.GetParameterById("decoder.refcomp1.info_mode"))
				}
			};
			propertyParameters.Add("refcomp1", refcomp1Criteria);
			Dictionary<string, CompareCriterion> refcomp2Criteria = new Dictionary<string, CompareCriterion>
			{
				{
					"compare_length",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp2.compare_length"), (ByteSelection)dataService.GetParameterById("decoder.refcomp2.length_mode"))
				},
				{
					"compare_type",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp2.compare_type"), (ByteSelection)dataService.GetParameterById("decoder.refcomp2.type_mode"))
				},
				{
					"compare_info",
					new CompareCriterion((BitParameter)dataService.GetParameterById("decoder.refcomp2.compare_info"), (ByteSelection)dataService.GetParameterById("decoder.refcomp2.info_mode"))
				}
			};
			propertyParameters.Add("refcomp2", refcomp2Criteria);
			logicModeParameter = (ByteSelection)dataService.GetParameterById("decoder.refcode.output_mode");
			dontCareCharacterParameter = (ByteParameter)dataService.GetParameterById("decoder.refcode.dont_care_character");
			teachInSaveModeParameter = (ByteSelection)dataService.GetParameterById("control.save_mode");
		}

		/// <summary>
		/// Choosing UserDefined changes no parameter and only navigates to the properties page. Any
		/// other mode is written to all three criteria, for example NotEqual enables each criterion
		/// and selects its not-equal item. The combo and the status picture are then recomputed
		/// from the parameters.
		/// </summary>
		private void SetCompareProperties(string id, CompareModeValues value)
		{
			if (value == CompareModeValues.UserDefined)
			{
				OnPropertiesButtonClick(null, null);
				return;
			}
			foreach (CompareCriterion criterion in propertyParameters[id].Values)
			{
				criterion.Mode = value;
			}
			UpdateCompareLink(id);
			UpdatePropertyStatus();
		}

		/// <summary>
		/// Called only by the user, since UpdateCompareLink detaches this handler while it changes
		/// the selection itself.
		/// </summary>
		private void OnCompareModeChanged(object sender, EventArgs e)
		{
			string compareId = string.Empty;
			if (sender is ComboBox comboBox)
			{
				compareId = (string)comboBox.Tag;
				if (compareId != string.Empty)
				{
					SetCompareProperties(compareId, (CompareModeValues)comboBox.SelectedValue);
				}
			}
		}

		/// <summary>
		/// Selects the tree node named "Config-Switch", searching all levels. If no such node
		/// exists nothing happens.
		/// </summary>
		private void OnSwitchGroupBoxClick(object sender, EventArgs e)
		{
			if (treeView.Nodes.Find("Config-Switch", searchAllChildren: true).FirstOrDefault() is TreeNode selectedNode)
			{
				treeView.SelectedNode = selectedNode;
			}
		}

		/// <summary>
		/// Draws the connector lines between boxes from their current bounds, so moving a control
		/// in the designer moves its lines. The first six lines are always drawn. The output lines
		/// depend on the output mode index: 1 routes compare 1 to the switch, 2 routes compare 2, 3
		/// and 4 route both through the logic box, and any other index draws no output lines.
		/// </summary>
		private void StaticCanvas_Paint(object sender, PaintEventArgs e)
		{
			SolidBrush brush = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
			Pen pen = new Pen(brush, 1f);
			e.Graphics.Clear(BackColor);
			int outputModeIndex = logicModeParameter.TempValueItemIndex();
			// With the designer layout, reference box 1 ends at x 314 and compare box 1 spans y 10
			// to 116, so this line runs from x 314 to 354 at y 36 (10 + 106 / 4).
			e.Graphics.DrawLine(pen, referenceCode1GroupBox.Right, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 4, compareMode1GroupBox.Left, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 4);
			e.Graphics.DrawLine(pen, decodeResultLabel.Right, decodeResultLabel.Top + decodeResultLabel.Height / 2, compareMode1GroupBox.Left - 20, decodeResultLabel.Top + decodeResultLabel.Height / 2);
			// A vertical bus at x 334 (354 - 20) joins the decode result line at y 164 (144 + 40 /
			// 2) to the lower quarter of compare box 1 and the upper quarter of compare box 2.
			e.Graphics.DrawLine(pen, compareMode1GroupBox.Left - 20, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4, compareMode1GroupBox.Left - 20, compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4);
			e.Graphics.DrawLine(pen, compareMode1GroupBox.Left - 20, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4, compareMode1GroupBox.Left, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4);
			e.Graphics.DrawLine(pen, compareMode1GroupBox.Left - 20, compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4, compareMode1GroupBox.Left, compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4);
			e.Graphics.DrawLine(pen, referenceCode2GroupBox.Right, compareMode2GroupBox.Bottom - compareMode2GroupBox.Height / 4, compareMode2GroupBox.Left, compareMode2GroupBox.Bottom - compareMode2GroupBox.Height / 4);
			switch (outputModeIndex)
			{
			case 1:
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2, compareMode1GroupBox.Right + 40, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right + 40, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2, compareMode1GroupBox.Right + 40, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right + 40, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2, switchPanelGroupBox.Left, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
				break;
			case 2:
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2, compareMode2GroupBox.Right + 40, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right + 40, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2, compareMode2GroupBox.Right + 40, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right + 40, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2, switchPanelGroupBox.Left, switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
				break;
			case 3:
			case 4:
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2, compareMode1GroupBox.Right + 10, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right + 10, compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2, compareMode1GroupBox.Right + 10, outputLogicModule.Top + outputLogicModule.Height / 3);
				e.Graphics.DrawLine(pen, compareMode1GroupBox.Right + 10, outputLogicModule.Top + outputLogicModule.Height / 3, outputLogicModule.Left, outputLogicModule.Top + outputLogicModule.Height / 3);
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2, compareMode2GroupBox.Right + 10, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2);
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right + 10, compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2, compareMode2GroupBox.Right + 10, outputLogicModule.Bottom - outputLogicModule.Height / 3);
				e.Graphics.DrawLine(pen, compareMode2GroupBox.Right + 10, outputLogicModule.Bottom - outputLogicModule.Height / 3, outputLogicModule.Left, outputLogicModule.Bottom - outputLogicModule.Height / 3);
				e.Graphics.DrawLine(pen, outputLogicModule.Right, outputLogicModule.Top + outputLogicModule.Height / 2, switchPanelGroupBox.Left, outputLogicModule.Top + outputLogicModule.Height / 2);
				break;
			}
			// Pen and brush are created on every paint, so they are disposed here.
			pen.Dispose();
			brush.Dispose();
		}

		private void OnPropertiesButtonClick(object sender, EventArgs e)
		{
			if (treeView.Nodes.Find("Config-ReferenceCode-Properties", searchAllChildren: true).FirstOrDefault() is TreeNode selectedNode)
			{
				treeView.SelectedNode = selectedNode;
			}
		}

		/// <summary>
		/// The reset can change the output mode, and hiding and reshowing the canvas around the
		/// refresh makes it redraw its lines for the new mode.
		/// </summary>
		private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
		{
			dataService.ResetToFactoryDefault();
			staticCanvas.Hide();
			UpdateParameterControls();
			staticCanvas.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout code. The canvas is added to the page last, which puts it at the back of
		/// the z-order so its lines draw behind the boxes placed on the page before it.
		/// </summary>
		private void InitializeComponent()
		{
			referenceCode1GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			referenceCode1LengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
			referenceCode1InfoCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			referenceCode1TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			referenceCode2GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			referenceCode2LengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
			referenceCode2InfoCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			referenceCode2TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			compareMode2GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			compareMode2Ctrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			compareMode1GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			compareMode1Ctrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
			decodeResultLabel = new System.Windows.Forms.Label();
			switchPanelGroupBox = new System.Windows.Forms.Panel();
			switchLabel = new System.Windows.Forms.Label();
			decodePanelGroupBoxHeader = new System.Windows.Forms.Panel();
			staticCanvas = new System.Windows.Forms.Panel();
			propertyStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
			propertiesButton = new System.Windows.Forms.Button();
			outputLogicModule = new System.Windows.Forms.Panel();
			outputLogicQ = new System.Windows.Forms.Label();
			outputLogicLabel = new System.Windows.Forms.Label();
			referenceCode1GroupBox.SuspendLayout();
			referenceCode1LengthCtrl.EditCtrl.BeginInit();
			referenceCode2GroupBox.SuspendLayout();
			referenceCode2LengthCtrl.EditCtrl.BeginInit();
			compareMode2GroupBox.SuspendLayout();
			compareMode1GroupBox.SuspendLayout();
			switchPanelGroupBox.SuspendLayout();
			staticCanvas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)propertyStatusPicture).BeginInit();
			outputLogicModule.SuspendLayout();
			SuspendLayout();
			referenceCode1GroupBox.Controls.Add(referenceCode1LengthCtrl);
			referenceCode1GroupBox.Controls.Add(referenceCode1InfoCtrl);
			referenceCode1GroupBox.Controls.Add(referenceCode1TypeCtrl);
			referenceCode1GroupBox.Location = new System.Drawing.Point(10, 10);
			referenceCode1GroupBox.Name = "referenceCode1GroupBox";
			referenceCode1GroupBox.Padding = new System.Windows.Forms.Padding(2);
			referenceCode1GroupBox.Size = new System.Drawing.Size(304, 106);
			referenceCode1GroupBox.TabIndex = 0;
			referenceCode1GroupBox.Text = "referenceCode1GroupBox";
			referenceCode1LengthCtrl.AutoSize = true;
			referenceCode1LengthCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode1LengthCtrl.BindHelpToControl = true;
			referenceCode1LengthCtrl.EditCtrl.AutoSelect = true;
			referenceCode1LengthCtrl.EditCtrl.AutoSize = true;
			referenceCode1LengthCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode1LengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode1LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
			referenceCode1LengthCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			referenceCode1LengthCtrl.EditCtrl.TabIndex = 4;
			referenceCode1LengthCtrl.Location = new System.Drawing.Point(10, 77);
			referenceCode1LengthCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode1LengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode1LengthCtrl.Name = "referenceCode1LengthCtrl";
			referenceCode1LengthCtrl.ParamCtrlEnabled = true;
			referenceCode1LengthCtrl.ParamStatusLeft = 54;
			referenceCode1LengthCtrl.Size = new System.Drawing.Size(284, 24);
			referenceCode1LengthCtrl.TabIndex = 3;
			referenceCode1InfoCtrl.AutoSize = true;
			referenceCode1InfoCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode1InfoCtrl.BindHelpToControl = true;
			referenceCode1InfoCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode1InfoCtrl.EditCtrl.Name = "m_txtEditCtrl";
			referenceCode1InfoCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
			referenceCode1InfoCtrl.EditCtrl.TabIndex = 4;
			referenceCode1InfoCtrl.Location = new System.Drawing.Point(10, 50);
			referenceCode1InfoCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode1InfoCtrl.MaxByteCnt = int.MaxValue;
			referenceCode1InfoCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode1InfoCtrl.Name = "referenceCode1InfoCtrl";
			referenceCode1InfoCtrl.ParamCtrlEnabled = true;
			referenceCode1InfoCtrl.ParamStatusLeft = 54;
			referenceCode1InfoCtrl.Size = new System.Drawing.Size(293, 25);
			referenceCode1InfoCtrl.TabIndex = 2;
			referenceCode1TypeCtrl.AutoSize = true;
			referenceCode1TypeCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode1TypeCtrl.BindHelpToControl = true;
			referenceCode1TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			referenceCode1TypeCtrl.EditCtrl.FormattingEnabled = true;
			referenceCode1TypeCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode1TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode1TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
			referenceCode1TypeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
			referenceCode1TypeCtrl.EditCtrl.TabIndex = 4;
			referenceCode1TypeCtrl.Location = new System.Drawing.Point(10, 23);
			referenceCode1TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode1TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode1TypeCtrl.Name = "referenceCode1TypeCtrl";
			referenceCode1TypeCtrl.ParamCtrlEnabled = true;
			referenceCode1TypeCtrl.ParamStatusLeft = 54;
			referenceCode1TypeCtrl.Size = new System.Drawing.Size(293, 24);
			referenceCode1TypeCtrl.TabIndex = 1;
			referenceCode2GroupBox.Controls.Add(referenceCode2LengthCtrl);
			referenceCode2GroupBox.Controls.Add(referenceCode2InfoCtrl);
			referenceCode2GroupBox.Controls.Add(referenceCode2TypeCtrl);
			referenceCode2GroupBox.Location = new System.Drawing.Point(10, 215);
			referenceCode2GroupBox.Name = "referenceCode2GroupBox";
			referenceCode2GroupBox.Padding = new System.Windows.Forms.Padding(2);
			referenceCode2GroupBox.Size = new System.Drawing.Size(304, 106);
			referenceCode2GroupBox.TabIndex = 0;
			referenceCode2GroupBox.Text = "referenceCode1GroupBox";
			referenceCode2LengthCtrl.AutoSize = true;
			referenceCode2LengthCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode2LengthCtrl.BindHelpToControl = true;
			referenceCode2LengthCtrl.EditCtrl.AutoSelect = true;
			referenceCode2LengthCtrl.EditCtrl.AutoSize = true;
			referenceCode2LengthCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode2LengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode2LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
			referenceCode2LengthCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			referenceCode2LengthCtrl.EditCtrl.TabIndex = 4;
			referenceCode2LengthCtrl.Location = new System.Drawing.Point(10, 77);
			referenceCode2LengthCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode2LengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode2LengthCtrl.Name = "referenceCode2LengthCtrl";
			referenceCode2LengthCtrl.ParamCtrlEnabled = true;
			referenceCode2LengthCtrl.ParamStatusLeft = 54;
			referenceCode2LengthCtrl.Size = new System.Drawing.Size(284, 24);
			referenceCode2LengthCtrl.TabIndex = 3;
			referenceCode2InfoCtrl.AutoSize = true;
			referenceCode2InfoCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode2InfoCtrl.BindHelpToControl = true;
			referenceCode2InfoCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode2InfoCtrl.EditCtrl.Name = "m_txtEditCtrl";
			referenceCode2InfoCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
			referenceCode2InfoCtrl.EditCtrl.TabIndex = 4;
			referenceCode2InfoCtrl.Location = new System.Drawing.Point(10, 50);
			referenceCode2InfoCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode2InfoCtrl.MaxByteCnt = int.MaxValue;
			referenceCode2InfoCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode2InfoCtrl.Name = "referenceCode2InfoCtrl";
			referenceCode2InfoCtrl.ParamCtrlEnabled = true;
			referenceCode2InfoCtrl.ParamStatusLeft = 54;
			referenceCode2InfoCtrl.Size = new System.Drawing.Size(293, 25);
			referenceCode2InfoCtrl.TabIndex = 2;
			referenceCode2TypeCtrl.AutoSize = true;
			referenceCode2TypeCtrl.BackColor = System.Drawing.Color.Transparent;
			referenceCode2TypeCtrl.BindHelpToControl = true;
			referenceCode2TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			referenceCode2TypeCtrl.EditCtrl.FormattingEnabled = true;
			referenceCode2TypeCtrl.EditCtrl.Location = new System.Drawing.Point(85, 2);
			referenceCode2TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode2TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
			referenceCode2TypeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
			referenceCode2TypeCtrl.EditCtrl.TabIndex = 4;
			referenceCode2TypeCtrl.Location = new System.Drawing.Point(10, 23);
			referenceCode2TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
			referenceCode2TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			referenceCode2TypeCtrl.Name = "referenceCode2TypeCtrl";
			referenceCode2TypeCtrl.ParamCtrlEnabled = true;
			referenceCode2TypeCtrl.ParamStatusLeft = 54;
			referenceCode2TypeCtrl.Size = new System.Drawing.Size(293, 24);
			referenceCode2TypeCtrl.TabIndex = 1;
			compareMode2GroupBox.Controls.Add(compareMode2Ctrl);
			compareMode2GroupBox.Location = new System.Drawing.Point(354, 216);
			compareMode2GroupBox.Name = "compareMode2GroupBox";
			compareMode2GroupBox.Padding = new System.Windows.Forms.Padding(2);
			compareMode2GroupBox.Size = new System.Drawing.Size(151, 106);
			compareMode2GroupBox.TabIndex = 0;
			compareMode2GroupBox.Text = "compareMode2GroupBox";
			compareMode2Ctrl.AutoSize = true;
			compareMode2Ctrl.BackColor = System.Drawing.Color.Transparent;
			compareMode2Ctrl.BindHelpToControl = true;
			compareMode2Ctrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			compareMode2Ctrl.EditCtrl.FormattingEnabled = true;
			compareMode2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
			compareMode2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			compareMode2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
			compareMode2Ctrl.EditCtrl.Size = new System.Drawing.Size(100, 21);
			compareMode2Ctrl.EditCtrl.TabIndex = 4;
			compareMode2Ctrl.Location = new System.Drawing.Point(7, 48);
			compareMode2Ctrl.Margin = new System.Windows.Forms.Padding(0);
			compareMode2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
			compareMode2Ctrl.Name = "compareMode2Ctrl";
			compareMode2Ctrl.ParamCtrlEnabled = true;
			compareMode2Ctrl.ParamStatusLeft = 0;
			compareMode2Ctrl.Size = new System.Drawing.Size(139, 24);
			compareMode2Ctrl.TabIndex = 1;
			compareMode1GroupBox.Controls.Add(compareMode1Ctrl);
			compareMode1GroupBox.Location = new System.Drawing.Point(354, 10);
			compareMode1GroupBox.Name = "compareMode1GroupBox";
			compareMode1GroupBox.Padding = new System.Windows.Forms.Padding(2);
			compareMode1GroupBox.Size = new System.Drawing.Size(151, 106);
			compareMode1GroupBox.TabIndex = 0;
			compareMode1GroupBox.Text = "compareMode1GroupBox";
			compareMode1Ctrl.AutoSize = true;
			compareMode1Ctrl.BackColor = System.Drawing.Color.Transparent;
			compareMode1Ctrl.BindHelpToControl = true;
			compareMode1Ctrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			compareMode1Ctrl.EditCtrl.FormattingEnabled = true;
			compareMode1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
			compareMode1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
			compareMode1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
			compareMode1Ctrl.EditCtrl.Size = new System.Drawing.Size(100, 21);
			compareMode1Ctrl.EditCtrl.TabIndex = 4;
			compareMode1Ctrl.Location = new System.Drawing.Point(10, 48);
			compareMode1Ctrl.Margin = new System.Windows.Forms.Padding(0);
			compareMode1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
			compareMode1Ctrl.Name = "compareMode1Ctrl";
			compareMode1Ctrl.ParamCtrlEnabled = true;
			compareMode1Ctrl.ParamStatusLeft = 0;
			compareMode1Ctrl.Size = new System.Drawing.Size(139, 24);
			compareMode1Ctrl.TabIndex = 1;
			decodeResultLabel.BackColor = System.Drawing.Color.FromArgb(202, 205, 208);
			decodeResultLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			decodeResultLabel.Location = new System.Drawing.Point(10, 144);
			decodeResultLabel.Name = "decodeResultLabel";
			decodeResultLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			decodeResultLabel.Size = new System.Drawing.Size(200, 40);
			decodeResultLabel.TabIndex = 1;
			decodeResultLabel.Text = "Decode result";
			decodeResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			switchPanelGroupBox.BackColor = System.Drawing.Color.FromArgb(202, 205, 208);
			switchPanelGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			switchPanelGroupBox.Controls.Add(switchLabel);
			switchPanelGroupBox.Controls.Add(decodePanelGroupBoxHeader);
			switchPanelGroupBox.Cursor = System.Windows.Forms.Cursors.Hand;
			switchPanelGroupBox.Location = new System.Drawing.Point(628, 144);
			switchPanelGroupBox.Name = "switchPanelGroupBox";
			switchPanelGroupBox.Size = new System.Drawing.Size(60, 40);
			switchPanelGroupBox.TabIndex = 2;
			switchPanelGroupBox.Click += new System.EventHandler(OnSwitchGroupBoxClick);
			switchLabel.AutoSize = true;
			switchLabel.Location = new System.Drawing.Point(8, 15);
			switchLabel.Name = "switchLabel";
			switchLabel.Size = new System.Drawing.Size(39, 13);
			switchLabel.TabIndex = 1;
			switchLabel.Text = "Switch";
			switchLabel.Click += new System.EventHandler(OnSwitchGroupBoxClick);
			decodePanelGroupBoxHeader.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			decodePanelGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
			decodePanelGroupBoxHeader.Name = "decodePanelGroupBoxHeader";
			decodePanelGroupBoxHeader.Size = new System.Drawing.Size(58, 10);
			decodePanelGroupBoxHeader.TabIndex = 0;
			decodePanelGroupBoxHeader.Click += new System.EventHandler(OnSwitchGroupBoxClick);
			staticCanvas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			staticCanvas.BackColor = System.Drawing.Color.Transparent;
			staticCanvas.Controls.Add(propertyStatusPicture);
			staticCanvas.Controls.Add(propertiesButton);
			staticCanvas.Controls.Add(outputLogicModule);
			staticCanvas.Location = new System.Drawing.Point(0, 0);
			staticCanvas.Name = "staticCanvas";
			staticCanvas.Size = new System.Drawing.Size(700, 330);
			staticCanvas.TabIndex = 3;
			staticCanvas.Paint += new System.Windows.Forms.PaintEventHandler(StaticCanvas_Paint);
			propertyStatusPicture.BackColor = System.Drawing.Color.Transparent;
			propertyStatusPicture.DifferntFromDefault = false;
			propertyStatusPicture.DynamicValue = false;
			propertyStatusPicture.Image = null;
			propertyStatusPicture.InsecureValue = false;
			propertyStatusPicture.InvalidModified = false;
			propertyStatusPicture.Location = new System.Drawing.Point(569, 295);
			propertyStatusPicture.Modified = false;
			propertyStatusPicture.Name = "propertyStatusPicture";
			propertyStatusPicture.Size = new System.Drawing.Size(24, 24);
			propertyStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.None;
			propertyStatusPicture.TabIndex = 3;
			propertyStatusPicture.TabStop = false;
			propertyStatusPicture.Unconfirmed = false;
			propertiesButton.Location = new System.Drawing.Point(599, 296);
			propertiesButton.Name = "propertiesButton";
			propertiesButton.Size = new System.Drawing.Size(88, 23);
			propertiesButton.TabIndex = 2;
			propertiesButton.Text = "Properties ...";
			propertiesButton.UseVisualStyleBackColor = true;
			propertiesButton.Click += new System.EventHandler(OnPropertiesButtonClick);
			outputLogicModule.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
			outputLogicModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			outputLogicModule.Controls.Add(outputLogicQ);
			outputLogicModule.Controls.Add(outputLogicLabel);
			outputLogicModule.Location = new System.Drawing.Point(539, 124);
			outputLogicModule.Name = "outputLogicModule";
			outputLogicModule.Size = new System.Drawing.Size(60, 80);
			outputLogicModule.TabIndex = 1;
			outputLogicQ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			outputLogicQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			outputLogicQ.Location = new System.Drawing.Point(30, 30);
			outputLogicQ.Margin = new System.Windows.Forms.Padding(0);
			outputLogicQ.Name = "outputLogicQ";
			outputLogicQ.Size = new System.Drawing.Size(30, 20);
			outputLogicQ.TabIndex = 0;
			outputLogicQ.Text = "Q";
			outputLogicQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			outputLogicLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			outputLogicLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			outputLogicLabel.Location = new System.Drawing.Point(0, 0);
			outputLogicLabel.Margin = new System.Windows.Forms.Padding(0);
			outputLogicLabel.Name = "outputLogicLabel";
			outputLogicLabel.Size = new System.Drawing.Size(60, 30);
			outputLogicLabel.TabIndex = 0;
			outputLogicLabel.Text = "&&";
			outputLogicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.AutoScrollMinSize = new System.Drawing.Size(700, 330);
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(compareMode1GroupBox);
			base.Controls.Add(switchPanelGroupBox);
			base.Controls.Add(decodeResultLabel);
			base.Controls.Add(referenceCode2GroupBox);
			base.Controls.Add(compareMode2GroupBox);
			base.Controls.Add(referenceCode1GroupBox);
			base.Controls.Add(staticCanvas);
			base.Name = "ReferenceCodeCtrl";
			base.Size = new System.Drawing.Size(700, 330);
			referenceCode1GroupBox.ResumeLayout(false);
			referenceCode1GroupBox.PerformLayout();
			referenceCode1LengthCtrl.EditCtrl.EndInit();
			referenceCode2GroupBox.ResumeLayout(false);
			referenceCode2GroupBox.PerformLayout();
			referenceCode2LengthCtrl.EditCtrl.EndInit();
			compareMode2GroupBox.ResumeLayout(false);
			compareMode2GroupBox.PerformLayout();
			compareMode1GroupBox.ResumeLayout(false);
			compareMode1GroupBox.PerformLayout();
			switchPanelGroupBox.ResumeLayout(false);
			switchPanelGroupBox.PerformLayout();
			staticCanvas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)propertyStatusPicture).EndInit();
			outputLogicModule.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Pairs an enable bit with a mode selection and maps the two onto one CompareModeValues.
		/// All reads and writes use TempValue, the pending value, not the stored one.
		/// </summary>
		private class CompareCriterion
		{
			public CompareCriterion(BitParameter enabled, ByteSelection mode)
			{
				EnabledParameter = enabled;
				ModeParameter = mode;
			}

			public BitParameter EnabledParameter { get; }

			public ByteSelection ModeParameter { get; }

			/// <summary>
			/// Clearing the bit also resets the mode to its default, so a disabled criterion never
			/// keeps a leftover selection.
			/// </summary>
			public bool Enabled
			{
				get
				{
					return EnabledParameter.TempValue;
				}
				set
				{
					EnabledParameter.TempValue = value;
					if (!value)
					{
						ModeParameter.TempValue = ModeParameter.DefaultValue;
					}
				}
			}

			/// <summary>
			/// Default only when both parameters are default, while IsModified is true when either
			/// one is.
			/// </summary>
			public bool IsDefault => EnabledParameter.IsDefault && ModeParameter.IsDefault;

			public bool IsModified => EnabledParameter.IsModified || ModeParameter.IsModified;

			/// <summary>
			/// A disabled criterion reads as None whatever its selection. Each mode accepts two
			/// item-name spellings, and a selection matching neither maps to UserDefined.
			/// </summary>
			public CompareModeValues Mode
			{
				get
				{
					string name = ModeParameter.TempValueItem().Name;
					if (!EnabledParameter.TempValue)
					{
						return CompareModeValues.None;
					}
					if (name == "not_equal" || name == "BC_UNEQUAL_RSC")
					{
						return CompareModeValues.NotEqual;
					}
					if (name == "equal" || name == "BC_EQUAL_RSC")
					{
						return CompareModeValues.Equal;
					}
					return CompareModeValues.UserDefined;
				}
				// UserDefined has no case and leaves both parameters unchanged. Equal and NotEqual
				// require the selection to contain an item with one of the matching names, since
				// the .Value read follows FirstOrDefault.
				set
				{
					switch (value)
					{
					case CompareModeValues.None:
						Enabled = false;
						break;
					case CompareModeValues.Equal:
						Enabled = true;
						ModeParameter.TempValue = (byte)ModeParameter.SelectionItems.FirstOrDefault((SelectionItem item) => item.Name == "equal" || item.Name == "BC_EQUAL_RSC").Value;
						break;
					case CompareModeValues.NotEqual:
						Enabled = true;
						ModeParameter.TempValue = (byte)ModeParameter.SelectionItems.FirstOrDefault((SelectionItem item) => item.Name == "not_equal" || item.Name == "BC_UNEQUAL_RSC").Value;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The numeric values 0 to 3 double as the combo item indices used in UpdateCompareLink.
		/// </summary>
		private enum CompareModeValues
		{
			None,
			Equal,
			NotEqual,
			UserDefined
		}
	}
}
