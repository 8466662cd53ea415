/*
 * Builds a WinForms panel base that fills its parent and turns a StateImageType21 snapshot into
 * texts and colors for display. The constructor fetches a culture switcher from the given Lookup.
 * GetRelevantProcessInfoValues uses that switcher's language to read a localized message and
 * action text for the current error code, with default texts as the fallback. The result goes back
 * as a ProcessInfoValues record.
 */
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.PlutoUI.Diagnosis;
using Alrotra.Pluto.UDP;

namespace Alrotra.PlutoUI.Process
{
    using DeviceErrorListResources = Alrotra.PlutoUI.Diagnosis.DeviceErrorListResources;
    public class ProcessInfoBaseCtrl : UserControl
    {
        /// <summary>
        /// Kept so subclasses can resolve further services. It stays null if the constructor
        /// received null.
        /// </summary>
        protected Lookup m_lookup = null;
        /// <summary>
        /// Supplies the language for every resource lookup in GetRelevantProcessInfoValues. It is
        /// set only when a Lookup was given.
        /// </summary>
        protected Telnelin.I18N.CultureSwitcher m_cultureSwitcher = null;

        /// <summary>
        /// Reached only through the public constructor's this() chain, so every instance goes
        /// through the Lookup-based setup.
        /// </summary>
        private ProcessInfoBaseCtrl() : base()
        {
        }

        /// <summary>
        /// The Lookup may be null. In that case both fields stay null, and only the panel color and
        /// fill docking are applied.
        /// </summary>
        public ProcessInfoBaseCtrl(Lookup lookup) : this()
        {
            m_lookup = lookup;

            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
            }

            this.BackColor = Ixmerix.UIControlLibrary.Konstanten.colorBackPanel;
            this.Dock = DockStyle.Fill;
        }

        protected ProcessInfoValues GetRelevantProcessInfoValues(StateImageType21 stateImage)
        {
          ProcessInfoValues pV = new ProcessInfoValues();

          // The field triple text is set whether or not there is an error.
          pV.SelectedFpText = stateImage.SelectedFieldTriple.ToString();
          bool isError = stateImage.IsError;
          if (isError == true)
          {

            System.Resources.ResourceManager rmText = DeviceErrorListResources.Resources_IDs.ResourceManager;
            string defaultMessageText = rmText.GetString("default_message", m_cultureSwitcher.Language);
            string defaultActionText = rmText.GetString("default_action", m_cultureSwitcher.Language);
            // Builds the error code from the ErrorClass cast to a character and ErrorNum
            // zero-padded to four digits. For example, class character 'E' with number 42 gives
            // "E0042". Padding never truncates, so 12345 stays "12345".
            string errCodeStr = string.Format("{0}{1}", (char)stateImage.ErrorClass, (stateImage.ErrorNum.ToString().PadLeft(4, '0')));
            pV.ErrorNumberText = errCodeStr;

            // ResourceManager.GetString returns null for a missing key. That null is why each text
            // falls back to its default.
            string msgText = rmText.GetString(errCodeStr + "_message", m_cultureSwitcher.Language);
            if (msgText == null)
            {
              msgText = defaultMessageText;
            }
            string actText = rmText.GetString(errCodeStr + "_action", m_cultureSwitcher.Language);
            if (actText == null)
            {
              actText = defaultActionText;
            }
            // The message and action texts are joined with a single space. In the no-error branch,
            // ErrorDescription keeps its empty default.
            pV.ErrorDescription = msgText + " " + actText;
          }
          else
          {
             pV.ErrorNumberText = ConvertOperatingParameterValue.NO_ERROR_STATE;
          }

          pV.PfColor = ConvertOperatingParameterValue.DetermineFieldStateColor(stateImage.IsPfVio);
          pV.Wf1Color = ConvertOperatingParameterValue.DetermineFieldStateColor(stateImage.IsWfVio1);
          pV.Wf2Color = ConvertOperatingParameterValue.DetermineFieldStateColor(stateImage.IsWfVio2);
          pV.OssdColor = ConvertOperatingParameterValue.DetermineFieldStateColor(stateImage.IsOSSD);
          // IsRes is negated here, so this color reflects the opposite of that flag, unlike the
          // four flags above.
          pV.ResInterlockColor = ConvertOperatingParameterValue.DetermineFieldStateColor(!stateImage.IsRes);
          pV.ErrorColor = ConvertOperatingParameterValue.DetermineErrorStateColor(isError);

          return pV;
        }

    }

    /// <summary>
    /// Plain field holder. Its defaults (empty strings and COLOR_STATE_UNDEF) are what any field
    /// shows if GetRelevantProcessInfoValues does not assign it.
    /// </summary>
    public class ProcessInfoValues
    {
      public string SelectedFpText = string.Empty;
      public string ErrorNumberText = string.Empty;
      public string ErrorDescription = string.Empty;
      public System.Drawing.Color PfColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public System.Drawing.Color Wf1Color = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public System.Drawing.Color Wf2Color = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public System.Drawing.Color OssdColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public System.Drawing.Color ResInterlockColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public System.Drawing.Color ErrorColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
      public ProcessInfoValues() {}
    }
}
