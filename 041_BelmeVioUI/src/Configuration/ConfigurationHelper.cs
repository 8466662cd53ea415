using System.Windows.Forms;
using Ixmerix.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    public static class ConfigurationHelper
    {
        /// <summary>
        /// Only the edit box follows the check state.
        /// </summary>
        public static void EnabledOnChecked(SelectParamCtrl ctrlToBeEnabled, CheckParamCtrl checkBoxControl)
        {
            ctrlToBeEnabled.EditCtrl.Enabled = checkBoxControl.CheckBox.Checked;
        }
    }
}
