/*
 * Shows the Code 32 settings page, which has one check control bound to the decoder's Code 32
 * enable parameter through ParameterControlService. The binding is made once at construction. Save
 * and value-change handlers are attached only while the control sits in a parent, and attaching
 * also clears modified flags and refreshes the controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alrotra.DCR80UI.Properties;
using Telnelin.Services;

using SerialTS = Alrotra.Serial.TransactionService;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class Code32Ctrl : ConfigBaseCtrl
    {
        public Code32Ctrl(Lookup lookup): base(lookup)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the group box and check control that
            // the designer code creates.
            InitializeCode32GroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                // Detaching removes the same handlers, so a removed page no longer reacts to saves
                // or value changes.
                this.EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeCode32GroupBox()
        {
            // Set group box text
            code32GroupBox.Text = Resources.code32Settings;

            //Initial check box controls mapping
            ParameterControlService.InitParameterControl(code32EnabedCtrl,
                "decode.group1DCodes.code_32.code_32_symbology_enable");

        }
    }
}
