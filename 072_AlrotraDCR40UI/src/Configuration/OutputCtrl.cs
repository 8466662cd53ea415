/*
 * Shows the output settings page. After the designer builds the group box and its three parameter
 * controls, each control is bound to a device parameter key through ParameterControlService. While
 * the control sits in a parent, it listens to the shared EventClient for saves and parameter value
 * changes, and it clears all modified markers each time it is attached.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;
using Telnelin.I18N;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class OutputCtrl : ConfigBaseCtrl
    {
        public OutputCtrl(Lookup lookup)
            : base(lookup)
        {
            // Must run before InitializeOutputSettingsGroupBox, which uses the controls created
            // here.
            InitializeComponent();
            InitializeOutputSettingsGroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Handlers are added only while there is a parent and are removed in the else
                // branch, so a detached page no longer reacts to these events.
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

        private void InitializeOutputSettingsGroupBox()
        {
            outputSettingsGroupBox.Text = Resources.outputSettings;
            ParameterControlService.InitParameterControl(notifyNoReadCtrl, "output.notify_of_read_failure");
            ParameterControlService.InitParameterControl(resultWithAimIdCtrl, "output.result_with_AIM_id");
            ParameterControlService.InitParameterControl(outputLetterCaseCtrl, "output.output_letter_case");
        }

        #region Designer
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
