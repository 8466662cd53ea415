/*
 * Builds the Interleaved 2 of 5 settings page by binding four check controls and one numeric
 * length control to decoder parameters under decode.group1DCodes.int_2_o_5 through
 * ParameterControlService. The bindings are made once in the constructor, after the designer
 * creates the controls. Save and value-change handlers are attached while the page has a parent
 * and detached when it loses one, and attaching also resets the modified flags.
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
    public partial class CodeItf2of5Ctrl : ConfigBaseCtrl
    {
        public CodeItf2of5Ctrl(Lookup lookup): base(lookup)
        {
            InitializeComponent();
            InitializeInterleaved2o5GroupBox();

        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                
                this.EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                
                // Unhooking on detach stops a removed page from handling saves or value changes.
                this.EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeInterleaved2o5GroupBox()
        {
            // Set group box text
            codeInt2of5GroupBox.Text = Resources.codeInt2o5Settings;

            //Initial check box controls mapping
            ParameterControlService.InitParameterControl(codeItf2o5EnabedCtrl,
                "decode.group1DCodes.int_2_o_5.int_2_o_5_symbology_enable");

            // The length uses a numeric control whose spin box the designer sets to step by 2, so
            // the arrows change the length by two.
            ParameterControlService.InitParameterControl(codeItf2o5LengthCtrl,
                "decode.group1DCodes.int_2_o_5.int_2_o_5_length");

            ParameterControlService.InitParameterControl(enableSmallQuietZoneCtrl,
                "decode.group1DCodes.int_2_o_5.int_2_o_5_small_quiet_zone");

            ParameterControlService.InitParameterControl(codeItf2o5ChecksumEnabedCtrl,
                "decode.group1DCodes.int_2_o_5.int_2_o_5_checksum_enable");

            ParameterControlService.InitParameterControl(codeItf2o5StripChecksumCtrl,
                "decode.group1DCodes.int_2_o_5.int_2_o_5_checksum_strip_from_output");
        }
    }
}
