using System;

namespace Alrotra.DCR80UI.Configuration
{
    #region Using Directives

    using Telnelin.Services;
    using Ixmerix.UIControlLibrary;
    using Properties;

    #endregion

    /// <summary>
    /// Class CodabarCtrl. Implements control to Codabar settings
    /// </summary>
    public partial class CodabarCtrl : ConfigBaseCtrl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CodabarCtrl" /> class.
        /// </summary>
        /// <param name="lookup">Environment of a Control to look up a service.</param>
        public CodabarCtrl(Lookup lookup)
            : base(lookup)
        {
            // Creates the checkbox fields that the next call binds, so it must run first.
            InitializeComponent();
            InitializeCodabarGroupBox();
        }

        #endregion

        #region Protected Overridden Methods)
        /// <summary>
        /// On Parent Changed.
        /// </summary>
        /// <param name="e">OnParentChanged Event arguments.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // Handlers are wired only while the page has a parent and unwired when it is removed,
            // so a detached page stops reacting to saves and parameter changes.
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
            // Base runs last so ParentChanged listeners see the handlers already wired.
            base.OnParentChanged(e);
        }


        /// <summary>
        /// Initializes codabar GroupBox.
        /// </summary>
        private void InitializeCodabarGroupBox()
        {
            codabarGroupBox.Text = Resources.codabarSettings;
            // Each path must match a device parameter name exactly, since it binds the checkbox to
            // that parameter.
            ParameterControlService.InitParameterControl(codabarEnabedCtrl, "decode.group1DCodes.codabar.codabar_symbology_enable");
            ParameterControlService.InitParameterControl(codabarChecksumEnableCtrl, "decode.group1DCodes.codabar.codabar_checksum_enable");
            ParameterControlService.InitParameterControl(codabarChecksumStripFromOutputCtrl, "decode.group1DCodes.codabar.codabar_checksum_strip_from_output");
            ParameterControlService.InitParameterControl(codabarRemoveStartStopDelimieterCtrl, "decode.group1DCodes.codabar.codabar_remove_start_stop_delimiter");
         
        }

        #endregion
   
    }
}
