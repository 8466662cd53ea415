/*
 * Builds the GS1 DataBar settings page. The designer layout is created first, then each of the
 * three group boxes gets a resource title and each check control is paired with a dotted decode
 * parameter path through ParameterControlService. While the control has a parent, it subscribes to
 * the event client's after-save and parameter-changed events and resets modified states. When it
 * loses its parent, those handlers are removed.
 */
using System;

namespace Alrotra.DCR80UI.Configuration
{
    #region Using Directives

    using Telnelin.Services;
    using Ixmerix.UIControlLibrary;
    using Properties;

    #endregion

    /// <summary>
    /// Class GS1DataBarCtrl. Implements control to GS1 DataBar settings
    /// </summary>
    public partial class GS1DataBarCtrl : ConfigBaseCtrl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GS1DataBarCtrl" /> class.
        /// </summary>
        /// <param name="lookup">Environment of a Control to look up a service.</param>
        public GS1DataBarCtrl(Lookup lookup)
            : base(lookup)
        {
            // InitializeComponent must run first, because the three calls below use the group
            // boxes and check controls it creates; before it those fields are null.
            InitializeComponent();
            InitializeGs1DataBarGroupBox();
            InitializeGs1DataBarExtraSettingsGroupBox();
            InitializeGs1DataBarStackedGroupBox();
        }

        #endregion

        #region Protected Overridden Methods)
        /// <summary>
        /// On Parent Changed.
        /// </summary>
        /// <param name="e">OnParentChanged Event arguments.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // Parent is non-null once the control is placed in a container and null after removal,
            // so the subscriptions follow that attach and detach cycle.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Unsubscribing on removal stops the event client from keeping this control
                // reachable and calling its handlers after it leaves the view.
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }


        /// <summary>
        /// Initializes GS1 DataBar GroupBox.
        /// </summary>
        private void InitializeGs1DataBarGroupBox()
        {
            codeGs1DataBarGroupBox.Text = Resources.codeGs1DataBarSettings;
            // All six paths on this page start with decode.group1DCodes.gs1_databar, so every
            // switch here addresses the same parameter branch.
            ParameterControlService.InitParameterControl(codeGS1OmniEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_omni_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1LimitedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_limited_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1ExpandedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_expanded_symbology_enable");

        }

        /// <summary>
        /// Initializes GS1 DataBar ExtraSettings GroupBox.
        /// </summary>
        private void InitializeGs1DataBarExtraSettingsGroupBox()
        {
            codeGs1DataBarExtraSettingsGroupBox.Text = Resources.codeGs1DataBarExtraSettings;
            ParameterControlService.InitParameterControl(gs1DataBarRemoveBracketsCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_remove_brackets");
        }

        /// <summary>
        /// Initializes GS1 DataBar Stacked GroupBox.
        /// </summary>
        private void InitializeGs1DataBarStackedGroupBox()
        {
            // The two stacked variants get their own box, apart from the three linear enable
            // switches.
            codeGs1DataBarStackedGroupBox.Text = Resources.codeGs1DataBarStackedSettings;
            ParameterControlService.InitParameterControl(codeGS1OmniStackedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_omni_stacked_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1ExpandedStackedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_expanded_stacked_symbology_enable");
        }

        #endregion
   
    }
}
