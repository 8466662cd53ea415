/*
 * Provides a toolbar button that, after a yes/no confirmation, resets the parameters of the
 * "Config" model to their default values and marks the service dirty. Texts come from the
 * resources in the culture switcher's language. Any exception during the reset is shown in an
 * error box and is also logged when a log service was found.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Parameter;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.LogService;
using log4net;
using Alrotra.PlutoUI.Properties;

#endregion

namespace Alrotra.PlutoUI.Configuration
{
    public class ResetConfigurationItem
    :
    LeToolStripButton
    {
        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;

        private IModelDataService m_configService;

        /// <summary>
        /// Stays null when there is no lookup or no log service; every use is guarded.
        /// </summary>
        private ILog m_logger = null;

        public ResetConfigurationItem(Lookup lookup)
        {
            m_lookup = lookup;

            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Image = Alrotra.PlutoUI.Properties.Resources.ResetConfig32;

            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }

            // The button text is read in the current language only once, when the button is
            // constructed.
            this.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("ResetConfiguration",
                                                                                      m_cultureSwitcher.Language);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            try
            {
                // Answering No returns before anything is changed.
                if (DialogResult.No == MessageBox.Show(
                                          Alrotra.PlutoUI.Properties.Resources.
                                              ResourceManager.GetString("MsgResetConfiguration",
                                            m_cultureSwitcher.Language),
                                          Alrotra.PlutoUI.Properties.Resources.
                                              ResourceManager.GetString("ResetConfiguration",
                                            m_cultureSwitcher.Language)
                                          , MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    )
                {
                    return;
                }

                IParameterContainer paramCont = m_configService.ParamContainer;
                // Without a model there is nothing to reset, and the dirty flag is left unchanged.
                if (!paramCont.HasModel())
                {
                    return;
                }

                paramCont.UpdateConfigTime();
                paramCont.InitializeDefaultValues();

                // Marking the service dirty makes the reset count as an unsaved change; panels
                // that check IsDirty keep their modified markers while it is set.
                m_configService.IsDirty = true;
            }
            catch (Exception ex)
            {
                // The error box has no caption and shows the exception message on a new line below
                // the localized text.
                MessageBox.Show(Alrotra.PlutoUI.Properties.Resources.
                                    ResourceManager.
                                    GetString("MsgResetConfigurationError",
                                              m_cultureSwitcher.Language) + Environment.NewLine + ex.Message, null,
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Fehler beim Rücksetzen der Sicherheits-Konfiguration!", ex);
                }
            }
        }
    }
}
