/*
 * Shows a settings panel of eight drop-down parameter controls in two group boxes, and
 * ParameterControlService binds, refreshes and resets them. The constructor builds the layout,
 * then binds each control to a parameter id, which sets its displayed name and registers it under
 * that id. When the panel is attached to a parent, it subscribes to save and value-change events,
 * sets the caption, clears modified flags and refreshes every registered control; on detach it
 * unsubscribes. ParameterControlService gets its IParameterDataService from the lookup, keeps
 * registered controls in a dictionary and runs optional callbacks after each refresh or reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using Telnelin.Services;
using Alrotra.PT.Parameter;

namespace Alrotra.BCL148UI.Configuration
{
    /// <summary>
    /// configure bar code label
    /// </summary>
    public class OutputProperties : ConfigBaseCtrl
    {
        #region Members

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// Formatter modes group box and controls
        private Ixmerix.UIControlLibrary.LeGroupBox formatModesGroupBox;
        /// <summary>
        /// Bound in InitializeFormatModesGroupBox to the four output.formatter_modes parameter ids;
        /// the layout stacks them 26 pixels apart at y = 24, 50, 76 and 102.
        /// </summary>
        private SelectParamCtrl messageModeCtrl;
        private SelectParamCtrl separatorModeCtrl;
        private SelectParamCtrl addressAlignmentModeCtrl;
        private SelectParamCtrl outputLengthModeCtrl;

        /// Format Characters group box and controls
        private Ixmerix.UIControlLibrary.LeGroupBox formatCharacterGroupBox;
        /// <summary>
        /// Bound in InitializeFormatCharcterGroupBox. The layout places them as a two-by-two grid:
        /// header controls on row y = 24, separator and good-read controls on row y = 52, left
        /// column x = 65 and right column x = 364.
        /// </summary>
        private SelectParamCtrl outputHeader1Ctrl;
        private SelectParamCtrl labelHeader1Ctrl;
        private SelectParamCtrl goodReadCharCtrl;
        private SelectParamCtrl separatorCtrl;

        #endregion Members

        #region public

        public OutputProperties(Lookup lookup)
            :base(lookup)
        {
            // Must run first, because the two Initialize...GroupBox calls below use the controls
            // it creates and would otherwise find null fields.
            InitializeComponent();

            InitializeFormatModesGroupBox();
            InitializeFormatCharcterGroupBox();
        }

        /// <summary>
        /// Parent control is attched/ Detached With WorkSpace
        /// at that time we ned to intialize/Uninitialize the event Handlers here.
        /// </summary>
        /// <param name="args">EvendArgs</param>
        protected override void OnParentChanged(EventArgs args)
        {
            // Parent becomes non-null on attach and null on detach, so handlers are added and
            // removed in matching pairs across attach/detach cycles.
            if (this.Parent != null)
            {
                //Event Handler declaration
                this.EventClient.OnAfterSave += this.OnAfterSave;
                this.EventClient.OnParameterValueChanged += this.OnParameterValueChanged;

                //Set Caption Name
                this.m_parentAppPanel.CaptionPanel.Text = "Decode - Common Properties";

                // Clearing the modified flags first means the refresh that follows shows the
                // stored values with no control marked as changed. ResetAllModifiedStates already
                // re-reads numeric, select and check controls, and UpdateControls also covers text
                // controls and fires the update callback.
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                //Un-register event handlers
                this.EventClient.OnAfterSave -= this.OnAfterSave;
                this.EventClient.OnParameterValueChanged -= this.OnParameterValueChanged;
            }
            // The base handler runs after either subscription or unsubscription.
            base.OnParentChanged(args);
        }

        /// <summary>
        /// Initialize "formatModesGroupBox" GroupBox
        /// </summary>
        private void InitializeFormatModesGroupBox()
        {
            this.formatModesGroupBox.Text = DataService.GetString("output.formatter_modes");
            // Each id serves both as the key for the control's displayed name text and as the
            // parameter the control is bound to.
            ParameterControlService.InitParameterControl(this.messageModeCtrl, "output.formatter_modes.message_mode");
            ParameterControlService.InitParameterControl(this.separatorModeCtrl, "output.formatter_modes.single_separator_char_mode");
            ParameterControlService.InitParameterControl(this.addressAlignmentModeCtrl, "output.formatter_modes.align_address_mode");
            ParameterControlService.InitParameterControl(this.outputLengthModeCtrl, "output.formatter_modes.output_length_mode");
        }

        /// <summary>
        /// Initialize "formatCharacterGroupBox" GroupBox
        /// </summary>
        private void InitializeFormatCharcterGroupBox()
        {
            this.formatCharacterGroupBox.Text = DataService.GetString("output.formatter_characters");
            ParameterControlService.InitParameterControl(this.outputHeader1Ctrl, "output.formatter_characters.output_header_token1");
            ParameterControlService.InitParameterControl(this.labelHeader1Ctrl, "output.formatter_characters.label_header_token1");
            ParameterControlService.InitParameterControl(this.separatorCtrl, "output.formatter_characters.label_separater_token");
            ParameterControlService.InitParameterControl(this.goodReadCharCtrl, "output.formatter_characters.good_read_char");
        }

        #endregion public

        #region Private
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases managed components; with disposing false the call
            // goes straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.formatModesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.messageModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.separatorModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.addressAlignmentModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.outputLengthModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.formatCharacterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.outputHeader1Ctrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.goodReadCharCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.separatorCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.labelHeader1Ctrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.formatModesGroupBox.SuspendLayout();
            this.formatCharacterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // formatModesGroupBox
            // 
            this.formatModesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.formatModesGroupBox.Controls.Add(this.messageModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.separatorModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.addressAlignmentModeCtrl);
            this.formatModesGroupBox.Controls.Add(this.outputLengthModeCtrl);
            this.formatModesGroupBox.Location = new System.Drawing.Point(10, 10);
            this.formatModesGroupBox.Name = "formatModesGroupBox";
            this.formatModesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.formatModesGroupBox.Size = new System.Drawing.Size(680, 138);
            this.formatModesGroupBox.TabIndex = 0;
            this.formatModesGroupBox.Text = "formatModesGroupBox";
            // 
            // messageModeCtrl
            // 
            this.messageModeCtrl.AutoSize = true;
            this.messageModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.messageModeCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.messageModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.messageModeCtrl.EditCtrl.FormattingEnabled = true;
            this.messageModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.messageModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.messageModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.messageModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.messageModeCtrl.EditCtrl.TabIndex = 4;
            this.messageModeCtrl.Location = new System.Drawing.Point(62, 24);
            this.messageModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.messageModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.messageModeCtrl.Name = "messageModeCtrl";
            this.messageModeCtrl.ParamCtrlEnabled = true;
            this.messageModeCtrl.ParamStatusLeft = 242;
            this.messageModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.messageModeCtrl.TabIndex = 1;
            // 
            // separatorModeCtrl
            // 
            this.separatorModeCtrl.AutoSize = true;
            this.separatorModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.separatorModeCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.separatorModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.separatorModeCtrl.EditCtrl.FormattingEnabled = true;
            this.separatorModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.separatorModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.separatorModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.separatorModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.separatorModeCtrl.EditCtrl.TabIndex = 4;
            this.separatorModeCtrl.Location = new System.Drawing.Point(62, 50);
            this.separatorModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.separatorModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.separatorModeCtrl.Name = "separatorModeCtrl";
            this.separatorModeCtrl.ParamCtrlEnabled = true;
            this.separatorModeCtrl.ParamStatusLeft = 242;
            this.separatorModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.separatorModeCtrl.TabIndex = 1;
            // 
            // addressAlignmentModeCtrl
            // 
            this.addressAlignmentModeCtrl.AutoSize = true;
            this.addressAlignmentModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.addressAlignmentModeCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.addressAlignmentModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressAlignmentModeCtrl.EditCtrl.FormattingEnabled = true;
            this.addressAlignmentModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.addressAlignmentModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.addressAlignmentModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.addressAlignmentModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.addressAlignmentModeCtrl.EditCtrl.TabIndex = 4;
            this.addressAlignmentModeCtrl.Location = new System.Drawing.Point(62, 76);
            this.addressAlignmentModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.addressAlignmentModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.addressAlignmentModeCtrl.Name = "addressAlignmentModeCtrl";
            this.addressAlignmentModeCtrl.ParamCtrlEnabled = true;
            this.addressAlignmentModeCtrl.ParamStatusLeft = 242;
            this.addressAlignmentModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.addressAlignmentModeCtrl.TabIndex = 1;
            // 
            // outputLengthModeCtrl
            // 
            this.outputLengthModeCtrl.AutoSize = true;
            this.outputLengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputLengthModeCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.outputLengthModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputLengthModeCtrl.EditCtrl.FormattingEnabled = true;
            this.outputLengthModeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.outputLengthModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputLengthModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputLengthModeCtrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            this.outputLengthModeCtrl.EditCtrl.TabIndex = 4;
            this.outputLengthModeCtrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outputLengthModeCtrl.Location = new System.Drawing.Point(62, 102);
            this.outputLengthModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputLengthModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputLengthModeCtrl.Name = "outputLengthModeCtrl";
            this.outputLengthModeCtrl.ParamCtrlEnabled = true;
            this.outputLengthModeCtrl.ParamStatusLeft = 242;
            this.outputLengthModeCtrl.Size = new System.Drawing.Size(561, 24);
            this.outputLengthModeCtrl.TabIndex = 1;
            // 
            // formatCharacterGroupBox
            // 
            this.formatCharacterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.formatCharacterGroupBox.Controls.Add(this.outputHeader1Ctrl);
            this.formatCharacterGroupBox.Controls.Add(this.goodReadCharCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.separatorCtrl);
            this.formatCharacterGroupBox.Controls.Add(this.labelHeader1Ctrl);
            this.formatCharacterGroupBox.Location = new System.Drawing.Point(10, 153);
            this.formatCharacterGroupBox.Name = "formatCharacterGroupBox";
            this.formatCharacterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.formatCharacterGroupBox.Size = new System.Drawing.Size(680, 88);
            this.formatCharacterGroupBox.TabIndex = 0;
            this.formatCharacterGroupBox.Text = "formatCharacterGroupBox";
            // 
            // outputHeader1Ctrl
            // 
            this.outputHeader1Ctrl.AutoSize = true;
            this.outputHeader1Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.outputHeader1Ctrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.outputHeader1Ctrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputHeader1Ctrl.EditCtrl.FormattingEnabled = true;
            this.outputHeader1Ctrl.EditCtrl.Location = new System.Drawing.Point(149, 2);
            this.outputHeader1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputHeader1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputHeader1Ctrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.outputHeader1Ctrl.EditCtrl.TabIndex = 4;
            this.outputHeader1Ctrl.Location = new System.Drawing.Point(65, 24);
            this.outputHeader1Ctrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputHeader1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputHeader1Ctrl.Name = "outputHeader1Ctrl";
            this.outputHeader1Ctrl.ParamCtrlEnabled = true;
            this.outputHeader1Ctrl.ParamStatusLeft = 118;
            this.outputHeader1Ctrl.Size = new System.Drawing.Size(237, 24);
            this.outputHeader1Ctrl.TabIndex = 1;
            // 
            // goodReadCharCtrl
            // 
            this.goodReadCharCtrl.AutoSize = true;
            this.goodReadCharCtrl.BackColor = System.Drawing.Color.Transparent;
            this.goodReadCharCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.goodReadCharCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goodReadCharCtrl.EditCtrl.FormattingEnabled = true;
            this.goodReadCharCtrl.EditCtrl.Location = new System.Drawing.Point(169, 2);
            this.goodReadCharCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.goodReadCharCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.goodReadCharCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.goodReadCharCtrl.EditCtrl.TabIndex = 4;
            this.goodReadCharCtrl.Location = new System.Drawing.Point(364, 52);
            this.goodReadCharCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.goodReadCharCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.goodReadCharCtrl.Name = "badReadCharCtrl";
            this.goodReadCharCtrl.ParamCtrlEnabled = true;
            this.goodReadCharCtrl.ParamStatusLeft = 138;
            this.goodReadCharCtrl.Size = new System.Drawing.Size(257, 24);
            this.goodReadCharCtrl.TabIndex = 1;
            // 
            // separatorCtrl
            // 
            this.separatorCtrl.AutoSize = true;
            this.separatorCtrl.BackColor = System.Drawing.Color.Transparent;
            this.separatorCtrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.separatorCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.separatorCtrl.EditCtrl.FormattingEnabled = true;
            this.separatorCtrl.EditCtrl.Location = new System.Drawing.Point(149, 2);
            this.separatorCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.separatorCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.separatorCtrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.separatorCtrl.EditCtrl.TabIndex = 4;
            this.separatorCtrl.Location = new System.Drawing.Point(65, 52);
            this.separatorCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.separatorCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.separatorCtrl.Name = "separatorCtrl";
            this.separatorCtrl.ParamCtrlEnabled = true;
            this.separatorCtrl.ParamStatusLeft = 118;
            this.separatorCtrl.Size = new System.Drawing.Size(237, 24);
            this.separatorCtrl.TabIndex = 1;
            // 
            // labelHeader1Ctrl
            // 
            this.labelHeader1Ctrl.AutoSize = true;
            this.labelHeader1Ctrl.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader1Ctrl.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            this.labelHeader1Ctrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.labelHeader1Ctrl.EditCtrl.FormattingEnabled = true;
            this.labelHeader1Ctrl.EditCtrl.Location = new System.Drawing.Point(169, 2);
            this.labelHeader1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.labelHeader1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.labelHeader1Ctrl.EditCtrl.Size = new System.Drawing.Size(80, 21);
            this.labelHeader1Ctrl.EditCtrl.TabIndex = 4;
            this.labelHeader1Ctrl.Location = new System.Drawing.Point(364, 24);
            this.labelHeader1Ctrl.Margin = new System.Windows.Forms.Padding(0);
            this.labelHeader1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.labelHeader1Ctrl.Name = "labelHeader1Ctrl";
            this.labelHeader1Ctrl.ParamCtrlEnabled = true;
            this.labelHeader1Ctrl.ParamStatusLeft = 138;
            this.labelHeader1Ctrl.Size = new System.Drawing.Size(257, 24);
            this.labelHeader1Ctrl.TabIndex = 1;
            // 
            // OutputProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(640, 350);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.formatCharacterGroupBox);
            this.Controls.Add(this.formatModesGroupBox);
            this.Name = "OutputProperties";
            this.Size = new System.Drawing.Size(700, 555);
            this.formatModesGroupBox.ResumeLayout(false);
            this.formatModesGroupBox.PerformLayout();
            this.formatCharacterGroupBox.ResumeLayout(false);
            this.formatCharacterGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Designer generated code

        #endregion Private
    }

    /// <summary>
    /// Parameter Control service class provides common reusable sevices for parameter controls and tool bar commands
    /// </summary>
    public class ParameterControlService
    {
        #region Interface

        /// <summary>
        /// Invoked, when set, at the end of every UpdateControls pass.
        /// </summary>
        public delegate void OnUpdateControlsCallback();

        /// <summary>
        /// Invoked, when set, at the end of ResetAllModifiedStates.
        /// </summary>
        public delegate void OnResetModifiedStateCallback();

        #endregion Interface

        #region Members

        /// Services instances used
        private IParameterDataService dataService = null; 
        private Lookup lookup = null;

        /// Stores all the controls in the view
        private Dictionary<string, Control> parameterControls;

        /// Tool bar Command
        private LeToolStripButton factoryDefaultToolBtn;

        private OnUpdateControlsCallback onUpdateControlsCb;
        private OnResetModifiedStateCallback onResetModifiedStateCb;

        #endregion Members


        #region public

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterControlService(Lookup lookup)
        {
            this.lookup = lookup;

            // With a null lookup no dictionary, data service or tool button is created;
            // InitParameterControl then fails inside its try and disables each control it is
            // given.
            if (this.lookup != null)
            {
                parameterControls = new Dictionary<string, Control>();
                this.dataService = this.lookup.LookFor<IParameterDataService>();
                InitResetToFactoryDefaultToolButton();
            }
        }

        /// <summary>
        /// tool bar command
        /// </summary>
        public LeToolStripButton FactorDefaultToolBarButton
        {
            get
            {
                // Created here only if the constructor did not create it.
                if (factoryDefaultToolBtn == null)
                    InitResetToFactoryDefaultToolButton();

                return factoryDefaultToolBtn;
            }
        }

        public OnUpdateControlsCallback UpdateControlsCallback
        {
            get { return onUpdateControlsCb; }
            set { onUpdateControlsCb = value; }
        }

        public OnResetModifiedStateCallback ResetModifiedStateCallback
        {
            get { return onResetModifiedStateCb; }
            set { onResetModifiedStateCb = value; }
        }

        public void InitParameterControl(UserControl ctrl, string id)
        {
            // Binds with an empty unit text.
            InitParameterControl(ctrl, id, string.Empty);
        }

        /// <summary>
        /// Initialize the parameter controls with data from dataservice
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="id"></param>
        public void InitParameterControl(UserControl ctrl, string id, string unit)
        {
            // Both casts give null for an unmatched type; a control that is neither is still
            // registered by AddControl, but it gets no id or binding.
            ParamCtrlBase paramCtrl = ctrl as ParamCtrlBase;
            CheckParamCtrl checkCtrl = ctrl as CheckParamCtrl;

            // Any exception in binding or registration, including a duplicate id that AddControl
            // cannot place, leaves the control disabled and unregistered, so UpdateControls and
            // ResetAllModifiedStates never touch it.
            try
            {
                if (paramCtrl != null)
                {
                    paramCtrl.Id = id;
                    
                    //set param name
                    paramCtrl.ParamNameCtrl.Text = dataService.GetString(id);
                    // The subtype is checked so that the matching BindParamCtrl overload is
                    // called; a ParamCtrlBase of any other subtype keeps only its name and unit.
                    if (paramCtrl is NumericParamCtrl)
                    {
                        //bind the parameter
                        dataService.BindParamCtrl((NumericParamCtrl)paramCtrl);
                    }
                    else if (paramCtrl is SelectParamCtrl)
                    {
                        dataService.BindParamCtrl((SelectParamCtrl)paramCtrl);
                    }
                    else if (paramCtrl is TextParamCtrl)
                    {
                        dataService.BindParamCtrl((TextParamCtrl)paramCtrl);
                    }
                    //set the unit
                    paramCtrl.Unit.Text = unit;
                }
                else if (checkCtrl != null)
                {
                    checkCtrl.Id = id;
                    //set param value
                    checkCtrl.CheckBox.Text = dataService.GetString(id);
                    dataService.BindParamCtrl(checkCtrl);
                }

                //Add the controls
                AddControl(id, ctrl);
            }
            catch
            {
                //if parameter is not found, disable controls
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Reset the paramters as per factory default
        /// </summary>
        public void ResetToFactoryDefault()
        {
            // Values are reset in the data service first so that both refresh passes read the
            // defaults.
            this.dataService.ResetToFactoryDefault();
            UpdateControls();
            // Application.DoEvents processes pending window messages between the two passes, so
            // the second UpdateControls runs after any handlers queued by the first.
            Application.DoEvents();
            UpdateControls();
        }

        /// <summary>
        /// Initialize the Controls With Data From Paramter data Service
        /// </summary>
        public virtual void UpdateControls()
        {
            // Controls are matched in the order numeric, select, check, text; a registered control
            // of any other type is skipped.
            foreach (Control ctrl in parameterControls.Values)
            {
                if (ctrl is NumericParamCtrl)
                {
                    dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
                else if (ctrl is TextParamCtrl)
                {
                    dataService.UpdateParamCtrl((TextParamCtrl)ctrl);
                }
            }

            if (onUpdateControlsCb!=null)
                onUpdateControlsCb();
        }

        public void ResetAllModifiedStates()
        {
            foreach (Control ctrl in parameterControls.Values)
            {
                // Only numeric, select and check controls have their modified flag cleared and are
                // re-read here.
                if (ctrl is NumericParamCtrl)
                {
                    ((NumericParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    ((SelectParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    ((CheckParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
            }

            if (onResetModifiedStateCb != null)
                onResetModifiedStateCb();
        }
        #endregion public

        #region Private

        private void AddControl(string id, Control ctrl)
        {
            // A repeated id gets one underscore appended. Registering "x" twice stores "x" and
            // "x_"; a third "x" collides with "x_", so Add throws an ArgumentException, which
            // InitParameterControl handles by disabling that control.
            if (parameterControls.ContainsKey(id))
            {
                id += "_";
            }
            parameterControls.Add(id, ctrl);
        }

        public void InitResetToFactoryDefaultToolButton()
        {
            // Each call makes a new button with its own Click handler, replacing any earlier
            // button held in the field.
            factoryDefaultToolBtn = new LeToolStripButton();
            factoryDefaultToolBtn.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            factoryDefaultToolBtn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            factoryDefaultToolBtn.Click += this.OnResetToFactoryDefaultButtonClick;
        }

        /// <summary>
        /// Reset To Factory Default Button CLick
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // Follows the same reset path as a direct ResetToFactoryDefault call.
            ResetToFactoryDefault();
        }

        #endregion Private
    }
}
