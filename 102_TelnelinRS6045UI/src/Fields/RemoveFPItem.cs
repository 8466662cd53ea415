/*
 * A toolbar button that deletes the selected field pair after the user confirms. The constructor
 * takes its services from the lookup. A click passes them to the private RemoveFP, which reads the
 * selected record ident and calls the internal RemoveFP. That method asks for confirmation,
 * removes the pair from the view and block structure, and then sets the pair's config parameter to
 * "inactive" if that parameter is active. Any missing service, control, ident or language makes it
 * return without doing anything.
 */
using System;
using System.Windows.Forms;

using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Remove a field pair from the pool SF on the head and recalc the block structure.
    /// </summary>
    public class RemoveFPItem : LeToolStripButton
    {
        #region Override of LeToolStripButton 

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="lookup">The Look adapter for some needed infrastructure.</param>
        /// <param name="fieldControl">The <see cref="FieldControl"/> to get access to some advanced field editor classes.</param>
        public RemoveFPItem(Lookup lookup, FieldControl fieldControl)
        {
            m_lookup = lookup;
            m_fieldControl = fieldControl;

            DisplayStyle = ToolStripItemDisplayStyle.Image;

            Image = Resources.DeleteFP32;

            // With a null lookup, the culture switcher, config service and access profile all stay
            // null, so a later click returns early without any action.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            // A null language makes ResourceManager use the current UI culture for the button
            // text.
            Text = Resources.ResourceManager.GetString("DeleteFP", m_cultureSwitcher?.Language);
        }

        /// <summary>
        /// Base function: Run the action.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The language is passed as null when there is no culture switcher, and the internal
            // RemoveFP then returns before showing the dialog.
            RemoveFP(m_configService, m_fieldControl, m_cultureSwitcher?.Language, m_parameterAccessProfile);
        }
        #endregion

        #region Internal

        private Lookup m_lookup;
        private FieldControl m_fieldControl;
        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_configService;
        private ParameterAccessProfile m_parameterAccessProfile;

        private static void RemoveFP(IModelDataService configService, FieldControl fieldControl, System.Globalization.CultureInfo language, ParameterAccessProfile parameterAccessProfile)
        {
            if (configService == null || fieldControl == null)
            {
                return;
            }

            // The currently selected record ident is used; if nothing is selected it is null and
            // the overload below does nothing.
            RemoveFP(configService, fieldControl, fieldControl.SFEditor.FieldCollection.SelRecordIdent, language, parameterAccessProfile);
        }

        /// <summary>
        /// entfernt Feldpaar aus Sichtbarkeitspool.
        /// </summary>
        internal static void RemoveFP(IModelDataService configService, FieldControl fieldControl, IFieldRecordIdent pairIdent, System.Globalization.CultureInfo language, ParameterAccessProfile parameterAccessProfile)
        {
            if (configService == null || fieldControl == null || pairIdent == null || language == null)
            {
                return;
            }

            // Only a Yes answer changes anything. The message is built from the resource
            // "MsgDeleteFP" filled with the pair ident's ToString().
            if (MessageBox.Show(fieldControl.Parent, String.Format(Resources.ResourceManager.GetString("MsgDeleteFP", language), pairIdent.ToString()), Resources.ResourceManager.GetString("DeleteFP", language), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // aus View nehmen und aus Blockstruktur entfernen.
                fieldControl.SFEditor.FieldCollection.RemoveFieldRecordFromView(pairIdent);

                // aus sichtbarer Poolmenge entfernen. -> für Config
                var pathToFR = PathTool.JoinPath(pairIdent.Id, parameterAccessProfile.ParameterFRMod);
                // The parameter path joins the pair's Id with the profile's ParameterFRMod
                // segment.
                var fr = configService.GetParameterById(pathToFR);
                // The pair has already been removed from the view at this point. If the parameter
                // is missing or already inactive, config is left unchanged.
                if (fr != null && fr.Active)
                {
                    fr.Data.StringValue = "inactive";
                }
            }
        }
        #endregion
    }
}
