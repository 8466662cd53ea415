/*
 * Edits one rectangular region of interest through four numeric parameter controls: x offset, y
 * offset, width and height. InitGroupBox picks a parameter id prefix from ROIType and binds each
 * control to "control.roi_settings.<prefix>_..." through ParameterControlService. It also hooks
 * UpdateROI_Event, plus an optional extra handler, to each edit control's ValueChanged.
 * UpdateROI_Event keeps offset plus size within the size control's Maximum by shrinking the other
 * value. The updateInProcess flag turns that adjustment off while the service itself refreshes
 * values after a save or an outside change. Subscription to EventClient follows parent attach and
 * detach, which InitControl can also trigger by hand.
 */
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alrotra.DCR80UI.Configuration
{
#pragma warning disable SA1649 // File name should match first type name
 
    public class ROISettingsCtrl : ConfigBaseCtrl
#pragma warning restore SA1649 // File name should match first type name
    {
        // ROI parameter
        private ROIType type;
        /// <summary>
        /// True only while OnAfterSave or OnParmeterValueChanged runs, so values pushed in by the
        /// service are not clamped against each other.
        /// </summary>
        private bool updateInProcess;

        private IContainer components;
        private GroupBox roiFieldGroupBox;
        private NumericParamCtrl XOffsetCtrl;
        private NumericParamCtrl YOffsetCtrl;
        private NumericParamCtrl RoiWidthCtrl;
        private NumericParamCtrl RoiHeightCtrl;

        // Init
        /*********************************************************************/
        public ROISettingsCtrl()
        {
            // No lookup is given here, so a caller is expected to supply it later through
            // InitControl.
            InitializeComponent();

            updateInProcess = false;
        }

        /*********************************************************************/
        public ROISettingsCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            updateInProcess = false;
        }

        // Properties
        /*********************************************************************/
        public ROIType Type
        {
            get { return type; }
            // Only stores the type; the group text and parameter bindings change only when
            // InitGroupBox runs.
            set { type = value; }
        }

        /*********************************************************************/
        public decimal XOffset
        {
            get { return XOffsetCtrl.EditCtrl.Value; }
            // Clamps into the edit control's range. For example, with Minimum 0 and Maximum 640, a
            // value of 700 becomes 640 and -5 becomes 0.
            set { XOffsetCtrl.EditCtrl.Value = Math.Max(XOffsetCtrl.EditCtrl.Minimum, Math.Min(XOffsetCtrl.EditCtrl.Maximum, value)); }
        }

        /*********************************************************************/
        public decimal YOffset
        {
            get { return YOffsetCtrl.EditCtrl.Value; }
            set { YOffsetCtrl.EditCtrl.Value = Math.Max(YOffsetCtrl.EditCtrl.Minimum, Math.Min(YOffsetCtrl.EditCtrl.Maximum, value)); }
        }

        /*********************************************************************/
        public decimal RoiWidth
        {
            get { return RoiWidthCtrl.EditCtrl.Value; }
            set { RoiWidthCtrl.EditCtrl.Value = Math.Max(RoiWidthCtrl.EditCtrl.Minimum, Math.Min(RoiWidthCtrl.EditCtrl.Maximum, value)); }
        }

        /*********************************************************************/
        public decimal RoiHeight
        {
            get { return RoiHeightCtrl.EditCtrl.Value; }
            set { RoiHeightCtrl.EditCtrl.Value = Math.Max(RoiHeightCtrl.EditCtrl.Minimum, Math.Min(RoiHeightCtrl.EditCtrl.Maximum, value)); }
        }

        /*********************************************************************/
        public void InitControl(Lookup lookup)
        {
            Init(lookup);

            // Runs the attach logic now. It subscribes only if the control already has a parent;
            // otherwise it unsubscribes.
            OnParentChanged(null);
        }

        /*********************************************************************/
        public void InitGroupBox(ROIType type)
        {
            InitGroupBox(type, null);
        }

        /*********************************************************************/
        public void InitGroupBox(ROIType type, EventHandler additionalEvent)
        {
            // Must be set first, since InitGroupBoxText and GetTypePrefix both read the field.
            this.type = type;

            InitGroupBoxText();

            string prefix = GetTypePrefix();

            // For HighDensityField this binds "control.roi_settings.hd_x_offset". Each call adds
            // the handlers to every edit control once more.
            InitParameterControl(XOffsetCtrl, "control.roi_settings." + prefix + "_x_offset", additionalEvent);
            InitParameterControl(YOffsetCtrl, "control.roi_settings." + prefix + "_y_offset", additionalEvent);
            InitParameterControl(RoiWidthCtrl, "control.roi_settings." + prefix + "_roi_width", additionalEvent);
            InitParameterControl(RoiHeightCtrl, "control.roi_settings." + prefix + "_roi_height", additionalEvent);
        }

        /*********************************************************************/
        public void ProcessParentChanged(Control parentCtrl)
        {
            // Both members are checked for null, so this quietly skips any step whose service is
            // not there.
            if (parentCtrl != null)
            {
                if (EventClient != null)
                {
                    EventClient.OnAfterSave += OnAfterSave;
                    EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                }

                if (ParameterControlService != null)
                {
                    ParameterControlService.ResetAllModifiedStates();
                }
            }
            else
            {
                if (EventClient != null)
                {
                    EventClient.OnAfterSave -= OnAfterSave;
                    EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
                }
            }
        }

        /*********************************************************************/
        protected override void OnParentChanged(EventArgs e)
        {
            ProcessParentChanged(Parent);

            base.OnParentChanged(e);
        }

        /*********************************************************************/
        protected void OnAfterSave()
        {
            // Lowered again right after the reset, so value changes made by the user go through
            // UpdateROI_Event as usual.
            updateInProcess = true;

            ParameterControlService.ResetAllModifiedStates();

            updateInProcess = false;
        }

        /*********************************************************************/
        protected void OnParmeterValueChanged()
        {
            updateInProcess = true;

            ParameterControlService.UpdateControls();

            updateInProcess = false;
        }

        /*********************************************************************/
        private String GetTypePrefix()
        {
            // WideAngleField and any other value both give "wide".
            switch (type)
            {
                case ROIType.HighDensityField:
                    return "hd";
                case ROIType.WideAngleField:
                    return "wide";
                default:
                    return "wide";
            }
        }

        /*********************************************************************/
        private void InitParameterControl(NumericParamCtrl parameterControl, string parameterId, EventHandler additionalEvent)
        {
            ParameterControlService.InitParameterControl(parameterControl, parameterId, "px");

            parameterControl.EditCtrl.ValueChanged += UpdateROI_Event;

            if (additionalEvent != null)
            {
                parameterControl.EditCtrl.ValueChanged += additionalEvent;
            }
        }

        /*********************************************************************/
        private void InitGroupBoxText()
        {
            // There is no default case, so a type not listed keeps the text "ROI Field".
            switch (type)
            {
                case ROIType.HighDensityField:
                    roiFieldGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.highDensityField;
                    break;
                case ROIType.WideAngleField:
                    roiFieldGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.wideAngleField;
                    break;
            }
        }

        /*********************************************************
         * The size of the ROI is limited to the area of the image.
         * The offsets and the size of the ROI are restricted as follows:
         * x_offset <= image_width - roi_width
         * y_offset <= image_height - roi_height
         * if a value is exceeded, the dependent value is adjusted to the
         * maximum allowed value
         */
        /*********************************************************************/
        private void UpdateROI_Event(object sender, EventArgs e)
        {
            if (updateInProcess)
            {
                return;
            }

            StrictNumericUpDown roi = sender as StrictNumericUpDown;
            if (roi != null)
            {
                // Verify the new value
                string ctrlName = roi.Parent.Name;

                switch (ctrlName)
                {
                    case "XOffsetCtrl":
                        // The room left for the width is its Maximum minus the new offset. With
                        // Maximum 640, width 500 and x offset set to 200, the width becomes
                        // min(500, 440) = 440.
                        RoiWidth = Math.Min(RoiWidthCtrl.EditCtrl.Value, RoiWidthCtrl.EditCtrl.Maximum - roi.Value);
                        break;
                    case "YOffsetCtrl":
                        RoiHeight = Math.Min(RoiHeightCtrl.EditCtrl.Value, RoiHeightCtrl.EditCtrl.Maximum - roi.Value);
                        break;
                    case "RoiWidthCtrl":
                        // The changed control's own Maximum bounds width plus offset. Setting
                        // width to 600 with Maximum 640 and x offset 100 gives x offset = min(100,
                        // 40) = 40.
                        XOffset = Math.Min(XOffsetCtrl.EditCtrl.Value, roi.Maximum - roi.Value);
                        break;
                    case "RoiHeightCtrl":
                        // Assigning through the YOffset property clamps the result to at least the
                        // offset control's Minimum.
                        YOffset = Math.Min(YOffsetCtrl.EditCtrl.Value, roi.Maximum - roi.Value);
                        break;
                }
            }
        }

        /*********************************************************************/
        protected override void Dispose(bool disposing)
        {
            // components is only released if it was created; the designer code here never assigns
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /*********************************************************************/
        private void InitializeComponent()
        {
            this.roiFieldGroupBox = new System.Windows.Forms.GroupBox();
            this.XOffsetCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.YOffsetCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.RoiWidthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.RoiHeightCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.roiFieldGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffsetCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffsetCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiHeightCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            //
            // roiFieldGroupBox
            //
            this.roiFieldGroupBox.Controls.Add(this.XOffsetCtrl);
            this.roiFieldGroupBox.Controls.Add(this.YOffsetCtrl);
            this.roiFieldGroupBox.Controls.Add(this.RoiWidthCtrl);
            this.roiFieldGroupBox.Controls.Add(this.RoiHeightCtrl);
            this.roiFieldGroupBox.Location = new System.Drawing.Point(3, 3);
            this.roiFieldGroupBox.Name = "roiFieldGroupBox";
            this.roiFieldGroupBox.Size = new System.Drawing.Size(230, 119);
            this.roiFieldGroupBox.TabIndex = 6;
            this.roiFieldGroupBox.TabStop = false;
            this.roiFieldGroupBox.Text = "ROI Field";
            //
            // XOffsetCtrl
            //
            this.XOffsetCtrl.AutoSize = true;
            this.XOffsetCtrl.BackColor = System.Drawing.Color.Transparent;
            this.XOffsetCtrl.BindHelpToControl = true;
            // 
            // XOffsetCtrl.EditCtrl
            // 
            this.XOffsetCtrl.EditCtrl.AutoSize = true;
            this.XOffsetCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.XOffsetCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.XOffsetCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.XOffsetCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.XOffsetCtrl.EditCtrl.TabIndex = 4;
            this.XOffsetCtrl.Location = new System.Drawing.Point(30, 16);
            this.XOffsetCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.XOffsetCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.XOffsetCtrl.Name = "XOffsetCtrl";
            this.XOffsetCtrl.ParamCtrlEnabled = true;
            this.XOffsetCtrl.ParamStatusLeft = 80;
            this.XOffsetCtrl.Size = new System.Drawing.Size(190, 24);
            this.XOffsetCtrl.TabIndex = 4;
            //
            // YOffsetCtrl
            //
            this.YOffsetCtrl.AutoSize = true;
            this.YOffsetCtrl.BackColor = System.Drawing.Color.Transparent;
            this.YOffsetCtrl.BindHelpToControl = true;
            // 
            // YOffsetCtrl.EditCtrl
            // 
            this.YOffsetCtrl.EditCtrl.AutoSize = true;
            this.YOffsetCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.YOffsetCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.YOffsetCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.YOffsetCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.YOffsetCtrl.EditCtrl.TabIndex = 4;
            this.YOffsetCtrl.Location = new System.Drawing.Point(30, 40);
            this.YOffsetCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.YOffsetCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.YOffsetCtrl.Name = "YOffsetCtrl";
            this.YOffsetCtrl.ParamCtrlEnabled = true;
            this.YOffsetCtrl.ParamStatusLeft = 80;
            this.YOffsetCtrl.Size = new System.Drawing.Size(190, 24);
            this.YOffsetCtrl.TabIndex = 4;
            //
            // RoiWidthCtrl
            //
            this.RoiWidthCtrl.AutoSize = true;
            this.RoiWidthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.RoiWidthCtrl.BindHelpToControl = true;
            // 
            // RoiWidthCtrl.EditCtrl
            // 
            this.RoiWidthCtrl.EditCtrl.AutoSize = true;
            this.RoiWidthCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.RoiWidthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiWidthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.RoiWidthCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.RoiWidthCtrl.EditCtrl.TabIndex = 4;
            this.RoiWidthCtrl.Location = new System.Drawing.Point(30, 64);
            this.RoiWidthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiWidthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.RoiWidthCtrl.Name = "RoiWidthCtrl";
            this.RoiWidthCtrl.ParamCtrlEnabled = true;
            this.RoiWidthCtrl.ParamStatusLeft = 80;
            this.RoiWidthCtrl.Size = new System.Drawing.Size(190, 24);
            this.RoiWidthCtrl.TabIndex = 4;
            // 
            // RoiHeightCtrl
            // 
            this.RoiHeightCtrl.AutoSize = true;
            this.RoiHeightCtrl.BackColor = System.Drawing.Color.Transparent;
            this.RoiHeightCtrl.BindHelpToControl = true;
            // 
            // RoiHeightCtrl.EditCtrl
            // 
            this.RoiHeightCtrl.EditCtrl.AutoSize = true;
            this.RoiHeightCtrl.EditCtrl.Location = new System.Drawing.Point(111, 2);
            this.RoiHeightCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiHeightCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.RoiHeightCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.RoiHeightCtrl.EditCtrl.TabIndex = 4;
            this.RoiHeightCtrl.Location = new System.Drawing.Point(30, 88);
            this.RoiHeightCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.RoiHeightCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.RoiHeightCtrl.Name = "RoiHeightCtrl";
            this.RoiHeightCtrl.ParamCtrlEnabled = true;
            this.RoiHeightCtrl.ParamStatusLeft = 80;
            this.RoiHeightCtrl.Size = new System.Drawing.Size(190, 24);
            this.RoiHeightCtrl.TabIndex = 4;
            //
            // ROISettingsCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.roiFieldGroupBox);
            this.Name = "ROISettingsCtrl";
            this.Size = new System.Drawing.Size(236, 127);
            this.roiFieldGroupBox.ResumeLayout(false);
            this.roiFieldGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XOffsetCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YOffsetCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RoiHeightCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #region Nested types

        /*********************************************************************/
        public enum ROIType
        {
#pragma warning disable SA1602 // Enumeration items must be documented
            /// <summary>
            /// Selects the "hd" prefix and the high density group title.
            /// </summary>
            HighDensityField,
            /// <summary>
            /// Selects the "wide" prefix and the wide angle group title.
            /// </summary>
            WideAngleField
#pragma warning restore SA1602 // Enumeration items must be documented
        }

        #endregion
    }
}
