/*
 * Builds the Code 39 settings page, which also carries the Code 32 enable box, by binding each
 * check control to a decoder parameter path through ParameterControlService at construction. Save
 * and value-change handlers are hooked only while the page has a parent and unhooked when it is
 * removed. Attaching also clears the modified flags, but unlike Code32Ctrl this page does not call
 * UpdateControls.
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
    public partial class Code39Ctrl : ConfigBaseCtrl
    {
        public Code39Ctrl(Lookup lookup): base(lookup)
        {
            // Both group initializers depend on the fields created here, so this call must come
            // first.
            InitializeComponent();
            InitializeCode39GroupBox();
            InitializeCode32GroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Clearing modified states whenever the page is attached means it starts without
                // pending-change markers.
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                this.EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeCode39GroupBox()
        {
            // Set group box text
            code39GroupBox.Text = Resources.code39Settings;

            //Initial check box controls mapping
            ParameterControlService.InitParameterControl(code39EnabedCtrl,
                "decode.group1DCodes.code_39.code_39_symbology_enable");

            ParameterControlService.InitParameterControl(code39ChecksumEnableCtrl,
                "decode.group1DCodes.code_39.code_39_checksum_enable");

            ParameterControlService.InitParameterControl(code39StripChecksumCtrl,
                "decode.group1DCodes.code_39.code_39_checksum_strip_from_output");

            ParameterControlService.InitParameterControl(code39SendStartStopCtrl,
                "decode.group1DCodes.code_39.code_39_send_start_stop_delimiter");

            ParameterControlService.InitParameterControl(code39FullAsciiEnableCtrl,
                "decode.group1DCodes.code_39.code_39_full_ascii");

        }

        /// <summary>
        /// Binds the same parameter path as Code32Ctrl, so both pages edit one Code 32 enable
        /// setting.
        /// </summary>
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
