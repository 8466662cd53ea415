/*
 * Builds a settings page that edits the decode activation and deactivation parameters through
 * bound controls and mirrors them in a logic diagram made of numbered link panels. The constructor
 * resolves services from the lookup, creates the layout, binds seven parameter controls to their
 * Ids and registers them in parameterControls, but it loads no values. Values are loaded each time
 * the page gets a parent, after a save, after a parameter value change reported by the event
 * client while the page is parented, and after a factory reset. Each load goes through
 * UpdateParameterControls, which reloads the controls, derives the enable checkboxes and edge
 * images from them, and ends in UpdateFunctionLinks. Three numeric settings store 0 for off and
 * are kept in step with their checkboxes by paired handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using System.Drawing;
using Telnelin.Services;
using Telnelin.Common.Data;
using BelmeVio.Parameter;
using Telnelin.UIControlLibrary;
using BelmeVio.Parameter.DataModel;
using Telnelin.I18N;
using Telnelin.LogService;
using log4net;

namespace BelmeVioUI.Configuration
{
    /// <summary>
    /// Configuration page for the decode start and stop conditions. The right side is a diagram:
    /// numbered links feed an OR block for activation and another for deactivation, and those drive
    /// the S and R inputs of a flip-flop whose output leads to the decode box.
    /// </summary>
    public class DecodeControlCtrl : DtmAppContent
    {
        #region members

        private Lookup lookup;
        private LeToolStrip toolStripService;
        /// <summary>
        /// Holds the reset-to-factory button built in InitializeToolBar; OnParentChanged adds these
        /// items to the shared tool strip.
        /// </summary>
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Navigation tree from the DTM area; the edge pictures and the decode box select nodes in
        /// it by key.
        /// </summary>
        private LeTreeView treeView;
        /// <summary>
        /// Source of localized strings, parameter objects, control binding, reloading and factory
        /// reset; InitializeToolBar and InitializeContent both call it, so it is read right after
        /// the lookup results are assigned.
        /// </summary>
        private IParameterDataService dataService;
        /// <summary>
        /// Registry of the seven bound parameter controls, keyed by parameter Id. The enable
        /// checkboxes are not in it, so the reload and reset loops never touch them directly.
        /// </summary>
        private Dictionary<string, Control> parameterControls;

        /// <summary>
        /// These stay null when the sensor parameters cannot be resolved in InitializeContent.
        /// </summary>
        private ByteSelection sensorFunctionParameter;
        /// <summary>
        /// Only its TempValueItem().Name is read, and only by comparing it with "output_is_input".
        /// </summary>
        private ByteSelection sensorModeParameter;
        /// <summary>
        /// Its TempValue chooses which edge image goes to activation and which to deactivation.
        /// </summary>
        private BitParameter sensorInvertedParameter;

        #endregion

        #region requires & helper methods

        public DecodeControlCtrl(Lookup lookup)
        {
            this.lookup = lookup;

            // Created before InitializeContent runs, because the group box initializers add every
            // bound control to it.
            this.parameterControls = new Dictionary<string, Control>();

            // Designer fields must exist before the lookup results are used by InitializeToolBar
            // and InitializeContent, which both read dataService.
            InitializeComponent();

            if (this.lookup != null)
            {
                this.toolStripService = this.lookup.LookFor<LeToolStrip>();
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                // The tree is reached through the DTM area's client area rather than looked up by
                // itself.
                this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // The toolbar is built before the content, but neither step loads parameter values;
            // the first load happens in OnParentChanged when the page is shown.
            InitializeToolBar();
            InitializeContent();
        }

        /// <summary>
        /// Event handlers are attached only while the page has a parent and detached on removal, so
        /// a page that is not shown is not refreshed by save or value-change events. On every
        /// attach, the modified markers are cleared and the values are reloaded.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    // The toolbar buttons are added to the shared tool strip each time the page is
                    // parented.
                    this.toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                // Both handlers run UpdateParameterControls, so while attached, a save or a value
                // change elsewhere reloads this page.
                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParameterValueChanged;

                // Clearing the markers before the reload means a freshly shown page starts with no
                // control flagged as modified.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeToolBar()
        {
            this.toolStripItems = new ToolStripItemList(10);
            LeToolStripButton resetToFactoryButton = new LeToolStripButton();
            // The tooltip is a localized string looked up by key; the button has an image and no
            // text.
            resetToFactoryButton.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            resetToFactoryButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            resetToFactoryButton.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);
            this.toolStripItems.Add(resetToFactoryButton);
        }

        private void OnResetToFactoryDefaultButtonClick(Object sender, EventArgs e)
        {
            // The controls do not follow the reset by themselves, so they are reloaded afterwards
            // to show the restored defaults.
            this.dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        private void InitializeContent()
        {
            try
            {
                // Sensor 0's function, mode and inversion are read here so the edge images and
                // link 1 can follow the sensor setup. The casts throw if a parameter has another
                // type.
                this.sensorFunctionParameter = (ByteSelection)this.dataService.GetParameterById("io_sensor.sensor0.function");
                this.sensorModeParameter = (ByteSelection)this.dataService.GetParameterById("io_sensor.sensor0.mode");
                this.sensorInvertedParameter = (BitParameter)this.dataService.GetParameterById("io_sensor.sensor0.inversion");
            }
            catch
            {
                // If any lookup or cast throws, the fields assigned before the failing statement
                // keep their values and the rest stay null; hiding both pictures keeps an edge
                // image that cannot be derived off the page.
                this.activationSensorFunctionPictureBox.Visible = false;
                this.deactivationSensorFunctionPictureBox.Visible = false;
            }

            // Both pictures get the same localized tooltip naming the switching input they stand
            // for.
            var sensorFunctionIO0Value = this.dataService.GetString("io_sensor.switching_input");
            this.toolTip.SetToolTip(this.activationSensorFunctionPictureBox, sensorFunctionIO0Value);
            this.toolTip.SetToolTip(this.deactivationSensorFunctionPictureBox, this.dataService.GetString("io_sensor.switching_input"));

            // The localized text is reused as the tooltip of the box, its header and its label,
            // which are the three click targets that open the decode node.
            this.decodeLabel.Text = this.dataService.GetString("decode");
            this.toolTip.SetToolTip(this.decodePanelGroupBox, this.decodeLabel.Text);
            this.toolTip.SetToolTip(this.decodePanelGroupBoxHeader, this.decodeLabel.Text);
            this.toolTip.SetToolTip(this.decodeLabel, this.decodeLabel.Text);

            // The activation box is set up before the deactivation box, so parameterControls is
            // filled in that order and the reload loops visit the controls in that order.
            InitializeActivationGroupBox();
            InitializeDeactivationGroupBox();

            this.activationORLabel.Text = this.dataService.GetString("logical_or");
            this.deactivationORLabel.Text = this.dataService.GetString("logical_or");
        }

        private void InitializeActivationGroupBox()
        {
            this.activationGroupBox.Text = this.dataService.GetString("control.activation");
            this.sensorActivationFunctionLabel.Text = this.dataService.GetString("control.activation.sensor_function");

            // Each bound control follows the same steps: set its Id, take the label text from the
            // localized string with that same Id, bind it, then register it under the Id.
            this.autostartAfterDecodeCtrl.Id = "control.activation.autostart_after_decode";
            this.autostartAfterDecodeLabel.Text = this.dataService.GetString(this.autostartAfterDecodeCtrl.Id);
            this.dataService.BindParamCtrl(this.autostartAfterDecodeCtrl);
            // parameterControls is keyed by parameter Id, so each Id may be registered only once.
            // Dictionary.Add throws on a duplicate.
            this.parameterControls.Add(this.autostartAfterDecodeCtrl.Id, this.autostartAfterDecodeCtrl);
            // Only link 2 depends on this checkbox, so a state change refreshes only the links.
            this.autostartAfterDecodeCtrl.CheckBox.CheckStateChanged += new EventHandler(OnControlValueChanged);

            // The activation character has no change handler because no diagram link depends on
            // it.
            this.activationCharacterCtrl.Id = "control.activation.sensor0_char_on";
            this.activationCharacterCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.activationCharacterCtrl.Id);
            this.dataService.BindParamCtrl(this.activationCharacterCtrl);
            this.parameterControls.Add(this.activationCharacterCtrl.Id, this.activationCharacterCtrl);

            this.decodeDelayTimeCtrl.Id = "control.activation.decode_delay_time";
            this.decodeDelayTimeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.decodeDelayTimeCtrl.Id);
            // The unit text is a fixed literal and is not localized.
            this.decodeDelayTimeCtrl.Unit.Text = "ms";
            this.dataService.BindParamCtrl(this.decodeDelayTimeCtrl);
            this.parameterControls.Add(this.decodeDelayTimeCtrl.Id, this.decodeDelayTimeCtrl);
            // The number box and its checkbox are kept in step through these two handlers; see
            // OnDelayTimeValueChanged.
            this.decodeDelayTimeCtrl.EditCtrl.ValueChanged += new EventHandler(OnDelayTimeValueChanged);
            this.decodeDelayTimeEnabledCheck.CheckedChanged += new EventHandler(OnDelayTimeEnabledCheckCheckedChanged);
        }

        private void InitializeDeactivationGroupBox()
        {
            this.deactivationGroupBox.Text = this.dataService.GetString("control.deactivation");
            this.sensorDeactivationFunctionLabel.Text = this.dataService.GetString("control.deactivation.sensor_function");

            // Unlike the other controls, the output mode shows its name on its own line above a
            // wide combo box, so its label and status marker are repositioned by hand.
            this.outputModeCtrl.Id = "control.deactivation.output_mode";
            this.outputModeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.outputModeCtrl.Id);
            // With the designer layout the combo box starts at x = 31, so the name label moves
            // there.
            this.outputModeCtrl.ParamNameCtrl.Left = this.outputModeCtrl.EditCtrl.Left;
            // The parameter name sits above the combo box, starting at the combo's left edge. Its
            // maximum size keeps it inside the control and above the combo. With the designer
            // values, the width is 331 - 31 = 300.
            this.outputModeCtrl.ParamNameCtrl.MaximumSize = new Size(outputModeCtrl.Width - outputModeCtrl.ParamNameCtrl.Left, outputModeCtrl.EditCtrl.Top - outputModeCtrl.ParamNameCtrl.Top);
            // Aligns the status marker 2 px above the combo's top edge.
            this.outputModeCtrl.ParamStatus.Top = this.outputModeCtrl.EditCtrl.Top - 2;
            this.dataService.BindParamCtrl(this.outputModeCtrl);
            this.parameterControls.Add(this.outputModeCtrl.Id, this.outputModeCtrl);
            // Link 2 of the deactivation diagram depends on the selected output mode, so every
            // selection change refreshes the links.
            this.outputModeCtrl.EditCtrl.SelectedIndexChanged += new EventHandler(OnControlValueChanged);

            this.deactivationCharacterCtrl.Id = "control.deactivation.sensor0_char_off";
            this.deactivationCharacterCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.deactivationCharacterCtrl.Id);
            this.dataService.BindParamCtrl(this.deactivationCharacterCtrl);
            this.parameterControls.Add(this.deactivationCharacterCtrl.Id, this.deactivationCharacterCtrl);

            this.decodeTimeoutTimeCtrl.Id = "control.deactivation.decode_timeout_time";
            this.decodeTimeoutTimeCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.decodeTimeoutTimeCtrl.Id);
            this.decodeTimeoutTimeCtrl.Unit.Text = "ms";
            this.dataService.BindParamCtrl(this.decodeTimeoutTimeCtrl);
            this.parameterControls.Add(this.decodeTimeoutTimeCtrl.Id, this.decodeTimeoutTimeCtrl);
            // Same coupling as the delay time: 0 means disabled, and the default on enabling is
            // 100 ms.
            this.decodeTimeoutTimeCtrl.EditCtrl.ValueChanged += new EventHandler(OnDecodeTimeoutDataValueChanged);
            this.decodeTimeoutTimeEnabledCheck.CheckedChanged += new EventHandler(OnDecodeTimeoutTimeEnabledCheckCheckedChanged);

            // The scans count has no unit, and like the two times it uses 0 for off.
            this.scansWithoutDataCtrl.Id = "control.deactivation.scans_without_data";
            this.scansWithoutDataCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.scansWithoutDataCtrl.Id);
            this.dataService.BindParamCtrl(this.scansWithoutDataCtrl);
            this.parameterControls.Add(this.scansWithoutDataCtrl.Id, this.scansWithoutDataCtrl);
            this.scansWithoutDataCtrl.EditCtrl.ValueChanged += new EventHandler(OnScansWithoutDataValueChanged);
            this.scansWithoutDataEnabledCheck.CheckedChanged += new EventHandler(OnScansWithoutDataEnabledCheckCheckedChanged);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// After a save, the modified markers are cleared first, then the controls are reloaded
        /// from the data service.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// ParamStatus is declared on each control type separately, so each known type is cast in
        /// turn. Controls of any other type are left unchanged.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            // Only the three known parameter control types are handled; all seven registered
            // controls are of one of them.
            foreach (var paramCtrl in this.parameterControls.Values)
            {
                var selectParamCtrl = paramCtrl as SelectParamCtrl;
                if (selectParamCtrl != null)
                {
                    selectParamCtrl.ParamStatus.Modified = false;
                }
                else
                {
                    var numericParamCtrl = paramCtrl as NumericParamCtrl;
                    if (numericParamCtrl != null)
                    {
                        numericParamCtrl.ParamStatus.Modified = false;
                    }
                    else
                    {
                        var checkParamCtrl = paramCtrl as CheckParamCtrl;
                        if (checkParamCtrl != null)
                        {
                            checkParamCtrl.ParamStatus.Modified = false;
                        }
                    }
                }
            }
        }

        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Reloads every registered control from the data service, then derives the checkboxes, the
        /// edge images and the diagram links from the reloaded values.
        /// </summary>
        private void UpdateParameterControls()
        {
            // Each control is cast to its concrete type, so the matching UpdateParamCtrl overload
            // reloads it from the data service.
            foreach (var paramCtrl in this.parameterControls.Values)
            {
                var selectParamCtrl = paramCtrl as SelectParamCtrl;
                if (selectParamCtrl != null)
                {
                    this.dataService.UpdateParamCtrl(selectParamCtrl);
                }
                else
                {
                    var numericParamCtrl = paramCtrl as NumericParamCtrl;
                    if (numericParamCtrl != null)
                    {
                        this.dataService.UpdateParamCtrl(numericParamCtrl);
                    }
                    else
                    {
                        var checkParamCtrl = paramCtrl as CheckParamCtrl;
                        if (checkParamCtrl != null)
                        {
                            this.dataService.UpdateParamCtrl(checkParamCtrl);
                        }
                    }
                }
            }

            // The checkboxes are not parameters of their own. Their state is derived from the
            // bound value (0 means unchecked), so this must run after the controls are reloaded
            // above.
            this.decodeDelayTimeCtrl.EditCtrl.Enabled = this.decodeDelayTimeCtrl.EditCtrl.Value > 0;
            this.decodeDelayTimeEnabledCheck.Checked = this.decodeDelayTimeCtrl.EditCtrl.Enabled;

            this.decodeTimeoutTimeCtrl.EditCtrl.Enabled = this.decodeTimeoutTimeCtrl.EditCtrl.Value > 0;
            this.decodeTimeoutTimeEnabledCheck.Checked = this.decodeTimeoutTimeCtrl.EditCtrl.Enabled;

            this.scansWithoutDataCtrl.EditCtrl.Enabled = this.scansWithoutDataCtrl.EditCtrl.Value > 0;
            this.scansWithoutDataEnabledCheck.Checked = this.scansWithoutDataCtrl.EditCtrl.Enabled;

            // When either parameter is null, the images are left as they were.
            if (this.sensorFunctionParameter != null &&
                this.sensorInvertedParameter != null)
            {
                // Both pictures fall back to "no_function" unless sensor 0 is set to
                // enable_label_decoder with mode output_is_input.
                string io0ActivationImageKey = "no_function";
                string io0DeactivationImageKey = "no_function";

                if (this.sensorFunctionParameter != null && this.sensorFunctionParameter.TempValueItem().Name == "enable_label_decoder" &&
                    this.sensorModeParameter != null && this.sensorModeParameter.TempValueItem().Name == "output_is_input")
                {
                    // Inversion swaps the edges. When not inverted, decoding starts on the rising
                    // edge and stops on the falling edge; when inverted, it is the other way
                    // round. The keys must match the names set in sensorFunctionImageList.
                    io0ActivationImageKey = this.sensorInvertedParameter.TempValue ? "falling_edge" : "rising_edge";
                    io0DeactivationImageKey = this.sensorInvertedParameter.TempValue ? "rising_edge" : "falling_edge";
                }

                this.activationSensorFunctionPictureBox.Image = this.sensorFunctionImageList.Images[io0ActivationImageKey];
                this.deactivationSensorFunctionPictureBox.Image = this.sensorFunctionImageList.Images[io0DeactivationImageKey];
            }

            // Must come last because it reads the checkboxes just derived from the values.
            UpdateFunctionLinks();
        }

        private void OnDelayTimeEnabledCheckCheckedChanged(Object sender, EventArgs eventArgs)
        {
            // Checking the box with an empty value writes 100 ms, so the enabled field never holds
            // 0. Setting Value fires OnDelayTimeValueChanged, which keeps the box checked.
            // Unchecking writes 0, which is how "off" is stored.
            this.decodeDelayTimeCtrl.EditCtrl.Enabled = this.decodeDelayTimeEnabledCheck.Checked;
            if (this.decodeDelayTimeCtrl.EditCtrl.Enabled)
            {
                if (this.decodeDelayTimeCtrl.EditCtrl.Value == 0)
                {
                    this.decodeDelayTimeCtrl.EditCtrl.Value = 100;
                }
            }
            else
            {
                this.decodeDelayTimeCtrl.EditCtrl.Value = 0;
            }

            // The value handler does not refresh the links itself. When typing changes the box
            // state, setting Checked re-enters this handler, which hides or shows link 4. For
            // example, typing 0 unchecks the box, this handler writes 0 again and link 4
            // disappears.
            UpdateFunctionLinks();
        }

        /// <summary>
        /// Keeps the rule that a value of 0 means disabled: typing 0 unchecks the box, and any
        /// value above 0 checks it. Setting Checked re-enters the checkbox handler, but that
        /// handler only writes Value when enabling at 0, so this cannot loop.
        /// </summary>
        private void OnDelayTimeValueChanged(Object sender, EventArgs eventArgs)
        {
            // Disabling the number box when it reaches 0 leaves the checkbox as the only way to
            // turn the delay back on.
            this.decodeDelayTimeCtrl.EditCtrl.Enabled = this.decodeDelayTimeCtrl.EditCtrl.Value > 0;
            this.decodeDelayTimeEnabledCheck.Checked = this.decodeDelayTimeCtrl.EditCtrl.Enabled;
        }

        private void OnDecodeTimeoutTimeEnabledCheckCheckedChanged(Object sender, EventArgs eventArgs)
        {
            // For example, checking the box while the timeout is 0 writes 100, and unchecking
            // writes 0 whatever the value was.
            this.decodeTimeoutTimeCtrl.EditCtrl.Enabled = this.decodeTimeoutTimeEnabledCheck.Checked;
            if (this.decodeTimeoutTimeCtrl.EditCtrl.Enabled)
            {
                if (this.decodeTimeoutTimeCtrl.EditCtrl.Value == 0)
                {
                    this.decodeTimeoutTimeCtrl.EditCtrl.Value = 100;
                }
            }
            else
            {
                this.decodeTimeoutTimeCtrl.EditCtrl.Value = 0;
            }

            // The timeout check decides deactivation link 4.
            UpdateFunctionLinks();
        }

        private void OnDecodeTimeoutDataValueChanged(Object sender, EventArgs eventArgs)
        {
            // For example, a timeout of 100 enables the field and checks the box, and 0 disables
            // the field and unchecks the box.
            this.decodeTimeoutTimeCtrl.EditCtrl.Enabled = this.decodeTimeoutTimeCtrl.EditCtrl.Value > 0;
            this.decodeTimeoutTimeEnabledCheck.Checked = this.decodeTimeoutTimeCtrl.EditCtrl.Enabled;
        }

        private void OnScansWithoutDataEnabledCheckCheckedChanged(Object sender, EventArgs eventArgs)
        {
            // Same rule as the delay time, but the default on enabling is 10 scans instead of 100
            // ms. For example, checking an empty field gives 10, and unchecking writes 0.
            this.scansWithoutDataCtrl.EditCtrl.Enabled = this.scansWithoutDataEnabledCheck.Checked;
            if (this.scansWithoutDataCtrl.EditCtrl.Enabled)
            {
                if (this.scansWithoutDataCtrl.EditCtrl.Value == 0)
                {
                    this.scansWithoutDataCtrl.EditCtrl.Value = 10;
                }
            }
            else
            {
                this.scansWithoutDataCtrl.EditCtrl.Value = 0;
            }

            // The scans check decides deactivation link 5.
            UpdateFunctionLinks();
        }

        private void OnScansWithoutDataValueChanged(Object sender, EventArgs eventArgs)
        {
            // A count of 0 means off, any count above 0 means on.
            this.scansWithoutDataCtrl.EditCtrl.Enabled = this.scansWithoutDataCtrl.EditCtrl.Value > 0;
            this.scansWithoutDataEnabledCheck.Checked = this.scansWithoutDataCtrl.EditCtrl.Enabled;
        }

        /// <summary>
        /// Both edge pictures lead to the sensor configuration node. Find searches the whole tree,
        /// and nothing happens if the node is absent.
        /// </summary>
        private void OnSensorFunctionImageClick(Object sender, EventArgs e)
        {
            // Find matches nodes by key (their Name), and the true argument includes nested nodes;
            // FirstOrDefault takes the first match.
            var node = this.treeView.Nodes.Find("Config-Sensor", true).FirstOrDefault();
            if (node != null)
            {
                this.treeView.SelectedNode = node;
            }
        }

        /// <summary>
        /// The decode box, its header and its label all share this handler and open the decode
        /// configuration node.
        /// </summary>
        private void OnDecodeGroupBoxClick(Object sender, EventArgs e)
        {
            // Same lookup as for the sensor node, but for the "Config-Decode" key.
            var node = this.treeView.Nodes.Find("Config-Decode", true).FirstOrDefault();
            if (node != null)
            {
                this.treeView.SelectedNode = node;
            }
        }

        /// <summary>
        /// Shared by both edge pictures. The MouseLeave handler resets the colour to Transparent,
        /// which matches the designer's back colour for the activation picture.
        /// </summary>
        private void OnSensorFunctionPictureBox_MouseHover(Object sender, EventArgs e)
        {
            // The sender is cast with as, so a sender that is not a PictureBox is ignored.
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                pictureBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
            }
        }

        private void OnSensorFunctionPictureBox_MouseLeave(Object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox != null)
            {
                pictureBox.BackColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Autostart and output mode only change which diagram links are visible, so only the links
        /// are refreshed.
        /// </summary>
        private void OnControlValueChanged(Object sender, EventArgs e)
        {
            UpdateFunctionLinks();
        }

        /// <summary>
        /// Derives the visibility of the diagram's input links from the current UI state: the
        /// sensor parameters' temporary values, the autostart checkbox, the selected output mode
        /// and the three enable checkboxes. It reads no saved values, so it must run after the
        /// checkboxes are derived or changed. Both OR blocks, the flip-flop and the link panels
        /// that join them keep their designer state.
        /// </summary>
        private void UpdateFunctionLinks()
        {
            // Link 1 of both diagrams is shown only when sensor 0 is set to enable_label_decoder
            // and its mode is output_is_input, the same condition that selects the edge images.
            activation1Panel.Visible = (this.sensorFunctionParameter != null && this.sensorFunctionParameter.TempValueItem().Name == "enable_label_decoder" &&
                                        this.sensorModeParameter != null && this.sensorModeParameter.TempValueItem().Name == "output_is_input");

            // Activation link 2 follows the autostart checkbox directly.
            activation2Panel.Visible = this.autostartAfterDecodeCtrl.CheckBox.Checked;
            // Activation link 4 follows the delay enable box, so it is shown exactly when the
            // delay is above 0 after a reload.
            activation4Panel.Visible = this.decodeDelayTimeEnabledCheck.Checked;

            // activation3Panel and deactivation3Panel are not toggled here and keep their designer
            // visibility.
            deactivation1Panel.Visible = activation1Panel.Visible;
            // Requires outputModeCtrl to have a SelectionItem selected. A null SelectedItem would
            // throw here.
            deactivation2Panel.Visible = ((SelectionItem)outputModeCtrl.EditCtrl.SelectedItem).Name == "result_ready";
            deactivation4Panel.Visible = this.decodeTimeoutTimeEnabledCheck.Checked;
            // Deactivation links 4 and 5 follow the timeout and scans enable boxes in the same
            // way.
            deactivation5Panel.Visible = this.scansWithoutDataEnabledCheck.Checked;
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        // Das folgende Steuerelement ist für den Windows Form Designer erforderlich
        // Sie kann mit dem Windows Form Designer geändert werden.  
        // Bearbeiten Sie sie nicht mit dem Code-Editor.
        private System.ComponentModel.IContainer components;
        private Ixmerix.UIControlLibrary.LeGroupBox activationGroupBox;
        private Ixmerix.UIControlLibrary.LeGroupBox deactivationGroupBox;
        private SelectParamCtrl activationCharacterCtrl;
        private CheckParamCtrl autostartAfterDecodeCtrl;
        private SelectParamCtrl outputModeCtrl;
        private SelectParamCtrl deactivationCharacterCtrl;
        /// <summary>
        /// Decode delay in milliseconds; its Value is also what drives the enable checkbox beside
        /// it.
        /// </summary>
        private NumericParamCtrl decodeDelayTimeCtrl;
        private Label autostartAfterDecodeLabel;
        private NumericParamCtrl decodeTimeoutTimeCtrl;
        private NumericParamCtrl scansWithoutDataCtrl;
        private Label sensorActivationFunctionLabel;
        private Label sensorDeactivationFunctionLabel;
        /// <summary>
        /// Unbound checkbox whose state always mirrors whether the delay value is above 0.
        /// </summary>
        private CheckBox decodeDelayTimeEnabledCheck;
        private CheckBox decodeTimeoutTimeEnabledCheck;
        private CheckBox scansWithoutDataEnabledCheck;
        /// <summary>
        /// Holds the three edge images under the keys rising_edge, falling_edge and no_function,
        /// set by index in InitializeComponent.
        /// </summary>
        private ImageList sensorFunctionImageList;
        private PictureBox activationSensorFunctionPictureBox;
        private PictureBox deactivationSensorFunctionPictureBox;
        /// <summary>
        /// Shared tooltip provider, created with the components container so it is disposed with
        /// the page.
        /// </summary>
        private ToolTip toolTip;
        private Panel activationORPanel;
        private Panel deactivationORPanel;
        private Panel flipFlopPanel;
        /// <summary>
        /// Each numbered panel holds a 2 px link line and a label; the panel spans x = 383 to 435,
        /// bridging the group box's right edge at 385 and the OR block at 425.
        /// </summary>
        private Panel activation1Panel;
        private System.Windows.Forms.Label activation1Label;
        private System.Windows.Forms.Panel activation1Link;
        private System.Windows.Forms.Panel activation2Panel;
        private Label activation2Label;
        private Panel activation2Link;
        private System.Windows.Forms.Panel activation3Panel;
        private System.Windows.Forms.Label activation3Label;
        private System.Windows.Forms.Panel activation3Link;
        private Panel activation4Panel;
        private Label activation4Label;
        private Panel activation4Link;
        private Panel deactivation2Panel;
        private Label deactivation2Label;
        private Panel deactivation2Link;
        private System.Windows.Forms.Panel deactivation1Panel;
        private Label deactivation1Label;
        private System.Windows.Forms.Panel deactivation1Link;
        private System.Windows.Forms.Panel deactivation3Panel;
        private System.Windows.Forms.Label deactivation3Label;
        private System.Windows.Forms.Panel deactivation3Link;
        private Panel deactivation4Panel;
        private Label deactivation4Label;
        private Panel deactivation4Link;
        private Panel deactivation5Panel;
        private Label deactivation5Label;
        private Panel deactivation5Link;
        private Label activationQLabel;
        private Label activationORLabel;
        private Label deactivationORLabel;
        private Label deactivationQLabel;
        private Label FlipFlopQLabel;
        private Label flipFlopRLabel;
        private Label flipFlopSLabel;
        /// <summary>
        /// Fixed connector lines that join the OR outputs to the flip-flop inputs and the flip-flop
        /// output to the decode box; no code toggles them.
        /// </summary>
        private Panel link1Panel;
        private Panel link2Panel;
        private Panel link3Panel;
        private Panel link4Panel;
        private Panel link5Panel;
        private Panel link6Panel;
        private Panel link7Panel;
        /// <summary>
        /// Clickable box representing decoding; a click on it, its header or its label opens the
        /// decode configuration node.
        /// </summary>
        private Panel decodePanelGroupBox;
        private Label decodeLabel;
        private Panel decodePanelGroupBoxHeader;

        /// <summary>
        /// The components container owns the image list and the tooltip; child controls are
        /// disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the activation box at (10, 10) and the deactivation box at (10, 202), each 375
        /// px wide, with the diagram to their right from x = 383. Layout is suspended while the
        /// children are added and resumed at the end. The page scrolls once it is smaller than 700
        /// by 396 px. Only the edge pictures and the three decode targets get event handlers here;
        /// the parameter handlers are attached in the group box initializers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecodeControlCtrl));
            this.activationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.sensorActivationFunctionLabel = new System.Windows.Forms.Label();
            this.activationSensorFunctionPictureBox = new System.Windows.Forms.PictureBox();
            this.activationCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.autostartAfterDecodeLabel = new System.Windows.Forms.Label();
            this.decodeDelayTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.autostartAfterDecodeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.decodeDelayTimeEnabledCheck = new System.Windows.Forms.CheckBox();
            this.deactivationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.sensorDeactivationFunctionLabel = new System.Windows.Forms.Label();
            this.deactivationCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.deactivationSensorFunctionPictureBox = new System.Windows.Forms.PictureBox();
            this.outputModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.decodeTimeoutTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.scansWithoutDataCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.decodeTimeoutTimeEnabledCheck = new System.Windows.Forms.CheckBox();
            this.scansWithoutDataEnabledCheck = new System.Windows.Forms.CheckBox();
            this.sensorFunctionImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.activationORPanel = new System.Windows.Forms.Panel();
            this.activationQLabel = new System.Windows.Forms.Label();
            this.activationORLabel = new System.Windows.Forms.Label();
            this.deactivationORPanel = new System.Windows.Forms.Panel();
            this.deactivationQLabel = new System.Windows.Forms.Label();
            this.deactivationORLabel = new System.Windows.Forms.Label();
            this.flipFlopPanel = new System.Windows.Forms.Panel();
            this.FlipFlopQLabel = new System.Windows.Forms.Label();
            this.flipFlopRLabel = new System.Windows.Forms.Label();
            this.flipFlopSLabel = new System.Windows.Forms.Label();
            this.decodePanelGroupBox = new System.Windows.Forms.Panel();
            this.decodeLabel = new System.Windows.Forms.Label();
            this.decodePanelGroupBoxHeader = new System.Windows.Forms.Panel();
            this.activation1Panel = new System.Windows.Forms.Panel();
            this.activation1Link = new System.Windows.Forms.Panel();
            this.activation1Label = new System.Windows.Forms.Label();
            this.activation2Panel = new System.Windows.Forms.Panel();
            this.activation2Link = new System.Windows.Forms.Panel();
            this.activation2Label = new System.Windows.Forms.Label();
            this.activation3Panel = new System.Windows.Forms.Panel();
            this.activation3Link = new System.Windows.Forms.Panel();
            this.activation3Label = new System.Windows.Forms.Label();
            this.activation4Panel = new System.Windows.Forms.Panel();
            this.activation4Link = new System.Windows.Forms.Panel();
            this.activation4Label = new System.Windows.Forms.Label();
            this.deactivation2Panel = new System.Windows.Forms.Panel();
            this.deactivation2Link = new System.Windows.Forms.Panel();
            this.deactivation2Label = new System.Windows.Forms.Label();
            this.deactivation1Panel = new System.Windows.Forms.Panel();
            this.deactivation1Link = new System.Windows.Forms.Panel();
            this.deactivation1Label = new System.Windows.Forms.Label();
            this.deactivation3Panel = new System.Windows.Forms.Panel();
            this.deactivation3Link = new System.Windows.Forms.Panel();
            this.deactivation3Label = new System.Windows.Forms.Label();
            this.deactivation4Panel = new System.Windows.Forms.Panel();
            this.deactivation4Link = new System.Windows.Forms.Panel();
            this.deactivation4Label = new System.Windows.Forms.Label();
            this.deactivation5Panel = new System.Windows.Forms.Panel();
            this.deactivation5Link = new System.Windows.Forms.Panel();
            this.deactivation5Label = new System.Windows.Forms.Label();
            this.link1Panel = new System.Windows.Forms.Panel();
            this.link2Panel = new System.Windows.Forms.Panel();
            this.link3Panel = new System.Windows.Forms.Panel();
            this.link4Panel = new System.Windows.Forms.Panel();
            this.link5Panel = new System.Windows.Forms.Panel();
            this.link6Panel = new System.Windows.Forms.Panel();
            this.link7Panel = new System.Windows.Forms.Panel();
            this.activationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activationSensorFunctionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decodeDelayTimeCtrl.EditCtrl)).BeginInit();
            this.deactivationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deactivationSensorFunctionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decodeTimeoutTimeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansWithoutDataCtrl.EditCtrl)).BeginInit();
            this.activationORPanel.SuspendLayout();
            this.deactivationORPanel.SuspendLayout();
            this.flipFlopPanel.SuspendLayout();
            this.decodePanelGroupBox.SuspendLayout();
            this.activation1Panel.SuspendLayout();
            this.activation2Panel.SuspendLayout();
            this.activation3Panel.SuspendLayout();
            this.activation4Panel.SuspendLayout();
            this.deactivation2Panel.SuspendLayout();
            this.deactivation1Panel.SuspendLayout();
            this.deactivation3Panel.SuspendLayout();
            this.deactivation4Panel.SuspendLayout();
            this.deactivation5Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // activationGroupBox
            // 
            this.activationGroupBox.Controls.Add(this.sensorActivationFunctionLabel);
            this.activationGroupBox.Controls.Add(this.activationSensorFunctionPictureBox);
            this.activationGroupBox.Controls.Add(this.activationCharacterCtrl);
            this.activationGroupBox.Controls.Add(this.autostartAfterDecodeLabel);
            this.activationGroupBox.Controls.Add(this.decodeDelayTimeCtrl);
            this.activationGroupBox.Controls.Add(this.autostartAfterDecodeCtrl);
            this.activationGroupBox.Controls.Add(this.decodeDelayTimeEnabledCheck);
            this.activationGroupBox.Location = new System.Drawing.Point(10, 10);
            this.activationGroupBox.Name = "activationGroupBox";
            this.activationGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.activationGroupBox.Size = new System.Drawing.Size(375, 136);
            this.activationGroupBox.TabIndex = 0;
            this.activationGroupBox.Text = "activationGroupBox";
            // 
            // sensorActivationFunctionLabel
            // 
            this.sensorActivationFunctionLabel.AutoSize = true;
            this.sensorActivationFunctionLabel.Location = new System.Drawing.Point(62, 32);
            this.sensorActivationFunctionLabel.Name = "sensorActivationFunctionLabel";
            this.sensorActivationFunctionLabel.Size = new System.Drawing.Size(152, 13);
            this.sensorActivationFunctionLabel.TabIndex = 6;
            this.sensorActivationFunctionLabel.Text = "sensorActivationFunctionLabel";
            // 
            // activationSensorFunctionPictureBox
            // 
            this.activationSensorFunctionPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.activationSensorFunctionPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.activationSensorFunctionPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activationSensorFunctionPictureBox.Location = new System.Drawing.Point(302, 23);
            this.activationSensorFunctionPictureBox.Name = "activationSensorFunctionPictureBox";
            this.activationSensorFunctionPictureBox.Size = new System.Drawing.Size(32, 32);
            this.activationSensorFunctionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.activationSensorFunctionPictureBox.TabIndex = 8;
            this.activationSensorFunctionPictureBox.TabStop = false;
            this.activationSensorFunctionPictureBox.Click += new System.EventHandler(this.OnSensorFunctionImageClick);
            this.activationSensorFunctionPictureBox.MouseLeave += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseLeave);
            this.activationSensorFunctionPictureBox.MouseHover += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseHover);
            // 
            // activationCharacterCtrl
            // 
            this.activationCharacterCtrl.AutoSize = true;
            this.activationCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.activationCharacterCtrl.BindHelpToControl = true;
            // 
            // activationCharacterCtrl.EditCtrl
            // 
            this.activationCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.activationCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.activationCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.activationCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.activationCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.activationCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(60, 21);
            this.activationCharacterCtrl.EditCtrl.TabIndex = 4;
            this.activationCharacterCtrl.Location = new System.Drawing.Point(62, 78);
            this.activationCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.activationCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.activationCharacterCtrl.Name = "activationCharacterCtrl";
            this.activationCharacterCtrl.ParamCtrlEnabled = true;
            this.activationCharacterCtrl.ParamStatusLeft = 180;
            this.activationCharacterCtrl.Size = new System.Drawing.Size(300, 24);
            this.activationCharacterCtrl.TabIndex = 3;
            // 
            // autostartAfterDecodeLabel
            // 
            this.autostartAfterDecodeLabel.AutoSize = true;
            this.autostartAfterDecodeLabel.Location = new System.Drawing.Point(59, 57);
            this.autostartAfterDecodeLabel.Name = "autostartAfterDecodeLabel";
            this.autostartAfterDecodeLabel.Size = new System.Drawing.Size(134, 13);
            this.autostartAfterDecodeLabel.TabIndex = 5;
            this.autostartAfterDecodeLabel.Text = "autostartAfterDecodeLabel";
            // 
            // decodeDelayTimeCtrl
            // 
            this.decodeDelayTimeCtrl.AutoSize = true;
            this.decodeDelayTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.decodeDelayTimeCtrl.BindHelpToControl = true;
            // 
            // decodeDelayTimeCtrl.EditCtrl
            // 
            this.decodeDelayTimeCtrl.EditCtrl.AutoSelect = true;
            this.decodeDelayTimeCtrl.EditCtrl.AutoSize = true;
            this.decodeDelayTimeCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.decodeDelayTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.decodeDelayTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.decodeDelayTimeCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
            this.decodeDelayTimeCtrl.EditCtrl.TabIndex = 4;
            this.decodeDelayTimeCtrl.Location = new System.Drawing.Point(62, 104);
            this.decodeDelayTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.decodeDelayTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.decodeDelayTimeCtrl.Name = "decodeDelayTimeCtrl";
            this.decodeDelayTimeCtrl.ParamCtrlEnabled = true;
            this.decodeDelayTimeCtrl.ParamStatusLeft = 180;
            this.decodeDelayTimeCtrl.Size = new System.Drawing.Size(300, 24);
            this.decodeDelayTimeCtrl.TabIndex = 4;
            // 
            // autostartAfterDecodeCtrl
            // 
            this.autostartAfterDecodeCtrl.AutoSize = true;
            this.autostartAfterDecodeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.autostartAfterDecodeCtrl.Location = new System.Drawing.Point(5, 52);
            this.autostartAfterDecodeCtrl.Name = "autostartAfterDecodeCtrl";
            this.autostartAfterDecodeCtrl.Size = new System.Drawing.Size(51, 24);
            this.autostartAfterDecodeCtrl.TabIndex = 2;
            // 
            // decodeDelayTimeEnabledCheck
            // 
            this.decodeDelayTimeEnabledCheck.AutoSize = true;
            this.decodeDelayTimeEnabledCheck.Location = new System.Drawing.Point(38, 108);
            this.decodeDelayTimeEnabledCheck.Name = "decodeDelayTimeEnabledCheck";
            this.decodeDelayTimeEnabledCheck.Size = new System.Drawing.Size(15, 14);
            this.decodeDelayTimeEnabledCheck.TabIndex = 7;
            this.decodeDelayTimeEnabledCheck.UseVisualStyleBackColor = true;
            // 
            // deactivationGroupBox
            // 
            this.deactivationGroupBox.Controls.Add(this.sensorDeactivationFunctionLabel);
            this.deactivationGroupBox.Controls.Add(this.deactivationCharacterCtrl);
            this.deactivationGroupBox.Controls.Add(this.deactivationSensorFunctionPictureBox);
            this.deactivationGroupBox.Controls.Add(this.outputModeCtrl);
            this.deactivationGroupBox.Controls.Add(this.decodeTimeoutTimeCtrl);
            this.deactivationGroupBox.Controls.Add(this.scansWithoutDataCtrl);
            this.deactivationGroupBox.Controls.Add(this.decodeTimeoutTimeEnabledCheck);
            this.deactivationGroupBox.Controls.Add(this.scansWithoutDataEnabledCheck);
            this.deactivationGroupBox.Location = new System.Drawing.Point(10, 202);
            this.deactivationGroupBox.Name = "deactivationGroupBox";
            this.deactivationGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.deactivationGroupBox.Size = new System.Drawing.Size(375, 184);
            this.deactivationGroupBox.TabIndex = 0;
            this.deactivationGroupBox.Text = "deactivationGroupBox";
            // 
            // sensorDeactivationFunctionLabel
            // 
            this.sensorDeactivationFunctionLabel.AutoSize = true;
            this.sensorDeactivationFunctionLabel.Location = new System.Drawing.Point(62, 32);
            this.sensorDeactivationFunctionLabel.Name = "sensorDeactivationFunctionLabel";
            this.sensorDeactivationFunctionLabel.Size = new System.Drawing.Size(165, 13);
            this.sensorDeactivationFunctionLabel.TabIndex = 7;
            this.sensorDeactivationFunctionLabel.Text = "sensorDeactivationFunctionLabel";
            // 
            // deactivationCharacterCtrl
            // 
            this.deactivationCharacterCtrl.AutoSize = true;
            this.deactivationCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.deactivationCharacterCtrl.BindHelpToControl = true;
            // 
            // deactivationCharacterCtrl.EditCtrl
            // 
            this.deactivationCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deactivationCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.deactivationCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.deactivationCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.deactivationCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.deactivationCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(60, 21);
            this.deactivationCharacterCtrl.EditCtrl.TabIndex = 4;
            this.deactivationCharacterCtrl.Location = new System.Drawing.Point(62, 104);
            this.deactivationCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.deactivationCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.deactivationCharacterCtrl.Name = "deactivationCharacterCtrl";
            this.deactivationCharacterCtrl.ParamCtrlEnabled = true;
            this.deactivationCharacterCtrl.ParamStatusLeft = 180;
            this.deactivationCharacterCtrl.Size = new System.Drawing.Size(300, 24);
            this.deactivationCharacterCtrl.TabIndex = 3;
            // 
            // deactivationSensorFunctionPictureBox
            // 
            this.deactivationSensorFunctionPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deactivationSensorFunctionPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deactivationSensorFunctionPictureBox.Location = new System.Drawing.Point(302, 23);
            this.deactivationSensorFunctionPictureBox.Name = "deactivationSensorFunctionPictureBox";
            this.deactivationSensorFunctionPictureBox.Size = new System.Drawing.Size(32, 32);
            this.deactivationSensorFunctionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.deactivationSensorFunctionPictureBox.TabIndex = 8;
            this.deactivationSensorFunctionPictureBox.TabStop = false;
            this.deactivationSensorFunctionPictureBox.Click += new System.EventHandler(this.OnSensorFunctionImageClick);
            this.deactivationSensorFunctionPictureBox.MouseLeave += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseLeave);
            this.deactivationSensorFunctionPictureBox.MouseHover += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseHover);
            // 
            // outputModeCtrl
            // 
            this.outputModeCtrl.AutoSize = true;
            this.outputModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputModeCtrl.BindHelpToControl = true;
            // 
            // outputModeCtrl.EditCtrl
            // 
            this.outputModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputModeCtrl.EditCtrl.FormattingEnabled = true;
            this.outputModeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 26);
            this.outputModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputModeCtrl.EditCtrl.Size = new System.Drawing.Size(271, 21);
            this.outputModeCtrl.EditCtrl.TabIndex = 4;
            this.outputModeCtrl.Location = new System.Drawing.Point(31, 50);
            this.outputModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputModeCtrl.Name = "outputModeCtrl";
            this.outputModeCtrl.ParamCtrlEnabled = true;
            this.outputModeCtrl.ParamStatusLeft = 0;
            this.outputModeCtrl.Size = new System.Drawing.Size(331, 50);
            this.outputModeCtrl.TabIndex = 4;
            // 
            // decodeTimeoutTimeCtrl
            // 
            this.decodeTimeoutTimeCtrl.AutoSize = true;
            this.decodeTimeoutTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.decodeTimeoutTimeCtrl.BindHelpToControl = true;
            // 
            // decodeTimeoutTimeCtrl.EditCtrl
            // 
            this.decodeTimeoutTimeCtrl.EditCtrl.AutoSelect = true;
            this.decodeTimeoutTimeCtrl.EditCtrl.AutoSize = true;
            this.decodeTimeoutTimeCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.decodeTimeoutTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.decodeTimeoutTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.decodeTimeoutTimeCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
            this.decodeTimeoutTimeCtrl.EditCtrl.TabIndex = 4;
            this.decodeTimeoutTimeCtrl.Location = new System.Drawing.Point(62, 130);
            this.decodeTimeoutTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.decodeTimeoutTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.decodeTimeoutTimeCtrl.Name = "decodeTimeoutTimeCtrl";
            this.decodeTimeoutTimeCtrl.ParamCtrlEnabled = true;
            this.decodeTimeoutTimeCtrl.ParamStatusLeft = 180;
            this.decodeTimeoutTimeCtrl.Size = new System.Drawing.Size(300, 24);
            this.decodeTimeoutTimeCtrl.TabIndex = 4;
            // 
            // scansWithoutDataCtrl
            // 
            this.scansWithoutDataCtrl.AutoSize = true;
            this.scansWithoutDataCtrl.BackColor = System.Drawing.Color.Transparent;
            this.scansWithoutDataCtrl.BindHelpToControl = true;
            // 
            // scansWithoutDataCtrl.EditCtrl
            // 
            this.scansWithoutDataCtrl.EditCtrl.AutoSelect = true;
            this.scansWithoutDataCtrl.EditCtrl.AutoSize = true;
            this.scansWithoutDataCtrl.EditCtrl.Location = new System.Drawing.Point(211, 2);
            this.scansWithoutDataCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scansWithoutDataCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.scansWithoutDataCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
            this.scansWithoutDataCtrl.EditCtrl.TabIndex = 4;
            this.scansWithoutDataCtrl.Location = new System.Drawing.Point(62, 156);
            this.scansWithoutDataCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scansWithoutDataCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.scansWithoutDataCtrl.Name = "scansWithoutDataCtrl";
            this.scansWithoutDataCtrl.ParamCtrlEnabled = true;
            this.scansWithoutDataCtrl.ParamStatusLeft = 180;
            this.scansWithoutDataCtrl.Size = new System.Drawing.Size(300, 24);
            this.scansWithoutDataCtrl.TabIndex = 4;
            // 
            // decodeTimeoutTimeEnabledCheck
            // 
            this.decodeTimeoutTimeEnabledCheck.AutoSize = true;
            this.decodeTimeoutTimeEnabledCheck.Location = new System.Drawing.Point(38, 134);
            this.decodeTimeoutTimeEnabledCheck.Name = "decodeTimeoutTimeEnabledCheck";
            this.decodeTimeoutTimeEnabledCheck.Size = new System.Drawing.Size(15, 14);
            this.decodeTimeoutTimeEnabledCheck.TabIndex = 7;
            this.decodeTimeoutTimeEnabledCheck.UseVisualStyleBackColor = true;
            // 
            // scansWithoutDataEnabledCheck
            // 
            this.scansWithoutDataEnabledCheck.AutoSize = true;
            this.scansWithoutDataEnabledCheck.Location = new System.Drawing.Point(38, 160);
            this.scansWithoutDataEnabledCheck.Name = "scansWithoutDataEnabledCheck";
            this.scansWithoutDataEnabledCheck.Size = new System.Drawing.Size(15, 14);
            this.scansWithoutDataEnabledCheck.TabIndex = 7;
            this.scansWithoutDataEnabledCheck.UseVisualStyleBackColor = true;
            // 
            // sensorFunctionImageList
            // 
            this.sensorFunctionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sensorFunctionImageList.ImageStream")));
            this.sensorFunctionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.sensorFunctionImageList.Images.SetKeyName(0, "rising_edge");
            this.sensorFunctionImageList.Images.SetKeyName(1, "falling_edge");
            this.sensorFunctionImageList.Images.SetKeyName(2, "no_function");
            // 
            // activationORPanel
            // 
            this.activationORPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.activationORPanel.Controls.Add(this.activationQLabel);
            this.activationORPanel.Controls.Add(this.activationORLabel);
            this.activationORPanel.Location = new System.Drawing.Point(425, 10);
            this.activationORPanel.Name = "activationORPanel";
            this.activationORPanel.Size = new System.Drawing.Size(50, 134);
            this.activationORPanel.TabIndex = 1;
            // 
            // activationQLabel
            // 
            this.activationQLabel.AutoSize = true;
            this.activationQLabel.Location = new System.Drawing.Point(30, 60);
            this.activationQLabel.Name = "activationQLabel";
            this.activationQLabel.Size = new System.Drawing.Size(15, 13);
            this.activationQLabel.TabIndex = 1;
            this.activationQLabel.Text = "Q";
            // 
            // activationORLabel
            // 
            this.activationORLabel.AutoSize = true;
            this.activationORLabel.Location = new System.Drawing.Point(15, 20);
            this.activationORLabel.Name = "activationORLabel";
            this.activationORLabel.Size = new System.Drawing.Size(23, 13);
            this.activationORLabel.TabIndex = 0;
            this.activationORLabel.Text = "OR";
            // 
            // deactivationORPanel
            // 
            this.deactivationORPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deactivationORPanel.Controls.Add(this.deactivationQLabel);
            this.deactivationORPanel.Controls.Add(this.deactivationORLabel);
            this.deactivationORPanel.Location = new System.Drawing.Point(425, 202);
            this.deactivationORPanel.Name = "deactivationORPanel";
            this.deactivationORPanel.Size = new System.Drawing.Size(50, 184);
            this.deactivationORPanel.TabIndex = 1;
            // 
            // deactivationQLabel
            // 
            this.deactivationQLabel.AutoSize = true;
            this.deactivationQLabel.Location = new System.Drawing.Point(30, 84);
            this.deactivationQLabel.Name = "deactivationQLabel";
            this.deactivationQLabel.Size = new System.Drawing.Size(15, 13);
            this.deactivationQLabel.TabIndex = 1;
            this.deactivationQLabel.Text = "Q";
            // 
            // deactivationORLabel
            // 
            this.deactivationORLabel.AutoSize = true;
            this.deactivationORLabel.Location = new System.Drawing.Point(15, 29);
            this.deactivationORLabel.Name = "deactivationORLabel";
            this.deactivationORLabel.Size = new System.Drawing.Size(23, 13);
            this.deactivationORLabel.TabIndex = 0;
            this.deactivationORLabel.Text = "OR";
            // 
            // flipFlopPanel
            // 
            this.flipFlopPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flipFlopPanel.Controls.Add(this.FlipFlopQLabel);
            this.flipFlopPanel.Controls.Add(this.flipFlopRLabel);
            this.flipFlopPanel.Controls.Add(this.flipFlopSLabel);
            this.flipFlopPanel.Location = new System.Drawing.Point(535, 104);
            this.flipFlopPanel.Name = "flipFlopPanel";
            this.flipFlopPanel.Size = new System.Drawing.Size(50, 138);
            this.flipFlopPanel.TabIndex = 2;
            // 
            // FlipFlopQLabel
            // 
            this.FlipFlopQLabel.AutoSize = true;
            this.FlipFlopQLabel.Location = new System.Drawing.Point(30, 62);
            this.FlipFlopQLabel.Name = "FlipFlopQLabel";
            this.FlipFlopQLabel.Size = new System.Drawing.Size(15, 13);
            this.FlipFlopQLabel.TabIndex = 0;
            this.FlipFlopQLabel.Text = "Q";
            // 
            // flipFlopRLabel
            // 
            this.flipFlopRLabel.AutoSize = true;
            this.flipFlopRLabel.Location = new System.Drawing.Point(3, 92);
            this.flipFlopRLabel.Name = "flipFlopRLabel";
            this.flipFlopRLabel.Size = new System.Drawing.Size(15, 13);
            this.flipFlopRLabel.TabIndex = 0;
            this.flipFlopRLabel.Text = "R";
            // 
            // flipFlopSLabel
            // 
            this.flipFlopSLabel.AutoSize = true;
            this.flipFlopSLabel.Location = new System.Drawing.Point(4, 32);
            this.flipFlopSLabel.Name = "flipFlopSLabel";
            this.flipFlopSLabel.Size = new System.Drawing.Size(14, 13);
            this.flipFlopSLabel.TabIndex = 0;
            this.flipFlopSLabel.Text = "S";
            // 
            // decodePanelGroupBox
            // 
            this.decodePanelGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            this.decodePanelGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.decodePanelGroupBox.Controls.Add(this.decodeLabel);
            this.decodePanelGroupBox.Controls.Add(this.decodePanelGroupBoxHeader);
            this.decodePanelGroupBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.decodePanelGroupBox.Location = new System.Drawing.Point(620, 153);
            this.decodePanelGroupBox.Name = "decodePanelGroupBox";
            this.decodePanelGroupBox.Size = new System.Drawing.Size(60, 40);
            this.decodePanelGroupBox.TabIndex = 0;
            this.decodePanelGroupBox.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
            // 
            // decodeLabel
            // 
            this.decodeLabel.AutoSize = true;
            this.decodeLabel.Location = new System.Drawing.Point(8, 15);
            this.decodeLabel.Name = "decodeLabel";
            this.decodeLabel.Size = new System.Drawing.Size(45, 13);
            this.decodeLabel.TabIndex = 1;
            this.decodeLabel.Text = "Decode";
            this.decodeLabel.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
            // 
            // decodePanelGroupBoxHeader
            // 
            this.decodePanelGroupBoxHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.decodePanelGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.decodePanelGroupBoxHeader.Name = "decodePanelGroupBoxHeader";
            this.decodePanelGroupBoxHeader.Size = new System.Drawing.Size(58, 10);
            this.decodePanelGroupBoxHeader.TabIndex = 0;
            this.decodePanelGroupBoxHeader.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
            // 
            // activation1Panel
            // 
            this.activation1Panel.Controls.Add(this.activation1Link);
            this.activation1Panel.Controls.Add(this.activation1Label);
            this.activation1Panel.Location = new System.Drawing.Point(383, 18);
            this.activation1Panel.Name = "activation1Panel";
            this.activation1Panel.Size = new System.Drawing.Size(52, 20);
            this.activation1Panel.TabIndex = 3;
            // 
            // activation1Link
            // 
            this.activation1Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.activation1Link.Location = new System.Drawing.Point(0, 18);
            this.activation1Link.Name = "activation1Link";
            this.activation1Link.Size = new System.Drawing.Size(54, 2);
            this.activation1Link.TabIndex = 0;
            // 
            // activation1Label
            // 
            this.activation1Label.AutoSize = true;
            this.activation1Label.Location = new System.Drawing.Point(20, 2);
            this.activation1Label.Name = "activation1Label";
            this.activation1Label.Size = new System.Drawing.Size(13, 13);
            this.activation1Label.TabIndex = 1;
            this.activation1Label.Text = "1";
            // 
            // activation2Panel
            // 
            this.activation2Panel.Controls.Add(this.activation2Link);
            this.activation2Panel.Controls.Add(this.activation2Label);
            this.activation2Panel.Location = new System.Drawing.Point(383, 54);
            this.activation2Panel.Name = "activation2Panel";
            this.activation2Panel.Size = new System.Drawing.Size(52, 20);
            this.activation2Panel.TabIndex = 3;
            // 
            // activation2Link
            // 
            this.activation2Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.activation2Link.Location = new System.Drawing.Point(0, 18);
            this.activation2Link.Name = "activation2Link";
            this.activation2Link.Size = new System.Drawing.Size(54, 2);
            this.activation2Link.TabIndex = 0;
            // 
            // activation2Label
            // 
            this.activation2Label.AutoSize = true;
            this.activation2Label.Location = new System.Drawing.Point(20, 2);
            this.activation2Label.Name = "activation2Label";
            this.activation2Label.Size = new System.Drawing.Size(13, 13);
            this.activation2Label.TabIndex = 1;
            this.activation2Label.Text = "1";
            // 
            // activation3Panel
            // 
            this.activation3Panel.Controls.Add(this.activation3Link);
            this.activation3Panel.Controls.Add(this.activation3Label);
            this.activation3Panel.Location = new System.Drawing.Point(383, 80);
            this.activation3Panel.Name = "activation3Panel";
            this.activation3Panel.Size = new System.Drawing.Size(52, 20);
            this.activation3Panel.TabIndex = 3;
            // 
            // activation3Link
            // 
            this.activation3Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.activation3Link.Location = new System.Drawing.Point(0, 18);
            this.activation3Link.Name = "activation3Link";
            this.activation3Link.Size = new System.Drawing.Size(54, 2);
            this.activation3Link.TabIndex = 0;
            // 
            // activation3Label
            // 
            this.activation3Label.AutoSize = true;
            this.activation3Label.Location = new System.Drawing.Point(20, 2);
            this.activation3Label.Name = "activation3Label";
            this.activation3Label.Size = new System.Drawing.Size(13, 13);
            this.activation3Label.TabIndex = 1;
            this.activation3Label.Text = "1";
            // 
            // activation4Panel
            // 
            this.activation4Panel.Controls.Add(this.activation4Link);
            this.activation4Panel.Controls.Add(this.activation4Label);
            this.activation4Panel.Location = new System.Drawing.Point(383, 106);
            this.activation4Panel.Name = "activation4Panel";
            this.activation4Panel.Size = new System.Drawing.Size(52, 20);
            this.activation4Panel.TabIndex = 3;
            // 
            // activation4Link
            // 
            this.activation4Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.activation4Link.Location = new System.Drawing.Point(0, 18);
            this.activation4Link.Name = "activation4Link";
            this.activation4Link.Size = new System.Drawing.Size(54, 2);
            this.activation4Link.TabIndex = 0;
            // 
            // activation4Label
            // 
            this.activation4Label.AutoSize = true;
            this.activation4Label.Location = new System.Drawing.Point(20, 2);
            this.activation4Label.Name = "activation4Label";
            this.activation4Label.Size = new System.Drawing.Size(13, 13);
            this.activation4Label.TabIndex = 1;
            this.activation4Label.Text = "1";
            // 
            // deactivation2Panel
            // 
            this.deactivation2Panel.Controls.Add(this.deactivation2Link);
            this.deactivation2Panel.Controls.Add(this.deactivation2Label);
            this.deactivation2Panel.Location = new System.Drawing.Point(383, 269);
            this.deactivation2Panel.Name = "deactivation2Panel";
            this.deactivation2Panel.Size = new System.Drawing.Size(52, 20);
            this.deactivation2Panel.TabIndex = 3;
            // 
            // deactivation2Link
            // 
            this.deactivation2Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.deactivation2Link.Location = new System.Drawing.Point(0, 18);
            this.deactivation2Link.Name = "deactivation2Link";
            this.deactivation2Link.Size = new System.Drawing.Size(54, 2);
            this.deactivation2Link.TabIndex = 0;
            // 
            // deactivation2Label
            // 
            this.deactivation2Label.AutoSize = true;
            this.deactivation2Label.Location = new System.Drawing.Point(20, 2);
            this.deactivation2Label.Name = "deactivation2Label";
            this.deactivation2Label.Size = new System.Drawing.Size(13, 13);
            this.deactivation2Label.TabIndex = 1;
            this.deactivation2Label.Text = "1";
            // 
            // deactivation1Panel
            // 
            this.deactivation1Panel.Controls.Add(this.deactivation1Link);
            this.deactivation1Panel.Controls.Add(this.deactivation1Label);
            this.deactivation1Panel.Location = new System.Drawing.Point(383, 221);
            this.deactivation1Panel.Name = "deactivation1Panel";
            this.deactivation1Panel.Size = new System.Drawing.Size(52, 20);
            this.deactivation1Panel.TabIndex = 3;
            // 
            // deactivation1Link
            // 
            this.deactivation1Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.deactivation1Link.Location = new System.Drawing.Point(0, 18);
            this.deactivation1Link.Name = "deactivation1Link";
            this.deactivation1Link.Size = new System.Drawing.Size(54, 2);
            this.deactivation1Link.TabIndex = 0;
            // 
            // deactivation1Label
            // 
            this.deactivation1Label.AutoSize = true;
            this.deactivation1Label.Location = new System.Drawing.Point(20, 2);
            this.deactivation1Label.Name = "deactivation1Label";
            this.deactivation1Label.Size = new System.Drawing.Size(13, 13);
            this.deactivation1Label.TabIndex = 1;
            this.deactivation1Label.Text = "1";
            // 
            // deactivation3Panel
            // 
            this.deactivation3Panel.Controls.Add(this.deactivation3Link);
            this.deactivation3Panel.Controls.Add(this.deactivation3Label);
            this.deactivation3Panel.Location = new System.Drawing.Point(383, 299);
            this.deactivation3Panel.Name = "deactivation3Panel";
            this.deactivation3Panel.Size = new System.Drawing.Size(52, 20);
            this.deactivation3Panel.TabIndex = 3;
            // 
            // deactivation3Link
            // 
            this.deactivation3Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.deactivation3Link.Location = new System.Drawing.Point(0, 18);
            this.deactivation3Link.Name = "deactivation3Link";
            this.deactivation3Link.Size = new System.Drawing.Size(54, 2);
            this.deactivation3Link.TabIndex = 0;
            // 
            // deactivation3Label
            // 
            this.deactivation3Label.AutoSize = true;
            this.deactivation3Label.Location = new System.Drawing.Point(20, 2);
            this.deactivation3Label.Name = "deactivation3Label";
            this.deactivation3Label.Size = new System.Drawing.Size(13, 13);
            this.deactivation3Label.TabIndex = 1;
            this.deactivation3Label.Text = "1";
            // 
            // deactivation4Panel
            // 
            this.deactivation4Panel.Controls.Add(this.deactivation4Link);
            this.deactivation4Panel.Controls.Add(this.deactivation4Label);
            this.deactivation4Panel.Location = new System.Drawing.Point(383, 324);
            this.deactivation4Panel.Name = "deactivation4Panel";
            this.deactivation4Panel.Size = new System.Drawing.Size(52, 20);
            this.deactivation4Panel.TabIndex = 3;
            // 
            // deactivation4Link
            // 
            this.deactivation4Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.deactivation4Link.Location = new System.Drawing.Point(0, 18);
            this.deactivation4Link.Name = "deactivation4Link";
            this.deactivation4Link.Size = new System.Drawing.Size(54, 2);
            this.deactivation4Link.TabIndex = 0;
            // 
            // deactivation4Label
            // 
            this.deactivation4Label.AutoSize = true;
            this.deactivation4Label.Location = new System.Drawing.Point(20, 2);
            this.deactivation4Label.Name = "deactivation4Label";
            this.deactivation4Label.Size = new System.Drawing.Size(13, 13);
            this.deactivation4Label.TabIndex = 1;
            this.deactivation4Label.Text = "1";
            // 
            // deactivation5Panel
            // 
            this.deactivation5Panel.Controls.Add(this.deactivation5Link);
            this.deactivation5Panel.Controls.Add(this.deactivation5Label);
            this.deactivation5Panel.Location = new System.Drawing.Point(383, 350);
            this.deactivation5Panel.Name = "deactivation5Panel";
            this.deactivation5Panel.Size = new System.Drawing.Size(52, 20);
            this.deactivation5Panel.TabIndex = 3;
            // 
            // deactivation5Link
            // 
            this.deactivation5Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.deactivation5Link.Location = new System.Drawing.Point(0, 18);
            this.deactivation5Link.Name = "deactivation5Link";
            this.deactivation5Link.Size = new System.Drawing.Size(54, 2);
            this.deactivation5Link.TabIndex = 0;
            // 
            // deactivation5Label
            // 
            this.deactivation5Label.AutoSize = true;
            this.deactivation5Label.Location = new System.Drawing.Point(20, 5);
            this.deactivation5Label.Name = "deactivation5Label";
            this.deactivation5Label.Size = new System.Drawing.Size(13, 13);
            this.deactivation5Label.TabIndex = 1;
            this.deactivation5Label.Text = "1";
            // 
            // link1Panel
            // 
            this.link1Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link1Panel.Location = new System.Drawing.Point(470, 76);
            this.link1Panel.Name = "link1Panel";
            this.link1Panel.Size = new System.Drawing.Size(35, 2);
            this.link1Panel.TabIndex = 4;
            // 
            // link2Panel
            // 
            this.link2Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link2Panel.Location = new System.Drawing.Point(453, 293);
            this.link2Panel.Name = "link2Panel";
            this.link2Panel.Size = new System.Drawing.Size(54, 2);
            this.link2Panel.TabIndex = 4;
            // 
            // link3Panel
            // 
            this.link3Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link3Panel.Location = new System.Drawing.Point(505, 142);
            this.link3Panel.Name = "link3Panel";
            this.link3Panel.Size = new System.Drawing.Size(54, 2);
            this.link3Panel.TabIndex = 4;
            // 
            // link4Panel
            // 
            this.link4Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link4Panel.Location = new System.Drawing.Point(505, 202);
            this.link4Panel.Name = "link4Panel";
            this.link4Panel.Size = new System.Drawing.Size(54, 2);
            this.link4Panel.TabIndex = 4;
            // 
            // link5Panel
            // 
            this.link5Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link5Panel.Location = new System.Drawing.Point(584, 172);
            this.link5Panel.Name = "link5Panel";
            this.link5Panel.Size = new System.Drawing.Size(54, 2);
            this.link5Panel.TabIndex = 4;
            // 
            // link6Panel
            // 
            this.link6Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link6Panel.Location = new System.Drawing.Point(505, 76);
            this.link6Panel.Name = "link6Panel";
            this.link6Panel.Size = new System.Drawing.Size(2, 66);
            this.link6Panel.TabIndex = 4;
            // 
            // link7Panel
            // 
            this.link7Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.link7Panel.Location = new System.Drawing.Point(505, 202);
            this.link7Panel.Name = "link7Panel";
            this.link7Panel.Size = new System.Drawing.Size(2, 91);
            this.link7Panel.TabIndex = 4;
            // 
            // DecodeControlCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(700, 396);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodePanelGroupBox);
            this.Controls.Add(this.activationGroupBox);
            this.Controls.Add(this.flipFlopPanel);
            this.Controls.Add(this.link5Panel);
            this.Controls.Add(this.deactivationORPanel);
            this.Controls.Add(this.activationORPanel);
            this.Controls.Add(this.deactivationGroupBox);
            this.Controls.Add(this.activation4Panel);
            this.Controls.Add(this.activation3Panel);
            this.Controls.Add(this.activation2Panel);
            this.Controls.Add(this.activation1Panel);
            this.Controls.Add(this.deactivation1Panel);
            this.Controls.Add(this.deactivation2Panel);
            this.Controls.Add(this.deactivation3Panel);
            this.Controls.Add(this.deactivation4Panel);
            this.Controls.Add(this.deactivation5Panel);
            this.Controls.Add(this.link2Panel);
            this.Controls.Add(this.link4Panel);
            this.Controls.Add(this.link3Panel);
            this.Controls.Add(this.link7Panel);
            this.Controls.Add(this.link6Panel);
            this.Controls.Add(this.link1Panel);
            this.Name = "DecodeControlCtrl";
            this.Size = new System.Drawing.Size(700, 414);
            this.activationGroupBox.ResumeLayout(false);
            this.activationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activationSensorFunctionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decodeDelayTimeCtrl.EditCtrl)).EndInit();
            this.deactivationGroupBox.ResumeLayout(false);
            this.deactivationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deactivationSensorFunctionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decodeTimeoutTimeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansWithoutDataCtrl.EditCtrl)).EndInit();
            this.activationORPanel.ResumeLayout(false);
            this.activationORPanel.PerformLayout();
            this.deactivationORPanel.ResumeLayout(false);
            this.deactivationORPanel.PerformLayout();
            this.flipFlopPanel.ResumeLayout(false);
            this.flipFlopPanel.PerformLayout();
            this.decodePanelGroupBox.ResumeLayout(false);
            this.decodePanelGroupBox.PerformLayout();
            this.activation1Panel.ResumeLayout(false);
            this.activation1Panel.PerformLayout();
            this.activation2Panel.ResumeLayout(false);
            this.activation2Panel.PerformLayout();
            this.activation3Panel.ResumeLayout(false);
            this.activation3Panel.PerformLayout();
            this.activation4Panel.ResumeLayout(false);
            this.activation4Panel.PerformLayout();
            this.deactivation2Panel.ResumeLayout(false);
            this.deactivation2Panel.PerformLayout();
            this.deactivation1Panel.ResumeLayout(false);
            this.deactivation1Panel.PerformLayout();
            this.deactivation3Panel.ResumeLayout(false);
            this.deactivation3Panel.PerformLayout();
            this.deactivation4Panel.ResumeLayout(false);
            this.deactivation4Panel.PerformLayout();
            this.deactivation5Panel.ResumeLayout(false);
            this.deactivation5Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
