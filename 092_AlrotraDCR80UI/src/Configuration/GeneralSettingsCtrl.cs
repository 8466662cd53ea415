/*
 * Settings page that resolves its services directly from the lookup instead of through
 * ConfigBaseCtrl, and builds a one-button reset toolbar. When it gains a parent it pushes that
 * toolbar into the shared tool strip and subscribes to save and value-change events, then runs a
 * reset and refresh pass. When it loses its parent it unsubscribes. After a save it resets
 * modified states and refreshes; on a value change or a reset click it only refreshes the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.LogService;
using log4net;
using Telnelin.Common;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class GeneralSettingsCtrl : DtmAppContent
    {
        private Lookup m_lookup;
        private LeToolStrip m_toolStripService;
        private Ixmerix.UIControlLibrary.ToolStripItemList m_toolStripItems;
        private CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private EventClient m_eventClient;
        private LeTreeView m_treeView;

        public GeneralSettingsCtrl(Telnelin.Services.Lookup lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_treeView = m_lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
            }

            InitializeToolBar();
            // This runs outside the null check above, so it expects the lookup to have supplied a
            // culture switcher.
            m_cultureSwitcher.ApplyLanguage(this);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                //add the tool items
                if (m_toolStripItems != null)
                {
                    //Add tool items
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                // Subscribing here rather than in the constructor ties event delivery to the time
                // the page is on screen.
                m_eventClient.OnAfterSave += new Action(OnAfterSave);
                m_eventClient.OnParameterValueChanged += new Action(OnParmeterValueChanged);

                // Runs once on each attach, so the page starts each display with cleared modified
                // states and current control values.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                // A freshly built delegate still unsubscribes the handler, because C# delegate
                // equality compares target and method.
                m_eventClient.OnAfterSave -= new Action(OnAfterSave);
                m_eventClient.OnParameterValueChanged -= new Action(OnParmeterValueChanged);
            }

            base.OnParentChanged(e);
        }

        void InitializeToolBar()
        {
            LeToolStripButton button = null;

            m_toolStripItems = new Ixmerix.UIControlLibrary.ToolStripItemList(10);

            //reset to factory default
            button = new LeToolStripButton();
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            button.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);

            m_toolStripItems.Add(button);
        }

        /// <summary>
        /// After a save, modified flags are cleared before the controls are refreshed, so the
        /// refresh reflects the saved state.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        private void ResetAllVaildModifiedStates()
        {
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        private void UpdateParameterControls()
        {
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            UpdateParameterControls();
        }
    }
}
