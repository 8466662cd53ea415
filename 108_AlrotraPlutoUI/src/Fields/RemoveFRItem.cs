/*
 * Asks the user to confirm removing a field record. On Yes it takes the record out of the editor's
 * view, and if the record's mode parameter is active it sets that parameter's string value to
 * "inactive". A null service, control, ident or language returns at once without asking anything.
 */
using System;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Alrotra.PlutoUI.Properties;

namespace Alrotra.PlutoUI.Fields
{
    /// <summary>
    /// Removes a field record: after the user's Yes it leaves the view and its mode is set inactive
    /// in the configuration (the record is kept).
    /// </summary>
    public static class RemoveFRItem
    {
        internal static void RemoveFR(IModelDataService configService, IFieldControl fieldControl, IFieldRecordIdent recordIdent, System.Globalization.CultureInfo language, ParameterAccessProfile parameterAccessProfile)
        {
            if (configService == null || fieldControl == null || recordIdent == null || language == null)
            {
                return;
            }

            // The record ident's ToString fills the MsgDeleteFR text, and the box is owned by the
            // field control's parent.
            if (MessageBox.Show(fieldControl.Parent, String.Format(Resources.ResourceManager.GetString("MsgDeleteFR", language), recordIdent.ToString()), Resources.ResourceManager.GetString("DeleteFR", language), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The record leaves the view before the parameter is looked up. A missing or
                // inactive mode parameter still leaves it out of the view.
                fieldControl.SFEditor.FieldCollection.RemoveFieldRecordFromView(recordIdent);

                // parameterAccessProfile must be non-null here. Its ParameterFRMod name is joined
                // to the record id to form the parameter path.
                var fr = configService.GetParameterById(PathTool.JoinPath(recordIdent.Id, parameterAccessProfile.ParameterFRMod));
                if (fr != null && fr.Active)
                {
                    fr.Data.StringValue = "inactive";
                }
            }
        }
    }
}
