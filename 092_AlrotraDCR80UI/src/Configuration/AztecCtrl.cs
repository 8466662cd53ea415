/*
 * Shows three check controls, each tied to one Aztec decode parameter by a dotted id under
 * decode.group2DCodes.code_aztec. The constructor first builds the layout and then binds the
 * controls. OnParentChanged adds the save and value-change handlers while the control has a
 * parent, and removes them once the parent is cleared.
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


namespace Alrotra.DCR80UI.Configuration
{
    public partial class AztecCtrl : ConfigBaseCtrl
    {
        #region member fields

        #endregion

        public AztecCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates the three check controls;
            // binding any earlier would hand null fields to the service.
            InitializeCodeAztecGroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Handlers are added only while the control is attached and removed when it is
            // detached, so a detached page does not react to save or value events. The modified
            // markers are cleared so that a newly shown page starts unmarked.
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

        void InitializeCodeAztecGroupBox()
        {
            this.codeAztecGroupBox.Text = Resources.aztecSettings;

            this.ParameterControlService.InitParameterControl(this.codeAztecEnabedCtrl, "decode.group2DCodes.code_aztec.code_aztec_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.inverseAztecDecodingEnabledCtrl, "decode.group2DCodes.code_aztec.code_aztec_inverse_decoding_enable");
            this.ParameterControlService.InitParameterControl(this.mirrorAztecDecodingEnabledCtrl, "decode.group2DCodes.code_aztec.code_aztec_mirror_decoding_enable");
        }

        #endregion
    }
}
