/*
 * Base class for the device configuration pages: it pulls the shared tool strip, culture switcher,
 * logger, event client, navigation tree and parameter data service out of a service lookup. It
 * also creates its own ParameterControlService. The constructor wires services first and then
 * builds a factory-reset button, whose tooltip text comes from the data service. When the control
 * gains a parent its toolbar items join the shared tool strip, and they leave it again when the
 * parent is cleared. Derived pages register their parameter controls with the control service and
 * subscribe the protected handlers to save and value-change events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.LogService;
using log4net;
using Telnelin.Common;
using Alrotra.PT.Parameter;

namespace Alrotra.DCR80UI.Configuration
{
    public class ConfigBaseCtrl : DtmAppContent
    {
        private Lookup m_lookup;
        private LeToolStrip m_toolStripService;
        private Ixmerix.UIControlLibrary.ToolStripItemList m_toolStripItems;
        private CultureSwitcher m_cultureSwitcher;
        private ILog m_logger;
        private EventClient m_eventClient;
        private LeTreeView m_treeView;

        private IParameterDataService m_dataService;
        /// <summary>
        /// Created per instance in Init; the reset button, OnAfterSave and OnParmeterValueChanged
        /// all forward to this same service, so each page's controls are reset and refreshed
        /// together.
        /// </summary>
        private ParameterControlService m_ctrlService;

        public ConfigBaseCtrl()
        {
        }

        /// <summary>
        /// Init must run before InitializeToolBar, because the tooltip lookup in GetString needs
        /// m_dataService to be set already.
        /// </summary>
        public ConfigBaseCtrl(Telnelin.Services.Lookup lookup)
            : base(lookup)
        {
            Init(lookup);

            InitializeToolBar();
        }

        public Lookup Lookup
        {
            get { return m_lookup; }
            set { m_lookup = value; }
        }

        public EventClient EventClient
        {
            get { return m_eventClient; }
        }

        public ParameterControlService ParameterControlService
        {
            get { return m_ctrlService; }
        }

        public LeTreeView TreeView
        {
            get { return m_treeView; }
        }

        LeToolStripButton m_factoryDefaultToolBtn;
        public LeToolStripButton FactoryDefaultToolButton
        {
            get { return m_factoryDefaultToolBtn; }
        }

        /// <summary>
        /// With a null lookup, every service field stays null and the culture switcher is never
        /// applied. The control service is then missing for the handlers below.
        /// </summary>
        public void Init(Lookup lookup)
        {
            m_lookup = lookup;

            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_eventClient = Lookup.LookFor<EventClient>();
                m_treeView = Lookup.LookFor<DtmArea>().DtmClientArea.NavContent;


                m_dataService = m_lookup.LookFor<IParameterDataService>();
                m_ctrlService = new ParameterControlService(lookup);

                m_cultureSwitcher.ApplyLanguage(this);
            }
        }

        public void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            m_ctrlService.ResetToFactoryDefault();
        }

        /// <summary>
        /// Attaching adds this page's toolbar items to the shared tool strip, and detaching removes
        /// those same item instances. A page's buttons are therefore present only while the page is
        /// parented. Base processing runs last.
        /// </summary>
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
            }
            else
            {
                if (m_toolStripItems != null)
                {
                    foreach (var item in m_toolStripItems)
                    {
                        m_toolStripService.Items.Remove(item);
                    }
                }
            }

            base.OnParentChanged(e);
        }

        protected void OnAfterSave()
        {
            m_ctrlService.ResetAllModifiedStates();
        }

        protected void OnParmeterValueChanged()
        {
            m_ctrlService.UpdateControls();
        }

        /// <summary>
        /// Falls back to a marked key when no data service was found. For example,
        /// "reset_to_factory_defaults" becomes "!EN: reset_to_factory_defaults" instead of
        /// translated text.
        /// </summary>
        String GetString(String key)
        {
            if (m_dataService == null)
            {
                return "!EN: " + key;
            }

            return m_dataService.GetString(key);
        }

        void InitializeToolBar()
        {
            //Tool bar
            m_toolStripItems = new Ixmerix.UIControlLibrary.ToolStripItemList(10);

            //reset to factory default
            m_factoryDefaultToolBtn = new Ixmerix.UIControlLibrary.LeToolStripButton();
            m_factoryDefaultToolBtn.ToolTipText = GetString("reset_to_factory_defaults");
            m_factoryDefaultToolBtn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            m_factoryDefaultToolBtn.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);

            m_toolStripItems.Add(m_factoryDefaultToolBtn);
        }

    }
}
