/*
 * Configuration page with three drop-down parameter selectors in one group box. The constructor
 * builds the fixed layout first, then binds each selector to a parameter key through
 * ParameterControlService. Save and value-change handlers on EventClient are attached only while
 * the control has a parent.
 */
using System;
using Telnelin.Services;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace Alrotra.BCL148UI.Configuration
{
    public class SystemCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components;
        private LeGroupBox systemProperteisGroupBox;
        private SelectParamCtrl startCodeCharacterCtrl;
        private SelectParamCtrl errorCharacterCtrl;
        private SelectParamCtrl warningCharacterCtrl;

        public SystemCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the group box and selectors this call
            // binds; it also replaces the designer's placeholder caption with a localized string.
            InitializeCommonPropertiesGroupBox();

            Logger.Debug("Control started");
        }

        /// <summary>
        /// Event for when control parent has changed
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // Subscribing on attach and unsubscribing on detach keeps EventClient from calling
            // this control after it is removed from a form.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeCommonPropertiesGroupBox()
        {
            systemProperteisGroupBox.Text = DataService.GetString("system.properties");
            ParameterControlService.InitParameterControl(startCodeCharacterCtrl,"system.start_code_char");
            ParameterControlService.InitParameterControl(warningCharacterCtrl, "system.warning_char");
            ParameterControlService.InitParameterControl(errorCharacterCtrl, "system.error_char");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.systemProperteisGroupBox = new LeGroupBox();
            this.startCodeCharacterCtrl = new SelectParamCtrl();
            this.warningCharacterCtrl = new SelectParamCtrl();
            this.errorCharacterCtrl = new SelectParamCtrl();
            this.systemProperteisGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // systemProperteisGroupBox
            //
            this.systemProperteisGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.systemProperteisGroupBox.Controls.Add(this.errorCharacterCtrl);
            this.systemProperteisGroupBox.Controls.Add(this.warningCharacterCtrl);
            this.systemProperteisGroupBox.Controls.Add(this.startCodeCharacterCtrl);
            this.systemProperteisGroupBox.Location = new System.Drawing.Point(10, 10);
            this.systemProperteisGroupBox.Name = "systemProperteisGroupBox";
            this.systemProperteisGroupBox.Padding = new Padding(2);
            this.systemProperteisGroupBox.Size = new System.Drawing.Size(680, 214);
            this.systemProperteisGroupBox.TabIndex = 0;
            this.systemProperteisGroupBox.Text = "systemProperties";
            //
            // startCodeCharacterCtrl
            //
            this.startCodeCharacterCtrl.AutoSize = true;
            this.startCodeCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.startCodeCharacterCtrl.BindHelpToControl = true;
            this.startCodeCharacterCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.startCodeCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.startCodeCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.startCodeCharacterCtrl.EditCtrl.Margin = new Padding(0);
            this.startCodeCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.startCodeCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.startCodeCharacterCtrl.EditCtrl.TabIndex = 4;
            this.startCodeCharacterCtrl.Location = new System.Drawing.Point(55, 46);
            this.startCodeCharacterCtrl.Margin = new Padding(0);
            this.startCodeCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.startCodeCharacterCtrl.Name = "startCodeCharacterCtrl";
            this.startCodeCharacterCtrl.ParamCtrlEnabled = true;
            this.startCodeCharacterCtrl.ParamStatusLeft = 242;
            this.startCodeCharacterCtrl.Size = new System.Drawing.Size(559, 24);
            this.startCodeCharacterCtrl.TabIndex = 4;
            //
            // warningCharacterCtrl
            //
            this.warningCharacterCtrl.AutoSize = true;
            this.warningCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.warningCharacterCtrl.BindHelpToControl = true;
            this.warningCharacterCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.warningCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.warningCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.warningCharacterCtrl.EditCtrl.Margin = new Padding(0);
            this.warningCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.warningCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.warningCharacterCtrl.EditCtrl.TabIndex = 4;
            this.warningCharacterCtrl.Location = new System.Drawing.Point(55, 78);
            this.warningCharacterCtrl.Margin = new Padding(0);
            this.warningCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.warningCharacterCtrl.Name = "warningCharacterCtrl";
            this.warningCharacterCtrl.ParamCtrlEnabled = true;
            this.warningCharacterCtrl.ParamStatusLeft = 242;
            this.warningCharacterCtrl.Size = new System.Drawing.Size(559, 24);
            this.warningCharacterCtrl.TabIndex = 4;
            //
            // errorCharacterCtrl
            //
            this.errorCharacterCtrl.AutoSize = true;
            this.errorCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.errorCharacterCtrl.BindHelpToControl = true;
            this.errorCharacterCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorCharacterCtrl.EditCtrl.FormattingEnabled = true;
            this.errorCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.errorCharacterCtrl.EditCtrl.Margin = new Padding(0);
            this.errorCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.errorCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.errorCharacterCtrl.EditCtrl.TabIndex = 4;
            this.errorCharacterCtrl.Location = new System.Drawing.Point(55, 110);
            this.errorCharacterCtrl.Margin = new Padding(0);
            this.errorCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.errorCharacterCtrl.Name = "errorCharacterCtrl";
            this.errorCharacterCtrl.ParamCtrlEnabled = true;
            this.errorCharacterCtrl.ParamStatusLeft = 242;
            this.errorCharacterCtrl.Size = new System.Drawing.Size(559, 24);
            this.errorCharacterCtrl.TabIndex = 4;
            //
            // SystemCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(560, 330);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.systemProperteisGroupBox);
            this.Name = "SystemCtrl";
            this.Size = new System.Drawing.Size(700, 330);
            this.systemProperteisGroupBox.ResumeLayout(false);
            this.systemProperteisGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
