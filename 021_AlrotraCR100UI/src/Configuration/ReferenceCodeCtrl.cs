/*
 * Shows two reference code parameter groups, a compare-mode selector for each and a drawn wiring
 * diagram that runs from those groups, through an optional logic block, to a switch box on a DTM
 * application page. The constructor gets its services from the lookup, binds six parameter
 * controls to the parameter data service, and caches the compare criteria and output parameters
 * that every refresh reads. When the control gets a parent it adds its toolbar button, subscribes
 * to save and value-change events and refreshes; when it loses the parent it undoes the button and
 * the subscriptions. Each refresh updates the bound controls, derives each compare combo box from
 * its three criteria, and then recomputes the combined status icon. Choosing a compare mode writes
 * it back to all three criteria, and the paint handler uses the logic mode parameter's selected
 * index to choose which connector lines to draw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Telnelin.Common.Data;
using Telnelin.FDT.DTMClient.Common;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

using Ixmerix.FDT.CR100DTM;
using Ixmerix.UIControlLibrary;
using Alrotra.CR100.Parameter;
using Alrotra.CR100.Parameter.DataModel;

namespace Alrotra.CR100UI.Configuration
{
    public class ReferenceCodeCtrl : DtmAppContent
    {
        /// <summary>
        /// Service lookup passed to the constructor; every other service field is fetched from it
        /// once, during construction.
        /// </summary>
        private Lookup lookup;

        /// <summary>
        /// Shared tool strip of the host, obtained from the lookup; this page only adds and removes
        /// its own items on it.
        /// </summary>
        private LeToolStrip toolStripService;
        /// <summary>
        /// Toolbar items of this page; they join the shared tool strip while the control has a
        /// parent and leave it when the parent is cleared.
        /// </summary>
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;

        private log4net.ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;

        /// <summary>
        /// Source of localized strings, parameter objects, control binding, control refresh and
        /// factory reset for the whole page.
        /// </summary>
        private IParameterDataService dataService;

        /// <summary>
        /// Bound parameter controls keyed by parameter Id, filled by the two
        /// InitializeReferenceCode methods; the refresh loops only walk this map, so a control
        /// missing from it is never updated.
        /// </summary>
        private Dictionary<string, Control> parameterControls;

        /// <summary>
        /// The numeric values 0 to 3 double as item indexes in the compare combo boxes, because
        /// UpdateCompareLink casts a value straight to an index.
        /// </summary>
        private enum CompareModeValues
        {
            None,
            Equal,
            NotEqual,
            UserDefined
        }
        /// <summary>
        /// Display text for each compare mode and the data source of both compare combo boxes; its
        /// fill order must match the enum order so that the index cast picks the right item.
        /// </summary>
        private Dictionary<CompareModeValues, string> compareModes;
        /// <summary>
        /// The outer key is the Tag of a compare combo box, "refcode1" or "refcode2"; the inner map
        /// holds that code's length, type and info criteria.
        /// </summary>
        private Dictionary<string, Dictionary<string, CompareCriterion>> propertyParameters;
        /// <summary>
        /// Its selected item index chooses the wiring drawn on the canvas and whether the logic
        /// block is shown.
        /// </summary>
        private ByteSelection logicModeParameter;
        private CharacterParameter dontCareCharacterParameter;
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
        /// The order matters here: InitializeComponent creates the child controls that the
        /// Initialize methods configure, and those methods call dataService, so the service lookup
        /// has to run between them.
        /// </summary>
        public ReferenceCodeCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            parameterControls = new Dictionary<string, Control>();

            compareModes = new Dictionary<CompareModeValues, string>
            {
                {CompareModeValues.None           ,"None"},
                {CompareModeValues.Equal          ,"Equal"},
                {CompareModeValues.NotEqual       ,"Not Equal"},
                {CompareModeValues.UserDefined    ,"User Defined"}
            };

            InitializeComponent();

            // With no lookup, every service field stays null.
            if (this.lookup != null)
            {
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                dataStorage = this.lookup.LookFor<DataStorage>();
                // Navigation tree of the DTM client area; the switch box and the Properties button
                // select nodes in it.
                treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            InitializeToolBar();
            InitializeReferenceCode1();
            InitializeReferenceCode2();

            // Runs last; the refresh path reads propertyParameters and the three output
            // parameters, and that path is only reached once the control gets a parent or an event
            // fires.
            InitializePropertyParameters();
        }

        #region Handlers...

        /// <summary>
        /// The ParentChanged-event is raised when this control will be loaded or unloaded from a parent control
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the page is being shown: its button joins the shared strip,
            // the handlers are attached, modified flags are cleared and all controls are
            // refreshed.
            if (Parent != null)
            {
                if (toolStripItems != null)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                // Handlers are attached here and detached in the else branch, so a page without a
                // parent receives no save or value-change events.
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                // Removes only this page's items; other items on the shared strip stay in place.
                if (toolStripItems != null)
                {
                    foreach (var item in toolStripItems.ToArray())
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
        /// Initializes the tool bar items of this instance
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripButton button;

            toolStripItems = new ToolStripItemList(10);

            // ResetToFactoryDefaults
            button = new LeToolStripButton();
            button.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            // The single button resets all parameters through OnResetToFactoryDefaultButtonClick.
            button.Click += OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(button);
        }

        /// <summary>
        /// Each control gets its parameter Id, a label localized from that same Id, a binding to
        /// the data service and an entry in parameterControls; Dictionary.Add throws if an Id is
        /// repeated.
        /// </summary>
        private void InitializeReferenceCode1()
        {
            referenceCode1GroupBox.Text = dataService.GetString("reference_code.info.refcode1");

            referenceCode1TypeCtrl.Id = "reference_code.info.refcode1.type";
            referenceCode1TypeCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1TypeCtrl.Id);
            dataService.BindParamCtrl(referenceCode1TypeCtrl);
            parameterControls.Add(referenceCode1TypeCtrl.Id, referenceCode1TypeCtrl);

            referenceCode1InfoCtrl.Id = "reference_code.info.refcode1.info";
            referenceCode1InfoCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1InfoCtrl.Id);
            dataService.BindParamCtrl(referenceCode1InfoCtrl);
            parameterControls.Add(referenceCode1InfoCtrl.Id, referenceCode1InfoCtrl);

            referenceCode1LengthCtrl.Id = "reference_code.info.refcode1.length";
            referenceCode1LengthCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode1LengthCtrl.Id);
            dataService.BindParamCtrl(referenceCode1LengthCtrl);
            parameterControls.Add(referenceCode1LengthCtrl.Id, referenceCode1LengthCtrl);

            InitializeCompareMode1();
        }

        private void InitializeCompareMode1()
        {
            compareMode1GroupBox.Text = dataService.GetString("reference_code.properties.refcode1.link_mode");
            // Binding a dictionary through BindingSource lists its KeyValuePair entries;
            // DisplayMember "Value" shows the text, and ValueMember "Key" makes SelectedValue the
            // CompareModeValues value.
            compareMode1Ctrl.EditCtrl.DataSource = new BindingSource(compareModes, null);
            compareMode1Ctrl.EditCtrl.DisplayMember = "Value";
            compareMode1Ctrl.EditCtrl.ValueMember = "Key";
            // The Tag names the criteria set in propertyParameters that OnCompareModeChanged
            // writes to.
            compareMode1Ctrl.EditCtrl.Tag = "refcode1";
            // Attached after the data source is set, so the selection made while binding does not
            // run the handler.
            compareMode1Ctrl.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
        }

        /// <summary>
        /// Same steps as InitializeReferenceCode1, applied to the second code's controls and Ids.
        /// </summary>
        private void InitializeReferenceCode2()
        {
            referenceCode2GroupBox.Text = dataService.GetString("reference_code.info.refcode2");

            referenceCode2TypeCtrl.Id = "reference_code.info.refcode2.type";
            referenceCode2TypeCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode2TypeCtrl.Id);
            dataService.BindParamCtrl(referenceCode2TypeCtrl);
            parameterControls.Add(referenceCode2TypeCtrl.Id, referenceCode2TypeCtrl);

            referenceCode2InfoCtrl.Id = "reference_code.info.refcode2.info";
            referenceCode2InfoCtrl.ParamNameCtrl.Text = dataService.GetString(referenceCode2InfoCtrl.Id);
            dataService.BindParamCtrl(referenceCode2InfoCtrl);
            parameterControls.Add(referenceCode2InfoCtrl.Id, referenceCode2InfoCtrl);

            referenceCode2LengthCtrl.Id = "reference_code.info.refcode2.length";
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
            compareMode2Ctrl.EditCtrl.Tag = "refcode2";
            compareMode2Ctrl.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
        }

        /// <summary>
        /// After a save, the modified flags are cleared and every control is reloaded from the data
        /// service.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Clears Modified on select, numeric and check controls; TextParamCtrl entries match none
        /// of these casts and keep their flag.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (var control in parameterControls.Values)
            {
                var selectCtrl = control as SelectParamCtrl;
                if (selectCtrl != null)
                {
                    selectCtrl.ParamStatus.Modified = false;
                    continue;
                }

                var numericCtrl = control as NumericParamCtrl;
                if (numericCtrl != null)
                {
                    numericCtrl.ParamStatus.Modified = false;
                    continue;
                }

                var checkCtrl = control as CheckParamCtrl;
                if (checkCtrl != null)
                {
                    checkCtrl.ParamStatus.Modified = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Any parameter value change triggers a full refresh, which includes the compare links and
        /// the status icon.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Order matters: the bound controls update first, then the logic block, then
        /// UpdateCompareLink sets each compare combo box's status flags, and only after that does
        /// UpdatePropertyStatus read those flags.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (var control in parameterControls.Values)
            {
                // The as-casts try each control type in turn; continue skips the remaining tests
                // after a match, and a control of any other type is left alone.
                var selectCtrl = control as SelectParamCtrl;
                if (selectCtrl != null)
                {
                    dataService.UpdateParamCtrl(selectCtrl);
                    continue;
                }

                var numericCtrl = control as NumericParamCtrl;
                if (numericCtrl != null)
                {
                    dataService.UpdateParamCtrl(numericCtrl);
                    continue;
                }

                var checkCtrl = control as CheckParamCtrl;
                if (checkCtrl != null)
                {
                    dataService.UpdateParamCtrl(checkCtrl);
                    continue;
                }

                var txtCtrl = control as TextParamCtrl;
                if (txtCtrl != null)
                {
                    dataService.UpdateParamCtrl(txtCtrl);
                    continue;
                }
            }

            // Zero-based index of the logic mode parameter's pending selection.
            var value = logicModeParameter.TempValueItemIndex();

            // output logic module visible state
            outputLogicModule.Visible = value > 2;
            // Index 4 shows the localized "logical_or" text; any other index shows "&&", which a
            // Label with default mnemonic handling draws as a single ampersand.
            outputLogicLabel.Text = (value == 4) ? dataService.GetString("logical_or") : "&&";

            UpdateCompareLink("refcode1");
            UpdateCompareLink("refcode2");

            UpdatePropertyStatus();
        }

        /// <summary>
        /// Derives the selection and status flags of one compare combo box from the three criteria
        /// of the given set.
        /// </summary>
        private void UpdateCompareLink(string id)
        {
            // Any id containing "1" selects the first combo box; every other id selects the
            // second.
            SelectParamCtrl compareMode = Regex.IsMatch(id, "1") ? compareMode1Ctrl : compareMode2Ctrl;
            // The handler is detached while the selection is set from code; otherwise setting
            // SelectedItem would call SetCompareProperties and write the derived mode back to the
            // criteria.
            compareMode.EditCtrl.SelectedIndexChanged -= OnCompareModeChanged;
            // Both flags start false and are OR-ed over the criteria, so a single non-default or
            // modified criterion marks the whole combo box.
            compareMode.ParamStatus.DifferntFromDefault = false;
            compareMode.ParamStatus.Modified = false;

            CompareModeValues? calculatedMode = null;
            bool initialized = false;
            foreach (var criterion in propertyParameters[id].Values)
            {
                compareMode.ParamStatus.DifferntFromDefault |= !criterion.IsDefault;
                compareMode.ParamStatus.Modified |= criterion.IsModified;
                // This reduces the three criteria to one shared mode. The first criterion's mode
                // is taken as the result. After that, the first criterion that differs
                // from it turns the result into UserDefined and locks it there. Example: Equal,
                // Equal, Equal gives Equal. Equal, NotEqual, Equal gives UserDefined at the second
                // criterion, and the third is ignored.
                if ((calculatedMode != criterion.Mode) && !initialized)
                {
                    if (calculatedMode != null)
                    {
                        calculatedMode = CompareModeValues.UserDefined;
                        initialized = true;
                    }
                    else
                    {
                        calculatedMode = criterion.Mode;
                    }
                }
            }

            // With an empty criteria set, calculatedMode stays null and UserDefined is shown. The
            // enum value serves as the item index, so Equal (1) picks the second entry, "Equal".
            compareMode.EditCtrl.SelectedItem = compareMode.EditCtrl.Items[(int)(calculatedMode ?? CompareModeValues.UserDefined)];
            compareMode.EditCtrl.SelectedIndexChanged += OnCompareModeChanged;
        }

        /// <summary>
        /// The icon next to the Properties button is marked modified or non-default if either
        /// compare combo box or any of the three output parameters is; the non-short-circuit |
        /// evaluates every operand.
        /// </summary>
        private void UpdatePropertyStatus()
        {
            propertyStatusPicture.Modified = compareMode1Ctrl.ParamStatus.Modified
                                           | compareMode2Ctrl.ParamStatus.Modified
                                           | logicModeParameter.IsModified
                                           | teachInSaveModeParameter.IsModified
                                           | dontCareCharacterParameter.IsModified;

            propertyStatusPicture.DifferntFromDefault = compareMode1Ctrl.ParamStatus.DifferntFromDefault
                                                      | compareMode2Ctrl.ParamStatus.DifferntFromDefault
                                                      | !logicModeParameter.IsDefault
                                                      | !teachInSaveModeParameter.IsDefault
                                                      | !dontCareCharacterParameter.IsDefault;
        }

        /// <summary>
        /// Each cast throws InvalidCastException if the service returns a parameter of another
        /// type. The inner keys only label the entries, since the code reads nothing but Values.
        /// </summary>
        private void InitializePropertyParameters()
        {
            propertyParameters = new Dictionary<string, Dictionary<string, CompareCriterion>>();
            propertyParameters.Add("refcode1", new Dictionary<string, CompareCriterion>
                {
                    {"compare_length", new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.compare_length")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.length_mode"))},
                    {"compare_type"  , new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.compare_type")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.type_mode"))},
                    {"compare_info"  , new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.compare_info")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode1.link_mode.info_mode"))}
                });
            propertyParameters.Add("refcode2", new Dictionary<string, CompareCriterion>
                {
                    {"compare_length", new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.compare_length")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.length_mode"))},
                    {"compare_type"  , new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.compare_type")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.type_mode"))},
                    {"compare_info"  , new CompareCriterion((BitParameter)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.compare_info")
                                                           ,(ByteSelection)dataService.GetParameterById("reference_code.properties.refcode2.link_mode.info_mode"))}
                });

            // These three parameters feed UpdatePropertyStatus; logicModeParameter also drives the
            // canvas wiring and the logic block.
            logicModeParameter = (ByteSelection)dataService.GetParameterById("reference_code.properties.output_mode.switches");
            dontCareCharacterParameter = (CharacterParameter)dataService.GetParameterById("reference_code.properties.dont_care_character");
            teachInSaveModeParameter = (ByteSelection)dataService.GetParameterById("reference_code.properties.teach_in.save_mode");
        }

        /// <summary>
        /// Pairs a criterion's enable bit with its equal or not-equal selection, and maps that pair
        /// to and from a single CompareModeValues.
        /// </summary>
        private class CompareCriterion
        {
            public CompareCriterion(BitParameter enabled, ByteSelection mode)
            {
                EnabledParameter = enabled;
                ModeParameter = mode;
            }

            public BitParameter EnabledParameter { get; set; }

            public ByteSelection ModeParameter { get; set; }

            public bool Enabled
            {
                get { return EnabledParameter.TempValue; }
                // Disabling also puts the mode back to its default, so a disabled criterion leaves
                // no non-default mode behind.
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
            /// A criterion counts as default only when both of its parameters are, and as modified
            /// when either one is.
            /// </summary>
            public bool IsDefault
            {
                get { return EnabledParameter.IsDefault && ModeParameter.IsDefault; }
            }

            public bool IsModified
            {
                get { return EnabledParameter.IsModified || ModeParameter.IsModified; }
            }

            public CompareModeValues Mode
            {
                // A disabled criterion reads as None whatever its selection. An enabled one maps
                // the item name "not_equal" to NotEqual and "equal" to Equal, and any other name
                // to UserDefined.
                get
                {
                    string mode = ModeParameter.TempValueItem().Name;

                    if (!EnabledParameter.TempValue)
                    {
                        return CompareModeValues.None;
                    }
                    else if (mode == "not_equal")
                    {
                        return CompareModeValues.NotEqual;
                    }
                    else if (mode == "equal")
                    {
                        return CompareModeValues.Equal;
                    }

                    return CompareModeValues.UserDefined;
                }
                set
                {
                    // UserDefined matches no case and leaves the criterion unchanged; Equal and
                    // NotEqual enable it and store the value of the selection item with the
                    // matching name.
                    switch (value)
                    {
                        case CompareModeValues.None:
                            Enabled = false;
                            break;
                        case CompareModeValues.Equal:
                            Enabled = true;
                            ModeParameter.TempValue = (byte)ModeParameter.SelectionItems.FirstOrDefault(item => item.Name == "equal").Value;
                            break;
                        case CompareModeValues.NotEqual:
                            Enabled = true;
                            ModeParameter.TempValue = (byte)ModeParameter.SelectionItems.FirstOrDefault(item => item.Name == "not_equal").Value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Example: picking NotEqual for "refcode1" enables all three refcode1 criteria with
        /// not_equal, then UpdateCompareLink reads them back as NotEqual. UserDefined changes no
        /// criterion and instead selects the properties node in the navigation tree.
        /// </summary>
        private void SetCompareProperties(string id, CompareModeValues value)
        {
            if (value == CompareModeValues.UserDefined)
            {
                OnPropertiesButtonClick(null, null);
                return;
            }

            foreach (var criterion in propertyParameters[id].Values)
            {
                criterion.Mode = value;
            }

            UpdateCompareLink(id);
            UpdatePropertyStatus();
        }

        /// <summary>
        /// Takes the criteria set from the combo box Tag and the chosen mode from SelectedValue,
        /// which is the dictionary key because ValueMember is "Key".
        /// </summary>
        private void OnCompareModeChanged(object sender, EventArgs e)
        {
            var id = string.Empty;
            var comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                id = (string)comboBox.Tag;
                if (id != string.Empty)
                {
                    SetCompareProperties(id, (CompareModeValues)comboBox.SelectedValue);
                }
            }
        }

        /// <summary>
        /// Searches the whole tree, child nodes included, for the key "Config-Switch"; if no node
        /// has that key, nothing happens.
        /// </summary>
        private void OnSwitchGroupBoxClick(object sender, EventArgs e)
        {
            var node = treeView.Nodes.Find("Config-Switch", true).FirstOrDefault();
            if (node != null)
            {
                treeView.SelectedNode = node;
            }
        }

        /// <summary>
        /// Draws connector lines from the current bounds of the group boxes and panels, so moving
        /// one of them moves its lines. At the designer's 96 DPI layout, the reference code 1 line
        /// runs from x 314, the group's right edge, to x 354 at y = 10 + 106/4 = 36, where integer
        /// division gives 26.
        /// </summary>
        private void StaticCanvas_Paint(object sender, PaintEventArgs e)
        {
            var mySolidBrush = new SolidBrush(Color.FromArgb(255, 51, 51, 51));
            var myPen = new Pen(mySolidBrush, 1);

            // Clears with the control's BackColor before drawing.
            e.Graphics.Clear(BackColor);

            // Same index that UpdateParameterControls uses; it picks which compare group is routed
            // to the switch.
            var value = logicModeParameter.TempValueItemIndex();

            // reference_code_1 to compare_group_1
            e.Graphics.DrawLine(myPen
                               , referenceCode1GroupBox.Right
                               , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 4
                               , compareMode1GroupBox.Left
                               , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 4);

            // decode result to compare_group_1 - horezontal line
            e.Graphics.DrawLine(myPen
                               , decodeResultLabel.Right
                               , decodeResultLabel.Top + decodeResultLabel.Height / 2
                               , compareMode1GroupBox.Left - 20
                               , decodeResultLabel.Top + decodeResultLabel.Height / 2);

            // decode result to compare_group_1 - vertical line - right
            e.Graphics.DrawLine(myPen
                               , compareMode1GroupBox.Left - 20
                               , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4
                               , compareMode1GroupBox.Left - 20
                               , compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4);

            // decode result to compare_group_1 - horezontal line - up
            e.Graphics.DrawLine(myPen
                               , compareMode1GroupBox.Left - 20
                               , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4
                               , compareMode1GroupBox.Left
                               , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 4);

            // decode result to compare_group_1 - horezontal line - down
            e.Graphics.DrawLine(myPen
                               , compareMode1GroupBox.Left - 20
                               , compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4
                               , compareMode1GroupBox.Left
                               , compareMode1GroupBox.Bottom - compareMode1GroupBox.Height / 4);

            // reference_code_2 to compare_group_2
            e.Graphics.DrawLine(myPen
                               , referenceCode2GroupBox.Right
                               , compareMode2GroupBox.Bottom - compareMode2GroupBox.Height / 4
                               , compareMode2GroupBox.Left
                               , compareMode2GroupBox.Bottom - compareMode2GroupBox.Height / 4);

            // compare group to switch
            switch (value)
            {
                // Index 1 routes only compare group 1 to the switch: right from its middle (505,
                // 63) to x 545, down to the switch's middle at y 164, then right to the switch's
                // left edge at 628.
                case 1:
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2
                                       , compareMode1GroupBox.Right + 40
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right + 40
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2
                                       , compareMode1GroupBox.Right + 40
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right + 40
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2
                                       , switchPanelGroupBox.Left
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
                    break;

                // Index 2 draws the same route from compare group 2, starting at (505, 269).
                case 2:
                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2
                                       , compareMode2GroupBox.Right + 40
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right + 40
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2
                                       , compareMode2GroupBox.Right + 40
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right + 40
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2
                                       , switchPanelGroupBox.Left
                                       , switchPanelGroupBox.Top + switchPanelGroupBox.Height / 2);
                    break;

                // Indexes 3 and 4 feed both groups into the logic block at one third and two
                // thirds of its height, y 150 and 178, then draw a line at y 164 from the block's
                // right edge at 599 to the switch. Any other index draws no route to the switch.
                case 3:
                case 4:
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2
                                       , compareMode1GroupBox.Right + 10
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right + 10
                                       , compareMode1GroupBox.Top + compareMode1GroupBox.Height / 2
                                       , compareMode1GroupBox.Right + 10
                                       , outputLogicModule.Top + outputLogicModule.Height / 3);
                    e.Graphics.DrawLine(myPen
                                       , compareMode1GroupBox.Right + 10
                                       , outputLogicModule.Top + outputLogicModule.Height / 3
                                       , outputLogicModule.Left
                                       , outputLogicModule.Top + outputLogicModule.Height / 3);

                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2
                                       , compareMode2GroupBox.Right + 10
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2);
                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right + 10
                                       , compareMode2GroupBox.Top + compareMode2GroupBox.Height / 2
                                       , compareMode2GroupBox.Right + 10
                                       , outputLogicModule.Bottom - outputLogicModule.Height / 3);
                    e.Graphics.DrawLine(myPen
                                       , compareMode2GroupBox.Right + 10
                                       , outputLogicModule.Bottom - outputLogicModule.Height / 3
                                       , outputLogicModule.Left
                                       , outputLogicModule.Bottom - outputLogicModule.Height / 3);

                    // logic module to switch
                    e.Graphics.DrawLine(myPen
                                       , outputLogicModule.Right
                                       , outputLogicModule.Top + outputLogicModule.Height / 2
                                       , switchPanelGroupBox.Left
                                       , outputLogicModule.Top + outputLogicModule.Height / 2);
                    break;
            }

            // The pen and brush are created on every paint and released here.
            myPen.Dispose();
            mySolidBrush.Dispose();
        }

        /// <summary>
        /// Also called from SetCompareProperties with null arguments, which this method does not
        /// use.
        /// </summary>
        private void OnPropertiesButtonClick(object sender, EventArgs e)
        {
            var node = treeView.Nodes.Find("Config-ReferenceCode-Properties", true).FirstOrDefault();
            if (node != null)
            {
                treeView.SelectedNode = node;
            }
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // UpdateParameterControls does not invalidate the canvas, so hiding and showing it
            // around the refresh makes the lines redraw for the logic mode left by the reset.
            dataService.ResetToFactoryDefault();

            // force repaint of the static parts of this control
            staticCanvas.Hide();
            UpdateParameterControls();
            staticCanvas.Show();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the paint handler reads these bounds. staticCanvas is added last, which
        /// places it at the back of the z-order, so the group boxes and labels sit on top of the
        /// lines it paints.
        /// </summary>
        private void InitializeComponent()
        {
            referenceCode1GroupBox = new LeGroupBox();
            referenceCode1LengthCtrl = new NumericParamCtrl();
            referenceCode1InfoCtrl = new TextParamCtrl();
            referenceCode1TypeCtrl = new SelectParamCtrl();
            referenceCode2GroupBox = new LeGroupBox();
            referenceCode2LengthCtrl = new NumericParamCtrl();
            referenceCode2InfoCtrl = new TextParamCtrl();
            referenceCode2TypeCtrl = new SelectParamCtrl();
            compareMode2GroupBox = new LeGroupBox();
            compareMode2Ctrl = new SelectParamCtrl();
            compareMode1GroupBox = new LeGroupBox();
            compareMode1Ctrl = new SelectParamCtrl();
            decodeResultLabel = new Label();
            switchPanelGroupBox = new Panel();
            switchLabel = new Label();
            decodePanelGroupBoxHeader = new Panel();
            staticCanvas = new Panel();
            propertyStatusPicture = new ParamStatusPicture();
            propertiesButton = new Button();
            outputLogicModule = new Panel();
            outputLogicQ = new Label();
            outputLogicLabel = new Label();
            referenceCode1GroupBox.SuspendLayout();
            ((ISupportInitialize)referenceCode1LengthCtrl.EditCtrl).BeginInit();
            referenceCode2GroupBox.SuspendLayout();
            ((ISupportInitialize)referenceCode2LengthCtrl.EditCtrl).BeginInit();
            compareMode2GroupBox.SuspendLayout();
            compareMode1GroupBox.SuspendLayout();
            switchPanelGroupBox.SuspendLayout();
            staticCanvas.SuspendLayout();
            ((ISupportInitialize)propertyStatusPicture).BeginInit();
            outputLogicModule.SuspendLayout();
            SuspendLayout();
            //
            // referenceCode1GroupBox
            //
            referenceCode1GroupBox.Controls.Add(referenceCode1LengthCtrl);
            referenceCode1GroupBox.Controls.Add(referenceCode1InfoCtrl);
            referenceCode1GroupBox.Controls.Add(referenceCode1TypeCtrl);
            referenceCode1GroupBox.Location = new Point(10, 10);
            referenceCode1GroupBox.Name = "referenceCode1GroupBox";
            referenceCode1GroupBox.Padding = new Padding(2);
            referenceCode1GroupBox.Size = new Size(304, 106);
            referenceCode1GroupBox.TabIndex = 0;
            referenceCode1GroupBox.Text = "referenceCode1GroupBox";
            //
            // referenceCode1LengthCtrl
            //
            referenceCode1LengthCtrl.AutoSize = true;
            referenceCode1LengthCtrl.BackColor = Color.Transparent;
            referenceCode1LengthCtrl.BindHelpToControl = true;
            referenceCode1LengthCtrl.EditCtrl.AutoSelect = true;
            referenceCode1LengthCtrl.EditCtrl.AutoSize = true;
            referenceCode1LengthCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode1LengthCtrl.EditCtrl.Margin = new Padding(0);
            referenceCode1LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            referenceCode1LengthCtrl.EditCtrl.Size = new Size(50, 20);
            referenceCode1LengthCtrl.EditCtrl.TabIndex = 4;
            referenceCode1LengthCtrl.Location = new Point(10, 77);
            referenceCode1LengthCtrl.Margin = new Padding(0);
            referenceCode1LengthCtrl.MinimumSize = new Size(0, 24);
            referenceCode1LengthCtrl.Name = "referenceCode1LengthCtrl";
            referenceCode1LengthCtrl.ParamCtrlEnabled = true;
            referenceCode1LengthCtrl.ParamStatusLeft = 54;
            referenceCode1LengthCtrl.Size = new Size(284, 24);
            referenceCode1LengthCtrl.TabIndex = 3;
            //
            // referenceCode1InfoCtrl
            //
            referenceCode1InfoCtrl.AutoSize = true;
            referenceCode1InfoCtrl.BackColor = Color.Transparent;
            referenceCode1InfoCtrl.BindHelpToControl = true;
            referenceCode1InfoCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode1InfoCtrl.EditCtrl.Name = "m_txtEditCtrl";
            referenceCode1InfoCtrl.EditCtrl.Size = new Size(200, 20);
            referenceCode1InfoCtrl.EditCtrl.TabIndex = 4;
            referenceCode1InfoCtrl.Location = new Point(10, 50);
            referenceCode1InfoCtrl.Margin = new Padding(0);
            referenceCode1InfoCtrl.MaxByteCnt = 2147483647L;
            referenceCode1InfoCtrl.MinimumSize = new Size(0, 24);
            referenceCode1InfoCtrl.Name = "referenceCode1InfoCtrl";
            referenceCode1InfoCtrl.ParamCtrlEnabled = true;
            referenceCode1InfoCtrl.ParamStatusLeft = 54;
            referenceCode1InfoCtrl.Size = new Size(293, 25);
            referenceCode1InfoCtrl.TabIndex = 2;
            //
            // referenceCode1TypeCtrl
            //
            referenceCode1TypeCtrl.AutoSize = true;
            referenceCode1TypeCtrl.BackColor = Color.Transparent;
            referenceCode1TypeCtrl.BindHelpToControl = true;
            referenceCode1TypeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            referenceCode1TypeCtrl.EditCtrl.FormattingEnabled = true;
            referenceCode1TypeCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode1TypeCtrl.EditCtrl.Margin = new Padding(0);
            referenceCode1TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            referenceCode1TypeCtrl.EditCtrl.Size = new Size(200, 21);
            referenceCode1TypeCtrl.EditCtrl.TabIndex = 4;
            referenceCode1TypeCtrl.Location = new Point(10, 23);
            referenceCode1TypeCtrl.Margin = new Padding(0);
            referenceCode1TypeCtrl.MinimumSize = new Size(0, 24);
            referenceCode1TypeCtrl.Name = "referenceCode1TypeCtrl";
            referenceCode1TypeCtrl.ParamCtrlEnabled = true;
            referenceCode1TypeCtrl.ParamStatusLeft = 54;
            referenceCode1TypeCtrl.Size = new Size(293, 24);
            referenceCode1TypeCtrl.TabIndex = 1;
            //
            // referenceCode2GroupBox
            //
            referenceCode2GroupBox.Controls.Add(referenceCode2LengthCtrl);
            referenceCode2GroupBox.Controls.Add(referenceCode2InfoCtrl);
            referenceCode2GroupBox.Controls.Add(referenceCode2TypeCtrl);
            referenceCode2GroupBox.Location = new Point(10, 215);
            referenceCode2GroupBox.Name = "referenceCode2GroupBox";
            referenceCode2GroupBox.Padding = new Padding(2);
            referenceCode2GroupBox.Size = new Size(304, 106);
            referenceCode2GroupBox.TabIndex = 0;
            referenceCode2GroupBox.Text = "referenceCode1GroupBox";
            //
            // referenceCode2LengthCtrl
            //
            referenceCode2LengthCtrl.AutoSize = true;
            referenceCode2LengthCtrl.BackColor = Color.Transparent;
            referenceCode2LengthCtrl.BindHelpToControl = true;
            referenceCode2LengthCtrl.EditCtrl.AutoSelect = true;
            referenceCode2LengthCtrl.EditCtrl.AutoSize = true;
            referenceCode2LengthCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode2LengthCtrl.EditCtrl.Margin = new Padding(0);
            referenceCode2LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            referenceCode2LengthCtrl.EditCtrl.Size = new Size(50, 20);
            referenceCode2LengthCtrl.EditCtrl.TabIndex = 4;
            referenceCode2LengthCtrl.Location = new Point(10, 77);
            referenceCode2LengthCtrl.Margin = new Padding(0);
            referenceCode2LengthCtrl.MinimumSize = new Size(0, 24);
            referenceCode2LengthCtrl.Name = "referenceCode2LengthCtrl";
            referenceCode2LengthCtrl.ParamCtrlEnabled = true;
            referenceCode2LengthCtrl.ParamStatusLeft = 54;
            referenceCode2LengthCtrl.Size = new Size(284, 24);
            referenceCode2LengthCtrl.TabIndex = 3;
            //
            // referenceCode2InfoCtrl
            //
            referenceCode2InfoCtrl.AutoSize = true;
            referenceCode2InfoCtrl.BackColor = Color.Transparent;
            referenceCode2InfoCtrl.BindHelpToControl = true;
            referenceCode2InfoCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode2InfoCtrl.EditCtrl.Name = "m_txtEditCtrl";
            referenceCode2InfoCtrl.EditCtrl.Size = new Size(200, 20);
            referenceCode2InfoCtrl.EditCtrl.TabIndex = 4;
            referenceCode2InfoCtrl.Location = new Point(10, 50);
            referenceCode2InfoCtrl.Margin = new Padding(0);
            referenceCode2InfoCtrl.MaxByteCnt = 2147483647L;
            referenceCode2InfoCtrl.MinimumSize = new Size(0, 24);
            referenceCode2InfoCtrl.Name = "referenceCode2InfoCtrl";
            referenceCode2InfoCtrl.ParamCtrlEnabled = true;
            referenceCode2InfoCtrl.ParamStatusLeft = 54;
            referenceCode2InfoCtrl.Size = new Size(293, 25);
            referenceCode2InfoCtrl.TabIndex = 2;
            //
            // referenceCode2TypeCtrl
            //
            referenceCode2TypeCtrl.AutoSize = true;
            referenceCode2TypeCtrl.BackColor = Color.Transparent;
            referenceCode2TypeCtrl.BindHelpToControl = true;
            referenceCode2TypeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            referenceCode2TypeCtrl.EditCtrl.FormattingEnabled = true;
            referenceCode2TypeCtrl.EditCtrl.Location = new Point(85, 2);
            referenceCode2TypeCtrl.EditCtrl.Margin = new Padding(0);
            referenceCode2TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            referenceCode2TypeCtrl.EditCtrl.Size = new Size(200, 21);
            referenceCode2TypeCtrl.EditCtrl.TabIndex = 4;
            referenceCode2TypeCtrl.Location = new Point(10, 23);
            referenceCode2TypeCtrl.Margin = new Padding(0);
            referenceCode2TypeCtrl.MinimumSize = new Size(0, 24);
            referenceCode2TypeCtrl.Name = "referenceCode2TypeCtrl";
            referenceCode2TypeCtrl.ParamCtrlEnabled = true;
            referenceCode2TypeCtrl.ParamStatusLeft = 54;
            referenceCode2TypeCtrl.Size = new Size(293, 24);
            referenceCode2TypeCtrl.TabIndex = 1;
            //
            // compareMode2GroupBox
            //
            compareMode2GroupBox.Controls.Add(compareMode2Ctrl);
            compareMode2GroupBox.Location = new Point(354, 216);
            compareMode2GroupBox.Name = "compareMode2GroupBox";
            compareMode2GroupBox.Padding = new Padding(2);
            compareMode2GroupBox.Size = new Size(151, 106);
            compareMode2GroupBox.TabIndex = 0;
            compareMode2GroupBox.Text = "compareMode2GroupBox";
            //
            // compareMode2Ctrl
            //
            compareMode2Ctrl.AutoSize = true;
            compareMode2Ctrl.BackColor = Color.Transparent;
            compareMode2Ctrl.BindHelpToControl = true;
            compareMode2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            compareMode2Ctrl.EditCtrl.FormattingEnabled = true;
            compareMode2Ctrl.EditCtrl.Location = new Point(31, 2);
            compareMode2Ctrl.EditCtrl.Margin = new Padding(0);
            compareMode2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            compareMode2Ctrl.EditCtrl.Size = new Size(100, 21);
            compareMode2Ctrl.EditCtrl.TabIndex = 4;
            compareMode2Ctrl.Location = new Point(7, 48);
            compareMode2Ctrl.Margin = new Padding(0);
            compareMode2Ctrl.MinimumSize = new Size(0, 24);
            compareMode2Ctrl.Name = "compareMode2Ctrl";
            compareMode2Ctrl.ParamCtrlEnabled = true;
            compareMode2Ctrl.ParamStatusLeft = 0;
            compareMode2Ctrl.Size = new Size(139, 24);
            compareMode2Ctrl.TabIndex = 1;
            //
            // compareMode1GroupBox
            //
            compareMode1GroupBox.Controls.Add(compareMode1Ctrl);
            compareMode1GroupBox.Location = new Point(354, 10);
            compareMode1GroupBox.Name = "compareMode1GroupBox";
            compareMode1GroupBox.Padding = new Padding(2);
            compareMode1GroupBox.Size = new Size(151, 106);
            compareMode1GroupBox.TabIndex = 0;
            compareMode1GroupBox.Text = "compareMode1GroupBox";
            //
            // compareMode1Ctrl
            //
            compareMode1Ctrl.AutoSize = true;
            compareMode1Ctrl.BackColor = Color.Transparent;
            compareMode1Ctrl.BindHelpToControl = true;
            compareMode1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            compareMode1Ctrl.EditCtrl.FormattingEnabled = true;
            compareMode1Ctrl.EditCtrl.Location = new Point(31, 2);
            compareMode1Ctrl.EditCtrl.Margin = new Padding(0);
            compareMode1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            compareMode1Ctrl.EditCtrl.Size = new Size(100, 21);
            compareMode1Ctrl.EditCtrl.TabIndex = 4;
            compareMode1Ctrl.Location = new Point(10, 48);
            compareMode1Ctrl.Margin = new Padding(0);
            compareMode1Ctrl.MinimumSize = new Size(0, 24);
            compareMode1Ctrl.Name = "compareMode1Ctrl";
            compareMode1Ctrl.ParamCtrlEnabled = true;
            compareMode1Ctrl.ParamStatusLeft = 0;
            compareMode1Ctrl.Size = new Size(139, 24);
            compareMode1Ctrl.TabIndex = 1;
            //
            // decodeResultLabel
            //
            decodeResultLabel.BackColor = Color.FromArgb(202, 205, 208);
            decodeResultLabel.BorderStyle = BorderStyle.FixedSingle;
            decodeResultLabel.Location = new Point(10, 144);
            decodeResultLabel.Name = "decodeResultLabel";
            decodeResultLabel.Padding = new Padding(10, 0, 0, 0);
            decodeResultLabel.Size = new Size(200, 40);
            decodeResultLabel.TabIndex = 1;
            decodeResultLabel.Text = "Decode result";
            decodeResultLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // switchPanelGroupBox
            //
            switchPanelGroupBox.BackColor = Color.FromArgb(202, 205, 208);
            switchPanelGroupBox.BorderStyle = BorderStyle.FixedSingle;
            switchPanelGroupBox.Controls.Add(switchLabel);
            switchPanelGroupBox.Controls.Add(decodePanelGroupBoxHeader);
            switchPanelGroupBox.Cursor = Cursors.Hand;
            switchPanelGroupBox.Location = new Point(628, 144);
            switchPanelGroupBox.Name = "switchPanelGroupBox";
            switchPanelGroupBox.Size = new Size(60, 40);
            switchPanelGroupBox.TabIndex = 2;
            switchPanelGroupBox.Click += OnSwitchGroupBoxClick;
            //
            // switchLabel
            //
            switchLabel.AutoSize = true;
            switchLabel.Location = new Point(8, 15);
            switchLabel.Name = "switchLabel";
            switchLabel.Size = new Size(39, 13);
            switchLabel.TabIndex = 1;
            switchLabel.Text = "Switch";
            switchLabel.Click += OnSwitchGroupBoxClick;
            //
            // decodePanelGroupBoxHeader
            //
            decodePanelGroupBoxHeader.BackColor = Color.FromArgb(229, 230, 232);
            decodePanelGroupBoxHeader.Location = new Point(0, 0);
            decodePanelGroupBoxHeader.Name = "decodePanelGroupBoxHeader";
            decodePanelGroupBoxHeader.Size = new Size(58, 10);
            decodePanelGroupBoxHeader.TabIndex = 0;
            decodePanelGroupBoxHeader.Click += OnSwitchGroupBoxClick;
            //
            // staticCanvas
            //
            staticCanvas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            staticCanvas.BackColor = Color.Transparent;
            staticCanvas.Controls.Add(propertyStatusPicture);
            staticCanvas.Controls.Add(propertiesButton);
            staticCanvas.Controls.Add(outputLogicModule);
            staticCanvas.Location = new Point(0, 0);
            staticCanvas.Name = "staticCanvas";
            staticCanvas.Size = new Size(700, 330);
            staticCanvas.TabIndex = 3;
            staticCanvas.Paint += StaticCanvas_Paint;
            //
            // propertyStatusPicture
            //
            propertyStatusPicture.BackColor = Color.Transparent;
            propertyStatusPicture.DifferntFromDefault = false;
            propertyStatusPicture.DynamicValue = false;
            propertyStatusPicture.Image = null;
            propertyStatusPicture.InsecureValue = false;
            propertyStatusPicture.InvalidModified = false;
            propertyStatusPicture.Location = new Point(569, 295);
            propertyStatusPicture.Modified = false;
            propertyStatusPicture.Name = "propertyStatusPicture";
            propertyStatusPicture.Size = new Size(24, 24);
            propertyStatusPicture.State = default(eParamState);
            propertyStatusPicture.TabIndex = 3;
            propertyStatusPicture.TabStop = false;
            propertyStatusPicture.Unconfirmed = false;
            //
            // propertiesButton
            //
            propertiesButton.Location = new Point(599, 296);
            propertiesButton.Name = "propertiesButton";
            propertiesButton.Size = new Size(88, 23);
            propertiesButton.TabIndex = 2;
            propertiesButton.Text = "Properties ...";
            propertiesButton.UseVisualStyleBackColor = true;
            propertiesButton.Click += OnPropertiesButtonClick;
            //
            // outputLogicModule
            //
            outputLogicModule.BackColor = Color.FromArgb(239, 239, 239);
            outputLogicModule.BorderStyle = BorderStyle.FixedSingle;
            outputLogicModule.Controls.Add(outputLogicQ);
            outputLogicModule.Controls.Add(outputLogicLabel);
            outputLogicModule.Location = new Point(539, 124);
            outputLogicModule.Name = "outputLogicModule";
            outputLogicModule.Size = new Size(60, 80);
            outputLogicModule.TabIndex = 1;
            //
            // outputLogicQ
            //
            outputLogicQ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            outputLogicQ.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            outputLogicQ.Location = new Point(30, 30);
            outputLogicQ.Margin = new Padding(0);
            outputLogicQ.Name = "outputLogicQ";
            outputLogicQ.Size = new Size(30, 20);
            outputLogicQ.TabIndex = 0;
            outputLogicQ.Text = "Q";
            outputLogicQ.TextAlign = ContentAlignment.MiddleRight;
            //
            // outputLogicLabel
            //
            outputLogicLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            outputLogicLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            outputLogicLabel.Location = new Point(0, 0);
            outputLogicLabel.Margin = new Padding(0);
            outputLogicLabel.Name = "outputLogicLabel";
            outputLogicLabel.Size = new Size(60, 30);
            outputLogicLabel.TabIndex = 0;
            outputLogicLabel.Text = "&&";
            outputLogicLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // ReferenceCodeCtrl
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoScrollMinSize = new Size(700, 330);
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(compareMode1GroupBox);
            Controls.Add(switchPanelGroupBox);
            Controls.Add(decodeResultLabel);
            Controls.Add(referenceCode2GroupBox);
            Controls.Add(compareMode2GroupBox);
            Controls.Add(referenceCode1GroupBox);
            Controls.Add(staticCanvas);
            Name = "ReferenceCodeCtrl";
            Size = new Size(700, 330);
            referenceCode1GroupBox.ResumeLayout(false);
            referenceCode1GroupBox.PerformLayout();
            ((ISupportInitialize)referenceCode1LengthCtrl.EditCtrl).EndInit();
            referenceCode2GroupBox.ResumeLayout(false);
            referenceCode2GroupBox.PerformLayout();
            ((ISupportInitialize)referenceCode2LengthCtrl.EditCtrl).EndInit();
            compareMode2GroupBox.ResumeLayout(false);
            compareMode2GroupBox.PerformLayout();
            compareMode1GroupBox.ResumeLayout(false);
            compareMode1GroupBox.PerformLayout();
            switchPanelGroupBox.ResumeLayout(false);
            switchPanelGroupBox.PerformLayout();
            staticCanvas.ResumeLayout(false);
            ((ISupportInitialize)propertyStatusPicture).EndInit();
            outputLogicModule.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
