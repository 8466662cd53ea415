/*
 * Provides a toolbar button that resets the loaded configuration to its default values once the
 * user confirms. The constructor gets the culture switcher, the "Config" model service and an
 * optional logger from the lookup. On click, the user confirms first, and nothing happens when no
 * model is loaded. Otherwise the config time is updated, defaults are applied, and the service is
 * marked dirty. Any exception is shown to the user and logged when a logger exists.
 */
using System;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.LogService;
using log4net;
using Ixmerix.UIControlLibrary;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Configuration
{
    public class ResetConfigurationItem : LeToolStripButton
    {
        private Lookup m_lookup;

        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_configService;

        /// <summary>
        /// Stays null when the lookup has no log service, so every use is null-checked.
        /// </summary>
        private ILog m_logger;

        public ResetConfigurationItem (Lookup lookup)
            : base ()
        {
            m_lookup = lookup;

            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Image = Resources.ResetConfig32;

            if (null != m_lookup)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher> ();

                m_configService = ModelServiceSelector.LookFor (m_lookup, "Config");

                ILogService logService = m_lookup.LookFor<ILogService> ();
                if (null != logService)
                {
                    m_logger = logService.GetLogger (GetType ().Name);
                }
            }

            Text = Resources.ResourceManager.GetString ("ResetConfiguration", m_cultureSwitcher.Language);
        }

        protected override void OnClick (EventArgs e)
        {
            base.OnClick (e);

            try
            {
                if (MessageBox.Show (Resources.ResourceManager.GetString ("MsgResetConfiguration", m_cultureSwitcher.Language), Resources.ResourceManager.GetString ("ResetConfiguration", m_cultureSwitcher.Language), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                var paramContainer = m_configService.ParamContainer;
                // With no model loaded there is nothing to reset, so the click ends quietly.
                if (false == paramContainer.HasModel ())
                {
                    return;
                }

                // Updates the config time first, then overwrites the parameters with their
                // defaults.
                paramContainer.UpdateConfigTime ();

                paramContainer.InitializeDefaultValues ();

                // Marks the service dirty so the reset shows up as an unsaved change.
                m_configService.IsDirty = true;
            }
            catch (Exception exc)
            {
                // The error dialog appends the exception message to the localized text on a new
                // line.
                MessageBox.Show (Resources.ResourceManager.GetString ("MsgResetConfigurationError", m_cultureSwitcher.Language) + System.Environment.NewLine + exc.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (null != m_logger)
                {
                    m_logger.Error ("Fehler beim Rücksetzen der Sicherheits-Konfiguration!", exc);
                }
            }
        }     
    }
}
