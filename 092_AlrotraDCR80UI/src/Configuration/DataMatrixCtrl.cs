/*
 * Presents four check controls for Data Matrix decoding: symbology enable, inverse, mirror and
 * rectangular. InitParameterControl ties each one to a parameter id under
 * decode.group2DCodes.data_matrix. The constructor lays the controls out first and binds them
 * second. While the control has a parent it listens for after-save and parameter-change events
 * from the EventClient, and it drops both handlers once the parent is cleared.
 */
using Telnelin.Common;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alrotra.DCR80UI.Properties;
using Telnelin.Services;
using System.Configuration;
using Ixmerix.UIControlLibrary;
using Encoding = System.Text.Encoding;
using Telnelin.UIControlLibrary;
using Alrotra.PT.Parameter;
using log4net;
using Telnelin.I18N;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class DataMatrixCtrl : ConfigBaseCtrl
    {
        #region member fields


        #endregion

        public DataMatrixCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            InitializeDataMatrixGroupBox();
        }


        protected override void OnParentChanged(EventArgs e)
        {
            // base.OnParentChanged runs after the handlers are swapped, so any ParentChanged
            // listener sees the subscriptions already in place or already removed.
            if (Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += this.OnParmeterValueChanged;
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }


        #region

        void InitializeDataMatrixGroupBox()
        {
            this.codeDataMatrixGroupBox.Text = Resources.dataMatrixSettings;

            // Copy these ids exactly. The rectangular id ends in "enabled", while the other three
            // end in "enable".
            this.ParameterControlService.InitParameterControl(this.codeDataMatrixEnabedCtrl, "decode.group2DCodes.data_matrix.data_matrix_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.inversDataMatrixEnabledCtrl, "decode.group2DCodes.data_matrix.data_matrix_inverse_decoding_enable");
            this.ParameterControlService.InitParameterControl(this.mirrorDataMatrixEnabledCtrl, "decode.group2DCodes.data_matrix.data_matrix_mirror_decoding_enable");
            this.ParameterControlService.InitParameterControl(this.rectangularDataMatrixEnabledCtrl,"decode.group2DCodes.data_matrix.data_matrix_rectangular_symbology_enabled");
        }


        #endregion
    }
}
