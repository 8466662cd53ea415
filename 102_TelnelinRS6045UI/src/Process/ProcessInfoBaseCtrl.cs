/*
 * Provides a base user control that fills its parent and shows the state of protection set A or B.
 * The constructor pulls a CultureSwitcher from the Lookup so that ShowHeaderText can set the
 * parent DtmColumn's header to a localized title. GetRelevantProcessInfoValues reads one half of a
 * StateImageType1, chosen by the protection-set ident, and turns it into display text and status
 * colors in a ProcessInfoValues. When that protection function is inactive, the returned object
 * keeps its defaults.
 */
#region Using Directives

using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.Telegrams;
using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;

#endregion // Using Directives

namespace Telnelin.RS6045UI.Process
{
    /// <summary>
    /// Custom-control for the area below the tromlers
    /// with informations about the actual process state
    /// </summary>
    public class ProcessInfoBaseCtrl : UserControl
    {
        #region Private Members

        /// <summary>
        /// Default constructor
        /// </summary>
        private ProcessInfoBaseCtrl()
        {
            
        }
        /// <summary>
        /// Custom constructor
        /// </summary>
        public ProcessInfoBaseCtrl(Lookup lookup)
        {
            // m_cultureSwitcher is only resolved when a lookup is passed in; with a null lookup it
            // stays unset.
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
            // The control fills its parent and uses the shared panel background colour.
            this.BackColor = Konstanten.colorBackPanel;
            this.Dock = DockStyle.Fill;
        }

        #endregion // Private Members

        #region protected Members

        /// <summary>
        /// Lookup Service
        /// </summary>
        protected Lookup m_lookup;
        /// <summary>
        /// Supplies the language for resource lookups in ShowHeaderText.
        /// </summary>
        protected CultureSwitcher m_cultureSwitcher;

        #endregion // protected Members

        #region Public Member

        /// <summary>
        /// Sets the CurentSelected ProtectionFunction-Text
        /// </summary>
        /// <param name="selectedProtSet"></param>
        public void ShowHeaderText(TeleMeasurementDefs.eProtSetIdent selectedProtSet)
        {
            // The header is updated only when this control's direct parent is a DtmColumn;
            // otherwise the call has no effect.
            DtmColumn stateColumn = Parent as DtmColumn;
            // Any ident other than eProtA is treated as protection set B.
            if (selectedProtSet == TeleMeasurementDefs.eProtSetIdent.eProtA)
            {
                if (stateColumn != null)
                    stateColumn.Header.Text = Resources.ResourceManager.GetString("ProtectionFunctionA", m_cultureSwitcher.Language);
            }
            else
            {
                if (stateColumn != null)
                    stateColumn.Header.Text = Resources.ResourceManager.GetString("ProtectionFunctionB", m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// Maps the selected half of the state image to display values: field-pair text, PF/WF
        /// colours and the two OSSD colours.
        /// </summary>
        protected ProcessInfoValues GetRelevantProcessInfoValues(TeleMeasurementDefs.eProtSetIdent selectedProtSet, StateImageType1 stateImage)
        {
            ProcessInfoValues result = new ProcessInfoValues();
            StateImageType1.ProtectionFunction pf;
            bool isOssd = false;
            bool isOssdWf = false;
            // Only eProtA reads the A fields; every other ident reads the B fields.
            if (selectedProtSet == TeleMeasurementDefs.eProtSetIdent.eProtA)
            {
                pf = stateImage.ProtectionFunctionA;
                isOssd = stateImage.IsOssdA;
                isOssdWf = stateImage.IsOssdWfA;
            }
            else
            {
                pf = stateImage.ProtectionFunctionB;
                isOssd = stateImage.IsOssdB;
                isOssdWf = stateImage.IsOssdWfB;
            }
            // If the function is inactive, the result keeps empty text, COLOR_STATE_UNDEF colours
            // and OssdWfAvailable false.
            if (pf.IsActive)
            {
                // set current selected
                result.SelectedFpText = pf.SelectedBank.ToString() + "." + pf.SelectedFieldPair1.ToString();
                // A second pair is appended only when it is non-zero and differs from the first.
                // For example, bank 2 with pairs 3 and 5 gives "2.3, 2.5", while pairs 3 and 0
                // give "2.3".
                if (pf.SelectedFieldPair2 != 0 &&
                    pf.SelectedFieldPair1 != pf.SelectedFieldPair2)
                    result.SelectedFpText += ", " + pf.SelectedBank.ToString() + "." + pf.SelectedFieldPair2.ToString();

                // set PF-/WF-Color
                result.PfColor = ConvertOperatingParameterValue.DetermineFieldStateColor(pf.IsPfFree);
                // The PF and WF colours both come from the same free-flag mapping.
                result.WfColor = ConvertOperatingParameterValue.DetermineFieldStateColor(pf.IsWfFree);

                // set OSSD-Color
                if (isOssd)
                    result.OssdColor = ConvertOperatingParameterValue.COLOR_STATE_GREEN;
                else
                    result.OssdColor = ConvertOperatingParameterValue.COLOR_STATE_RED;

                // OssdWfAvailable only reports whether WF is configured as PF; the OSSD-WF colour
                // below is set either way.
                result.OssdWfAvailable = pf.IsWfConfiguredAsPf;
                if (isOssdWf)
                    result.OssdWfColor = ConvertOperatingParameterValue.COLOR_STATE_GREEN;
                else
                    result.OssdWfColor = ConvertOperatingParameterValue.COLOR_STATE_RED;
            }

            return result;
        }

        #endregion // Public Member
    }

    /// <summary>
    /// Carries the display values, with empty text and undefined colours as defaults for an
    /// inactive protection function.
    /// </summary>
    public class ProcessInfoValues
    {
        public string SelectedFpText = string.Empty;
        public System.Drawing.Color PfColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
        public System.Drawing.Color WfColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
        public System.Drawing.Color OssdColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
        public System.Drawing.Color OssdWfColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
        public bool OssdWfAvailable = false;
    }
}
