using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Alrotra.MC6040;
using Telnelin.I18N;
using Alrotra.Serial.TransactionService;
using log4net;
using Telnelin.LogService;
using Ixmerix.UIControlLibrary;

namespace Alrotra.MC6040UI.Diagnosis
{
    /// <summary>
    /// Log window
    /// Left a control to show the buffered errors
    /// Right a control to show the buffered events
    /// </summary>
    public partial class DeviceLoggers : DtmAppContent
    {
        #region Fields

        private Lookup m_Lookup;
        private ISerialTransactionService m_TransactionService;
        private MC6040DataAdapter m_Mc6040Adapter;
        private EventClient m_EventClient;
        private ILog m_Logger;

        private EventTable m_EventTable;
        private EventTable m_ErrorTable;
        private OpModeTable m_OpModeTable;

        private CultureSwitcher m_CultureSwitcher;

        #endregion Fields

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lookup">Reference to the global lookup object</param>
        public DeviceLoggers(Lookup lookup)
            : base(lookup)
        {
            if (lookup != null)
            {
                this.m_Lookup = lookup;

                m_CultureSwitcher = m_Lookup.LookFor<CultureSwitcher>();

                // get the tranaction service
                m_TransactionService = m_Lookup.LookFor<ISerialTransactionService>();

                // log-service
                ILogService logService = m_Lookup.LookFor<ILogService>();
                m_Logger = logService.GetLogger(this.GetType().Name);
                m_Mc6040Adapter = m_Lookup.LookFor<MC6040DataAdapter>();
                m_EventClient = m_Lookup.LookFor<EventClient>();
            }

            // Must run before the binding below, since the grids are created here.
            InitializeComponent();

            //create tables
            m_EventTable = new EventTable(m_CultureSwitcher.Language);
            m_ErrorTable = new EventTable(m_CultureSwitcher.Language);
            m_OpModeTable = new OpModeTable(m_CultureSwitcher.Language);

            //bind data sources
            m_dgvEvents.BindToDataSource(m_EventTable);
            m_dgvErrors.BindToDataSource(m_ErrorTable);
            m_dgvOpModes.BindToDataSource(m_OpModeTable);

            //update column caption
            m_dgvEvents.UpdateHeaderTextByColumnCaption(m_EventTable);
            // Runs after binding, so each grid already has the columns of its table to take the
            // captions.
            m_dgvErrors.UpdateHeaderTextByColumnCaption(m_ErrorTable);
            m_dgvOpModes.UpdateHeaderTextByColumnCaption(m_OpModeTable);

            // Called last, so the language also reaches the grids and headers set up above.
            m_CultureSwitcher.ApplyLanguage(this);
        } // DeviceLoggers

        /// <summary>
        /// Method is called when the active state changes
        /// </summary>
        protected override void OnActiveStateChanged(EventArgs e)
        {
            base.OnActiveStateChanged(e);
            if (Active == true)
            {
                // Handlers are attached only while the page is active and detached on
                // deactivation. Inactive pages therefore get no live updates, and each activation
                // adds one subscription per history.
                m_Mc6040Adapter.ErrorHistory.EventReceived += ErrorHistory_EventReceived;
                m_Mc6040Adapter.EventHistory.EventReceived += EventHistory_EventReceived;
                m_Mc6040Adapter.OpModeHistory.EventReceived += OpMode_EventReceived;

                // A full sync on activation picks up entries recorded while the page was inactive
                // and unsubscribed.
                SyncUpdateHistory(m_dgvEvents, m_EventTable, m_Mc6040Adapter.EventHistory);
                SyncUpdateHistory(m_dgvErrors, m_ErrorTable, m_Mc6040Adapter.ErrorHistory);
                SyncUpdateOpModes();

                // due to sorting with timestamp the ID has to be invisible!
                m_dgvEvents.Columns["ID"].Visible = false;
                m_dgvErrors.Columns["ID"].Visible = false;
                m_dgvOpModes.Columns["ID"].Visible = false;
            }
            else
            {
                // Detached here so history events no longer update the grids of an inactive page.
                m_Mc6040Adapter.ErrorHistory.EventReceived -= ErrorHistory_EventReceived;
                m_Mc6040Adapter.EventHistory.EventReceived -= EventHistory_EventReceived;
                m_Mc6040Adapter.OpModeHistory.EventReceived -= OpMode_EventReceived;
            }
        }

        /// <summary>
        /// Activates the local method for opmode handling
        /// </summary>
        /// <param name="sender">Pointer to the source facility</param>
        private void OpMode_EventReceived(object sender)
        {
            // Every notification resynchronizes the table from the complete history list instead
            // of adding a single entry.
            SyncUpdateOpModes();
        }

        /// <summary>
        /// Activates the local method for event handling
        /// </summary>
        /// <param name="sender">Pointer to the source facility</param>
        private void EventHistory_EventReceived(object sender)
        {
            SyncUpdateHistory(m_dgvEvents, m_EventTable, m_Mc6040Adapter.EventHistory);
        }

        /// <summary>
        /// Activates the local method for error handling
        /// </summary>
        /// <param name="sender">Pointer to the source facility</param>
        private void ErrorHistory_EventReceived(object sender)
        {
            SyncUpdateHistory(m_dgvErrors, m_ErrorTable, m_Mc6040Adapter.ErrorHistory);
        }

        /// <summary>
        /// Ensures the consistency with mutithread access
        /// </summary>
        private void SyncUpdateHistory(DataGridView dataGridView, EventTable eventTable, EventList<EventEntry> eventList)
        {
            // EventReceived may be raised off the UI thread. Invoke runs the update on the UI
            // thread and blocks the caller until it finishes.
            if (InvokeRequired)
            {
                Invoke(new System.Action(() =>
                   {
                       UpdateHistory(dataGridView, eventTable, eventList);
                   })
                  );
            }
            else
            {
                UpdateHistory(dataGridView, eventTable, eventList);
            }
        }

        /// <summary>
        /// Ensures the consistency with mutithead access
        /// </summary>
        private void SyncUpdateOpModes()
        {
            // Same marshalling as SyncUpdateHistory, applied to the opmode table.
            if (InvokeRequired)
            {
                Invoke(
                    new System.Action(() =>
                   {
                       UpdateOpModes();
                   })
                );
            }
            else
            {
                UpdateOpModes();
            }
        }

        /// <summary>
        /// Update all opmodes in the Datagridview
        /// </summary>
        private void UpdateOpModes()
        {
            m_OpModeTable.Synchronize(m_Mc6040Adapter.OpModeHistory);
            // Re-sorted after each sync for the same reason as in UpdateHistory.
            m_dgvOpModes.Sort(m_dgvOpModes.Columns["SEC"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Update Datagridview with the new Log recorded events
        /// </summary>
        /// <param name="dataGridView">Pointer to the datagridview</param>
        /// <param name="eventTable">Pointer to the datatable</param>
        /// <param name="eventList">Pointer to the Log event list</param>
        private void UpdateHistory(DataGridView dataGridView, EventTable eventTable, EventList<EventEntry> eventList)
        {
            // The sort is reapplied after every sync, so the grid keeps ascending SEC order
            // whatever rows the sync changed.
            eventTable.Synchronize(eventList);
            dataGridView.Sort(dataGridView.Columns["SEC"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// OnParentChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && m_parentAppPanel != null)
            {
                //hide the actionarea at startup
                m_parentAppPanel.ActionArea.Hide();
            }
        }
    }
}
