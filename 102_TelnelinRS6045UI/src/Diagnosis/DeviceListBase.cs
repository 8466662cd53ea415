using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using log4net;
using Ixmerix.UIControlLibrary;
using System.Collections.Generic;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Common;
using Telnelin.TransactionService;
using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Progress;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.Telegrams;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class DeviceListBase : DtmAppContent, IDeviceListBase
    {
        #region Instance variables

        protected Lookup m_lookup = null;

        private ToolStripItemList m_toolStripItems = null;

        private LeToolStrip m_toolStripService = null;

        protected new IRS6045TransactionService m_transService = null;

        private EventClient m_eventClient = null;

        protected ILog m_logger = null;

        protected IDeviceIdentityService<IdentParamsRsl400> m_identityService = null;

        protected CultureSwitcher m_cultureSwitcher = null;


        private const string TOOLSTRIPITEM_NAME_REFRESHLIST = "RefreshList";

        private const string TOOLSTRIPITEM_NAME_PRINTLIST = "PrintList";
        #endregion
        #region Properties
        /// <summary>
        /// Overiden to initiate update data action when the assigned node is selected
        /// </summary>
        public override LeTreeNode AssignedNode
        {
            set
            {
                base.AssignedNode = value;
                if (AssignedNode != null)
                {
                    // register OnSelect to update connection beginning here
                    AssignedNode.AfterSelectAction = OnAfterSelect;
                }
            }
        }

        private ProgressDlg m_progressDlg = null;

        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    // create it
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    // Marquee style because no progress count is reported. With Cancel hidden, the
                    // user cannot end the wait early.
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }

                // Refreshed on every access, not only on creation, so a reused dialog always shows
                // the current m_progressText.
                m_progressDlg.Hinweis.Text = m_progressText;

                return m_progressDlg;
            }
        }

        protected string m_progressText = String.Empty;
        #endregion
        #region Constructors
        public DeviceListBase()
            : base()
        {
        }

        /// <summary>
        /// Constructor for creating Diagnosis object
        /// </summary>
        /// <param name="lookup"></param>
        public DeviceListBase(Lookup lookup)
            : this(lookup, true, true)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="showPrintListButton"></param>
        /// <param name="showRefreshListButton"></param>
        public DeviceListBase(Lookup lookup, bool showPrintListButton, bool showRefreshListButton)
            : base(lookup)
        {
            m_lookup = lookup;
            // First of all, get the services from service provider
            if (m_lookup != null)
            {
                // Get toolstrip service object
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();

                m_transService = m_lookup.LookFor<IRS6045TransactionService>();

                m_eventClient = m_lookup.LookFor<EventClient>();

                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                // Get log service object
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // Uses the runtime type name, so each derived list logs under its own name.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            if (m_eventClient != null)
            {
                // signal the connection state change
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }

            // Setup toolstrip items
            InitializeToolBar(showPrintListButton, showRefreshListButton);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Invoked when the assigned node is selected
        /// </summary>
        /// <param name="args"></param>
        public void OnAfterSelect(TreeViewEventArgs args)
        {
            RequestData();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // adjust any control about the connection dependencies
            SetConnectionStateDependencies();

            // Reloads only while this view is hosted. A hidden view picks up data on its next
            // selection instead.
            if (e.Connected && Parent != null)
            {
                // user selects this dialog
                RequestData();
            }
        }

        private void SetConnectionStateDependencies()
        {
            // any toolstrip or other item depends on connection status
            if (m_transService != null)
            {
                bool DeviceConnected = (m_transService.Connected == true) ? true : false;

                // Searches nested items as well, and disables every refresh button while no device
                // is connected.
                ToolStripItem[] refreshItems = m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_REFRESHLIST, true);
                foreach (ToolStripItem refreshItem in refreshItems)
                {
                    refreshItem.Enabled = DeviceConnected;
                }
            }
        }

        /// <summary>
        /// Overridden to add the toolstrip items currently used and enable them accordingly 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    // The same item instances are added each time a parent is set, so they keep
                    // their click handlers across re-hosting.
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                // implement any connection state dependencies
                // notes: it is not sure that our connection state changed is set (sequence routine)
                SetConnectionStateDependencies();
            }
        }

        public void InitializeToolBar(bool showPrintListButton, bool showRefreshListButton)
        {
            LeToolStripButton tsButton = null;
            m_toolStripItems = new ToolStripItemList(5);

            // The separator is added only when at least one button follows it.
            if (showRefreshListButton | showPrintListButton)
            {
                // add separator
                LeToolStripSeparator tsSepLeft = new LeToolStripSeparator();
                tsSepLeft.Name = "Sep2Left";
                tsSepLeft.Alignment = ToolStripItemAlignment.Left;
                m_toolStripItems.Add(tsSepLeft);
            }

            if (showRefreshListButton)
            {
                // add refresh button
                tsButton = new LeToolStripButton();
                tsButton.Name = TOOLSTRIPITEM_NAME_REFRESHLIST;
                tsButton.ToolTipText = TextRefreshList;
                tsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.Refresh32;
                tsButton.Alignment = ToolStripItemAlignment.Left;
                tsButton.Click += new EventHandler(RefreshList_Click);
                m_toolStripItems.Add(tsButton);
            }


            if (showPrintListButton)
            {
                // add print button
                tsButton = new LeToolStripButton();
                tsButton.Name = TOOLSTRIPITEM_NAME_PRINTLIST;
                tsButton.ToolTipText = TextPrintList;
                tsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tsButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
                tsButton.Alignment = ToolStripItemAlignment.Left;
                tsButton.Click += new EventHandler(PrintList_Click);
                m_toolStripItems.Add(tsButton);
            }
        }

        /// <summary>
        /// Update status list on display (refresh)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshList_Click(object sender, System.EventArgs e)
        {
            RequestData();
        }

        /// <summary>
        /// Print the list into a PDF file
        /// Open a dialog prompting for file name then
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintList_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = TextPrintList;
                saveFileDialog.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                // An OK result with an empty file name is ignored.
                if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName.Length > 0)
                {
                    // Copied into a local so the background delegate captures only the path
                    // string, not the dialog.
                    string fileName = saveFileDialog.FileName;

                    // pass the task to a separate thread
                    ThreadPool.QueueUserWorkItem(
                        delegate(object parameter)
                        {
                            // call the method that was overridden in concrete implementation
                            CreatePdf(fileName);
                        }
                        );

                    // open up the progress form while the thread is executing
                    m_progressText = TextPrintList;
                    // ShowDialog is modal and blocks this handler until the dialog is closed,
                    // while CreatePdf runs at the same time on a thread-pool thread. Overrides of
                    // CreatePdf therefore must not touch controls directly, and whatever closes
                    // the dialog has to marshal onto the UI thread.
                    ProgressDlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    // Log exception
                    m_logger.Error("Error in DeviceListBase::PrintList_Click!", ex);
                }
            }
        }

        /// <summary>
        /// Empty hook. Derived lists load their data here on selection, refresh click, and
        /// reconnection while hosted.
        /// </summary>
        public virtual void RequestData()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        public virtual void CreatePdf(string fileName)
        {
        }
        #endregion
        #region I18N
        /// <summary>
        /// An empty default leaves the refresh tooltip blank unless overridden.
        /// </summary>
        public virtual string TextRefreshList
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// An empty default leaves the print tooltip, save dialog title and progress hint blank
        /// unless overridden.
        /// </summary>
        public virtual string TextPrintList
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
