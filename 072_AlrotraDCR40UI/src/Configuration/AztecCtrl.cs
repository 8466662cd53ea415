/*
 * Builds the Code Aztec settings panel: the designer layout is created first, then each of its
 * three parameter controls is bound to its symbology parameter id through the base class's
 * ParameterControlService. While the panel has a parent it listens for save and parameter-change
 * events; it unsubscribes once it is removed.
 */
using System;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using log4net;
using Alrotra.DCR40UI.Properties;
using Telnelin.LogService;
using Alrotra.PT.Parameter;
using Alrotra.DCR40.TransactionService;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class AztecCtrl : ConfigBaseCtrl
    {

        public AztecCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the controls bound here are created there.
            InitializeCodeAztecGroupBox();
        }

        #region Overwrites

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // Clears the modified markers when the panel is attached, so it opens without
                // stale marks.
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        #endregion

        #region Initialize Controls

        private void InitializeCodeAztecGroupBox()
        {
            codeAztecGroupBox.Text = Resources.aztecSettings;
            ParameterControlService.InitParameterControl(codeAztecEnabedCtrl, "symbology.code_aztec.code_aztec_symbology_enable");
            ParameterControlService.InitParameterControl(aztecPolarityCtrl, "symbology.code_aztec.code_aztec_polarity");
            ParameterControlService.InitParameterControl(mirrorAztecDecodingEnabledCtrl, "symbology.code_aztec.code_aztec_mirror_decoding_enable");
        }

        #endregion
    }
}
