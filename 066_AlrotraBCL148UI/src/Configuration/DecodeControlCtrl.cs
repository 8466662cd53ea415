/*
 * Wires a configuration page that shows decode activation and deactivation conditions as a small
 * logic diagram and binds its edit controls to parameters through ParameterControlService and
 * DataService. The constructor builds the controls, registers UpdateParameterControls as the
 * service's refresh callback, then binds each control to its parameter id. Each numeric condition
 * has a checkbox beside it: a value above zero means the condition is on, and the checkbox and
 * value handlers keep the two in step. UpdateFunctionLinks then shows or hides the connector
 * panels to match the sensor enable bit and those checkboxes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Common;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;

namespace Alrotra.BCL148UI.Configuration
{
  public partial class DecodeControlCtrl : ConfigBaseCtrl
  {
    #region Controls

    /// <summary>
    /// Both stay null if the lookup or cast below throws, which turns off the sensor image and the
    /// first activation link.
    /// </summary>
    private BitParameter sensorEnableParameter;
    private BitParameter sensorInvertedParameter;

    #endregion

    #region Construction

    /// <summary>
    /// InitializeComponent must run first, because InitializeContent writes to and subscribes on
    /// the controls it creates.
    /// </summary>
    public DecodeControlCtrl(Lookup lookup)
      : base(lookup)
    {
      InitializeComponent();
      ParameterControlService.UpdateControlsCallback = UpdateParameterControls;
      InitializeContent();
    }

    #endregion

    #region Public Methods and Operators

    protected override void OnParentChanged(EventArgs e)
    {
      // Subscribes to save and parameter-change events only while the page sits in a parent, and
      // unsubscribes when it is removed. Each attach also clears modified flags and reloads the
      // controls from current values.
      if (Parent != null)
      {
        EventClient.OnAfterSave += OnAfterSave;
        EventClient.OnParameterValueChanged += OnParameterValueChanged;
        ParameterControlService.ResetAllModifiedStates();
        ParameterControlService.UpdateControls();
      }
      else
      {
        EventClient.OnAfterSave -= OnAfterSave;
        EventClient.OnParameterValueChanged -= OnParameterValueChanged;
      }
      base.OnParentChanged(e);
    }

    #endregion

    #region Private Methods and Operators

    private void InitializeContent()
    {
      // Switching Input

      try
      {
        // If the first lookup succeeds and the second throws, sensorEnableParameter stays set and
        // sensorInvertedParameter stays null. UpdateSensorImage then does nothing, but
        // UpdateFunctionLinks still reads the enable bit.
        sensorEnableParameter = (BitParameter)DataService.GetParameterById("io_sensor.sensor0.enable");
        sensorInvertedParameter = (BitParameter)DataService.GetParameterById("io_sensor.sensor0.inversion");
      }
      catch
      {
        activationSensorFunctionPictureBox.Visible = false;
      }
      var binaryCharacterInput = DataService.GetString("io_sensor.switching_input");
      toolTip.SetToolTip(activationSensorFunctionPictureBox, binaryCharacterInput);

      // Decode

      decodeLabel.Text = DataService.GetString("decode");
      // The same tooltip is set on the panel, its header strip and its label, because all three
      // take the click that opens the decode node.
      toolTip.SetToolTip(decodePanelGroupBox, decodeLabel.Text);
      toolTip.SetToolTip(decodePanelGroupBoxHeader, decodeLabel.Text);
      toolTip.SetToolTip(decodeLabel, decodeLabel.Text);

      // Activation Group

      InitializeActivationGroupBox();

      // Deactivation Group

      InitializeDeactivationGroupBox();

      activationORLabel.Text = DataService.GetString("logical_or");
      deactivationORLabel.Text = DataService.GetString("logical_or");
    }

    private void InitializeActivationGroupBox()
    {
      activationGroupBox.Text = DataService.GetString("control.activation");
      sensorActivationFunctionLabel.Text = DataService.GetString("control.activation.sensor_function");

      // Sensor Enable

      ParameterControlService.InitParameterControl(activationSensorEnableCtrl, "io_sensor.sensor0.enable");
      activationSensorEnableCtrl.CheckBox.Text = string.Empty;
      // The checkbox text is cleared, so the label beside the control names the setting instead.
      activationSensorEnableCtrl.CheckBox.CheckStateChanged += OnControlValueChanged; // Fires only when also check state changes

      // Sensor Function

      ParameterControlService.InitParameterControl(activationCharacterCtrl, "control.activation.sensor0_char_on");
      // The sensor-function selector is shown for reading only; it stays disabled.
      activationCharacterCtrl.Enabled = false;

      // Decode Delay Time

      ParameterControlService.InitParameterControl(decodeDelayTimeCtrl, "control.activation.decode_delay_time", "* 100 ms");
      decodeDelayTimeCtrl.EditCtrl.ValueChanged += OnDelayTimeValueChanged;
      decodeDelayTimeEnabledCheck.CheckedChanged += OnDelayTimeEnabledCheckCheckedChanged;
    }

    private void InitializeDeactivationGroupBox()
    {
      deactivationGroupBox.Text = DataService.GetString("control.deactivation");

      // Result

      ParameterControlService.InitParameterControl(deactivationCharacterCtrl, "control.deactivation.sensor0_char_off");
      deactivationCharacterCtrl.Enabled = false;

      // Decode Timeout Time

      ParameterControlService.InitParameterControl(decodeTimeoutTimeCtrl, "control.deactivation.decode_timeout_time", "* 100 ms");
      decodeTimeoutTimeCtrl.EditCtrl.ValueChanged += OnDecodeTimeoutDataValueChanged;
      decodeTimeoutTimeEnabledCheck.CheckedChanged += OnDecodeTimeoutTimeEnabledCheckCheckedChanged;

      // No Decode Data

      ParameterControlService.InitParameterControl(scansWithoutDataCtrl, "control.deactivation.scans_without_data");
      scansWithoutDataCtrl.EditCtrl.ValueChanged += OnScansWithoutDataValueChanged;
      scansWithoutDataEnabledCheck.CheckedChanged += OnScansWithoutDataEnabledCheckCheckedChanged;
    }

    /// <summary>
    /// Runs as the service's refresh callback. Each condition's enabled state and checkbox come
    /// from its value: for example, a loaded delay of 3 enables the field and checks the box, and 0
    /// leaves both off. Setting Checked fires the checkbox handler, which changes no value here,
    /// because Enabled already matches the value.
    /// </summary>
    private void UpdateParameterControls()
    {
      // Decode Delay Time

      decodeDelayTimeCtrl.EditCtrl.Enabled = decodeDelayTimeCtrl.EditCtrl.Value > decimal.Zero;
      decodeDelayTimeEnabledCheck.Checked = decodeDelayTimeCtrl.EditCtrl.Enabled;

      // Decode Timeout Time

      decodeTimeoutTimeCtrl.EditCtrl.Enabled = decodeTimeoutTimeCtrl.EditCtrl.Value > decimal.Zero;
      decodeTimeoutTimeEnabledCheck.Checked = decodeTimeoutTimeCtrl.EditCtrl.Enabled;

      // Scans without data

      scansWithoutDataCtrl.EditCtrl.Enabled = scansWithoutDataCtrl.EditCtrl.Value > decimal.Zero;
      scansWithoutDataEnabledCheck.Checked = scansWithoutDataCtrl.EditCtrl.Enabled;

      UpdateSensorImage();
      UpdateFunctionLinks();
    }

    private void UpdateSensorImage()
    {
      // The image needs both bits. Enable off gives "no_function"; enable on with inversion gives
      // "falling_edge", otherwise "rising_edge". These keys match the names given to the image
      // list entries.
      if (sensorEnableParameter != null && sensorInvertedParameter != null)
      {
        var imageKey = "no_function";
        if (sensorEnableParameter.TempValue)
        {
          imageKey = sensorInvertedParameter.TempValue ? "falling_edge" : "rising_edge";
        }
        activationSensorFunctionPictureBox.Image = sensorFunctionImageList.Images[imageKey];
      }
    }

    #endregion

    #region Event Handlers

    private void OnDelayTimeEnabledCheckCheckedChanged(object sender, EventArgs eventArgs)
    {
      // Decode Time Control

      decodeDelayTimeCtrl.EditCtrl.Enabled = decodeDelayTimeEnabledCheck.Checked;
      // A value of zero means the condition is off, so unchecking writes 0; checking an empty field
      // writes the smallest nonzero value, 1 (100 ms at "* 100 ms"), and keeps a value it already
      // holds (an uploaded one checks the box too). The ValueChanged handler then derives the same
      // checked state, so the two handlers settle instead of looping.
      SetEnabledValue(decodeDelayTimeCtrl.EditCtrl, 1);

      // The value handlers do not redraw the links. A value edit reaches this method only when it
      // flips the checkbox and so fires this handler.
      UpdateFunctionLinks();
    }

    /// <summary>
    /// Mirrors a typed or loaded value onto the checkbox. Typing 0 unchecks the box and disables
    /// the field, and the checkbox handler then writes 0 again, which changes nothing.
    /// </summary>
    private void OnDelayTimeValueChanged(object sender, EventArgs eventArgs)
    {
      decodeDelayTimeCtrl.EditCtrl.Enabled = decodeDelayTimeCtrl.EditCtrl.Value > decimal.Zero;
      decodeDelayTimeEnabledCheck.Checked = decodeDelayTimeCtrl.EditCtrl.Enabled;
    }

    private void OnDecodeTimeoutTimeEnabledCheckCheckedChanged(object sender, EventArgs eventArgs)
    {
      decodeTimeoutTimeCtrl.EditCtrl.Enabled = decodeTimeoutTimeEnabledCheck.Checked;
      // Uses the same rule as the delay: a start value of 1 when the box is checked on an empty
      // field, and 0 when it is unchecked.
      SetEnabledValue(decodeTimeoutTimeCtrl.EditCtrl, 1);
      UpdateFunctionLinks();
    }

    private void OnDecodeTimeoutDataValueChanged(object sender, EventArgs eventArgs)
    {
      decodeTimeoutTimeCtrl.EditCtrl.Enabled = decodeTimeoutTimeCtrl.EditCtrl.Value > decimal.Zero;
      decodeTimeoutTimeEnabledCheck.Checked = decodeTimeoutTimeCtrl.EditCtrl.Enabled;
    }

    private void OnScansWithoutDataEnabledCheckCheckedChanged(object sender, EventArgs eventArgs)
    {
      scansWithoutDataCtrl.EditCtrl.Enabled = scansWithoutDataEnabledCheck.Checked;
      // Checking the box on an empty field starts the scan count at 10, not 1. Zero still means off.
      SetEnabledValue(scansWithoutDataCtrl.EditCtrl, 10);
      UpdateFunctionLinks();
    }

    private void OnScansWithoutDataValueChanged(object sender, EventArgs eventArgs)
    {
      scansWithoutDataCtrl.EditCtrl.Enabled = scansWithoutDataCtrl.EditCtrl.Value > decimal.Zero;
      scansWithoutDataEnabledCheck.Checked = scansWithoutDataCtrl.EditCtrl.Enabled;
    }

    /// <summary>
    /// The enable boxes' rule: an unchecked box writes 0 (off); a checked one writes its start value
    /// into an empty field and keeps a value the field already holds.
    /// </summary>
    private static void SetEnabledValue(NumericUpDown editCtrl, decimal startValue)
    {
      // The field's Enabled flag must already be set from the checkbox before this runs. This
      // method reads that flag, not the checkbox.
      if (!editCtrl.Enabled)
        editCtrl.Value = 0;
      else if (editCtrl.Value == 0)
        editCtrl.Value = startValue;
    }

    private void OnSensorFunctionImageClick(object sender, EventArgs e)
    {
      // Searches the whole tree for the first node with this key. If none is found, the click does
      // nothing.
      var sensorFunctionTreeNode = TreeView.Nodes.Find("Config-Sensor", true).FirstOrDefault();
      if (sensorFunctionTreeNode != null)
      {
        TreeView.SelectedNode = sensorFunctionTreeNode;
      }
    }

    /// <summary>
    /// Wired to the decode panel, its header and its label, so a click anywhere on the block
    /// selects the decode node.
    /// </summary>
    private void OnDecodeGroupBoxClick(object sender, EventArgs e)
    {
      var sensorFunctionTreeNode = TreeView.Nodes.Find("Config-Decode", true).FirstOrDefault();
      if (sensorFunctionTreeNode != null)
      {
        TreeView.SelectedNode = sensorFunctionTreeNode;
      }
    }

    /// <summary>
    /// Highlights the picture box on hover as a click cue. MouseLeave restores the transparent
    /// background set in the designer.
    /// </summary>
    private void OnSensorFunctionPictureBox_MouseHover(object sender, EventArgs e)
    {
      var pictureBox = sender as PictureBox;
      if (pictureBox != null)
      {
        pictureBox.BackColor = SystemColors.ActiveBorder;
      }
    }

    private void OnSensorFunctionPictureBox_MouseLeave(object sender, EventArgs e)
    {
      var pictureBox = sender as PictureBox;
      if (pictureBox != null)
      {
        pictureBox.BackColor = Color.Transparent;
      }
    }

    /// <summary>
    /// Sends the checkbox state through DataService first, then redraws the sensor image and links
    /// from the parameter values.
    /// </summary>
    private void OnControlValueChanged(object sender, EventArgs e)
    {
      DataService.UpdateParamCtrl(activationSensorEnableCtrl);
      UpdateSensorImage();
      UpdateFunctionLinks();
    }

    #endregion

    #region Functions links

    /// <summary>
    /// Only the panels set here follow the current settings. activation2Panel and
    /// deactivation5Panel are always hidden, while activation3Panel and deactivation2Panel keep
    /// their designer visibility.
    /// </summary>
    private void UpdateFunctionLinks()
    {
      activation1Panel.Visible = sensorEnableParameter != null && sensorEnableParameter.TempValue;
      activation2Panel.Visible = false;
      activation4Panel.Visible = decodeDelayTimeEnabledCheck.Checked;
      deactivation3Panel.Visible = decodeTimeoutTimeEnabledCheck.Checked;
      deactivation4Panel.Visible = scansWithoutDataEnabledCheck.Checked;
      deactivation5Panel.Visible = false;
    }

    #endregion
  }
}
