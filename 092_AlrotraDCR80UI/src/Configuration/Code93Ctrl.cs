using System;

namespace Alrotra.DCR80UI.Configuration
{
    #region Using Directives

    using Telnelin.Services;
    using Ixmerix.UIControlLibrary;
    using Properties;

    #endregion

    /// <summary>
    /// Class Code93Ctrl. Implements control to Code93 settings
    /// </summary>
    public partial class Code93Ctrl : ConfigBaseCtrl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Code93Ctrl" /> class.
        /// </summary>
        /// <param name="lookup">Environment of a Control to look up a service.</param>
        public Code93Ctrl(Lookup lookup)
            : base(lookup)
        {
            // Creates code93EnabedCtrl, which the next call binds, so this order must stay.
            InitializeComponent();
            InitializeCode93GroupBox();
        }

        #endregion

        #region Protected Overridden Methods)
        /// <summary>
        /// On Parent Changed.
        /// </summary>
        /// <param name="e">OnParentChanged Event arguments.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // Handlers are attached while the page has a parent and detached once it is removed,
            // so a page taken off screen stops handling saves and parameter changes.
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
            // Called after wiring so ParentChanged listeners find the handlers already in place.
            base.OnParentChanged(e);
        }


        /// <summary>
        /// Initializes Code93 GroupBox.
        /// </summary>
        private void InitializeCode93GroupBox()
        {
            code93GroupBox.Text = Resources.code93Settings;
            ParameterControlService.InitParameterControl(code93EnabedCtrl, "decode.group1DCodes.code_93.code_93_symbology_enable");
        }

        #endregion
   
    }
}
