/*
 * Binds the scan-option, decode-output and ROI controls to named reader parameters through
 * ParameterControlService, then keeps them in step with the event client. While the control has a
 * parent, it listens for saves and parameter-value changes. Each handler sets _updateInProcess
 * around its service call, so the ROI handler ignores value changes caused by those programmatic
 * refreshes. Each ROI edit control carries its paired control in its Tag (left with width, top
 * with height). A user edit clamps the partner so that the two values fit within the partner's
 * maximum.
 */
#region Usings
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
#endregion

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// The control control class.
    /// </summary>
    public partial class ControlCtrl : ConfigBaseCtrl
    {
        private bool _updateInProcess;

        /// <summary>
        /// Initializes a new instance of the ControlCtrl control.
        /// </summary>
        /// <param name="lookup">the lookup to use</param>
        public ControlCtrl(Telnelin.Services.Lookup lookup) : base(lookup)
        {
            // Must run first, because the Initialize*GroupBox calls below use the controls it
            // creates.
            InitializeComponent();

            _updateInProcess = false;

            InitializeScanOptionsGroupBox();
            InitializeDecodeOutputOptionsGroupBox();
            InitializeRoiSettingsGroupBox();
        }

        /// <summary>
        /// Handle parent changes and deal with subscription of event
        /// handlers related to saving and parameter value changes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            // Handlers are added on attach and removed on detach, so a detached page does not
            // react to events and the event client's delegates no longer reference it. Attaching
            // also clears any stale modified markers.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            
            base.OnParentChanged(e);
        }

        protected void OnAfterSave()
        {
            // The reset may change control values; the flag keeps UpdateROI_Event from clamping in
            // response to them.
            _updateInProcess = true;
            ParameterControlService.ResetAllModifiedStates();
            _updateInProcess = false;
        }
        
        protected void OnParmeterValueChanged()
        {
            _updateInProcess = true;
            // Pulls the new parameter values into the controls; the flag keeps the ROI handler
            // from treating these values as user edits.
            ParameterControlService.UpdateControls();
            _updateInProcess = false;
        }

        /// <summary>
        /// Initializes the ScanOptions group box.
        /// </summary>
        private void InitializeScanOptionsGroupBox()
        {
            scanOptionsGroupBox.Text = Properties.Resources.scanOptions;

            ParameterControlService.InitParameterControl(resultWithAimIdCtrl, "decoder.operational_parameters.result_with_AIM_id");
            ParameterControlService.InitParameterControl(targetingCtrl, "reader_information.qualification_data.target_control");
            // Each control is tied to the parameter at the given dotted key.
            ParameterControlService.InitParameterControl(
                maxCandidateDecodesPerReadCtrl,
                "decoder.operational_parameters.maximum_candidate_decodes_per_read");
        }
        
        /// <summary>
        /// Initializes the DecodeOutput group box.
        /// </summary>
        private void InitializeDecodeOutputOptionsGroupBox()
        {
            decodeOutputGroupBox.Text = Properties.Resources.decodeOutputOptions;

            ParameterControlService.InitParameterControl(barcodePrefixPostfixEnabledCtrl, "decoder.operational_parameters.barcode_prefix_suffix_output");
            ParameterControlService.InitParameterControl(barcodePrefixCtrl, "decoder.operational_parameters.barcode_prefix");
            ParameterControlService.InitParameterControl(barcodeSuffixCtrl, "decoder.operational_parameters.barcode_suffix");
        }
        
        private void InitializeRoiSettingsGroupBox()
        {
            roiSettingsGroupBox.Text = Properties.Resources.roiSettings;

            // Each position is paired with its size on the same axis, and each size with its
            // position, so an edit to either side constrains the other.
            InitializeRoiParameter("decoder.operational_parameters.roi_left", roiLeftCtrl, roiWidthCtrl);
            InitializeRoiParameter("decoder.operational_parameters.roi_top", roiTopCtrl, roiHeightCtrl);
            InitializeRoiParameter("decoder.operational_parameters.roi_width", roiWidthCtrl, roiLeftCtrl);
            InitializeRoiParameter("decoder.operational_parameters.roi_height", roiHeightCtrl, roiTopCtrl);
        }
        
        private void InitializeRoiParameter(string paramKey, NumericParamCtrl parmCtrl, NumericParamCtrl counterpart)
        {
            // The extra argument passes "px" as the unit for the ROI values.
            ParameterControlService.InitParameterControl(parmCtrl, paramKey, "px");
            parmCtrl.EditCtrl.ValueChanged += UpdateROI_Event;
            
            // The Tag holds the partner's edit control, and UpdateROI_Event reads it back from
            // there.
            parmCtrl.EditCtrl.Tag = counterpart.EditCtrl;
        }
        
        private void UpdateROI_Event(object sender, EventArgs e)
        {
            if (_updateInProcess)
                return;
            
            var editControl = sender as StrictNumericUpDown;
            if (editControl != null)
            {
                var counterpart = editControl.Tag as StrictNumericUpDown;
                if (counterpart != null)
                {
                    // The partner is limited to its Maximum minus this value, but never below its
                    // Minimum. Example: with partner Maximum 640, this value 500 and partner value
                    // 200, Min(200, 140) gives 140, and Max(Minimum, 140) keeps 140. If this value
                    // reached 640, Minimum would win.
                    counterpart.Value = Math.Max(counterpart.Minimum, Math.Min(counterpart.Value, counterpart.Maximum - editControl.Value));
                }
            }
        }
        
        /// <summary>
        /// Standard Dispose method to release managed unmanaged resources.
        /// </summary>
        /// <param name="disposing">whether the objects are to be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
