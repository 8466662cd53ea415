/*
 * Small helpers for parameter pages: one reports whether the selected entry of a selection control
 * is an acknowledge framing mode, the other enables a selection control's editor when a check box
 * is ticked.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelmeVio.Parameter.DataModel;
using Ixmerix.UIControlLibrary;

namespace BelmeVioUI.Configuration
{
    public static class ConfigurationHelper
    {
        /// <summary>
        /// Anchored at the start, so it matches any name that begins with this text.
        /// </summary>
        public const string AcknowledgePattern = "^framing_with_ack";

        public static bool GetAcknowledgeState(SelectParamCtrl selectParamCtrl)
        {
            // The selected item is cast to SelectionItem.
            SelectionItem selectionItem = (SelectionItem)selectParamCtrl.EditCtrl.SelectedItem;
            return Regex.IsMatch(selectionItem.Name, AcknowledgePattern);
        }

        public static void EnabledOnChecked(SelectParamCtrl ctrlToBeEnabled, CheckParamCtrl checkBoxControl)
        {
            // Copies the check box state into the editor's Enabled flag: checked enables it,
            // unchecked disables it.
            ctrlToBeEnabled.EditCtrl.Enabled = checkBoxControl.CheckBox.Checked;
        }
    }
}
