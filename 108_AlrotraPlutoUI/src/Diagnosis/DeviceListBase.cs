/*
 * Provides a base for diagnosis list views that puts a refresh button and a print split button on
 * a shared tool strip and leaves the real work to subclasses. The constructor gets services from
 * the lookup, subscribes to connection changes and builds the tool strip items, which are added to
 * the shared strip only once the control gets a parent. Selecting the assigned tree node, clicking
 * refresh, or a reconnect while the control has a parent calls RequestData. The print entries ask
 * for a file name, run CreatePdf or CreateCsv on a thread-pool thread and show a modal marquee
 * progress dialog in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telnelin.Common;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Progress;
using Ixmerix.UIControlLibrary;
using log4net;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

#pragma warning disable 0414

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Subclasses supply the data loading, the export logic and the button texts; the base versions
    /// do nothing and return empty strings, so without overrides the buttons have no effect and
    /// carry empty labels.
    /// </summary>
    public class DeviceListBase : DtmAppContent, IDeviceListBase
    {
        #region Public Properties

        /// <summary>
        /// Only the setter is overridden; the getter is inherited, and the setter hooks the new
        /// node so that selecting it in the tree reloads the list.
        /// </summary>
        public override LeTreeNode AssignedNode
        {
            set
            {
                base.AssignedNode = value;
                // A null node is stored without installing any selection hook.
                if (AssignedNode != null)
                {
                    AssignedNode.AfterSelectAction = OnAfterSelect;
                }
            }
        }

        /// <summary>
        /// Just stores progress / busy text until ProgressDlg is displayed
        /// </summary>
        protected string m_progressText = string.Empty;

        /// <summary>
        /// Gets the ProgressDlg (for use when the active processing might take a longer time)
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                // The dialog is created lazily on first access and then reused for every later
                // export.
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    // A marquee bar shows indeterminate progress, because the exports report no
                    // percentage.
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    // The cancel button is hidden, so the dialog offers no way to stop a running
                    // export.
                    m_progressDlg.BtnCancel.Visible = false;
                }
                // The hint text is copied on every access, so m_progressText must be assigned
                // before this property is read for the label to match the current operation.
                m_progressDlg.Hinweis.Text = m_progressText;
                return m_progressDlg;
            }
        }

        #endregion

        #region Protected and Private Fields

        protected Lookup m_lookup;
        /// <summary>
        /// Holds the items built by InitializeToolBar until OnParentChanged adds them to the shared
        /// strip.
        /// </summary>
        private ToolStripItemList m_toolStripItems;
        protected LeToolStripButton m_refreshListButton;
        /// <summary>
        /// Strip obtained from the lookup and shared with other content; the refresh button is
        /// found on it by name.
        /// </summary>
        private LeToolStrip m_toolStripService;
        protected Telnelin.RS6045.TransactionService.IRS6045TransactionService m_transService;
        protected EventClient m_eventClient;
        protected ILog m_logger;
        protected IDeviceIdentityService<IdentParamsRsl200> m_identityService;
        protected CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Name under which SetConnectionStateDependencies finds the refresh button with
        /// Items.Find.
        /// </summary>
        private const string TOOLSTRIPITEM_NAME_REFRESHLIST = "RefreshList";
        private const string TOOLSTRIPITEM_NAME_PRINTLIST = "PrintList";
        private const string TOOLSTRIPITEM_NAME_PRINTCSVLIST = "PrintCsvList";

        private ProgressDlg m_progressDlg;

        #endregion

        /// <summary>
        /// With no lookup, no services are resolved and no toolbar is built, so m_toolStripItems
        /// stays null and OnParentChanged adds nothing.
        /// </summary>
        public DeviceListBase()
        {
        }

        /// <summary>
        /// Shows all three buttons by default.
        /// </summary>
        public DeviceListBase(Lookup lookup)
            : this(lookup, true, true, true)
        {
        }

        public DeviceListBase(Lookup lookup, bool showPrintListButton, bool showRefreshListButton, bool showPrintCsvButton)
            : base(lookup)
        {
            m_lookup = lookup;

            // A null lookup leaves all services and the logger null, but the toolbar items are
            // still built below.
            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_transService = m_lookup.LookFor<Telnelin.RS6045.TransactionService.IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type, so each subclass logs under its
                    // own name.
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }

            if (m_eventClient != null)
            {
                m_eventClient.ConnectionStateChanged += OnConnectionStateChanged;
            }

            // Called from the base constructor, so the overridable text properties are read before
            // the subclass constructor body runs.
            InitializeToolBar(showPrintListButton, showRefreshListButton, showPrintCsvButton);
        }

        #region Eventhandler

        /// <summary>
        /// Installed as the node's AfterSelectAction; the event args are not used.
        /// </summary>
        public void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs args)
        {
            RequestData();
        }

        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // The refresh state is updated on every change, whether the connection came up or went
            // down.
            SetConnectionStateDependencies();
            // Data is fetched again only when a connection was established and the control is
            // currently placed in a parent, so lists that are not shown send no requests.
            if (e.Connected && Parent != null)
            {
                RequestData();
            }
        }

        #endregion

        /// <summary>
        /// Enables the refresh button only while the transaction service reports a connection;
        /// without a transaction service nothing changes.
        /// </summary>
        private void SetConnectionStateDependencies()
        {
            if (m_transService != null)
            {
                bool connected;
                if (m_transService.Connected)
                {
                    connected = true;
                }
                else
                {
                    connected = false;
                }
                // Refresh Button
                foreach (ToolStripItem item in m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_REFRESHLIST, true))
                {
                    item.Enabled = connected;
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Items are added only when a parent is assigned; removing the parent runs none of
            // these steps.
            if (Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }
                // The connection may have changed while the control had no parent, so the button
                // state is brought up to date here.
                SetConnectionStateDependencies();
            }
        }

        public void InitializeToolBar(bool showPrintListButton, bool showRefreshListButton, bool showPrintCsvButton)
        {
            // The list is rebuilt on every call, replacing any items built before.
            m_toolStripItems = new ToolStripItemList(5);
            // The separator is added only when at least one button will follow it.
            if (showRefreshListButton || showPrintListButton || showPrintCsvButton)
            {
                LeToolStripSeparator separator = new LeToolStripSeparator();
                separator.Name = "Sep2Left";
                separator.Alignment = ToolStripItemAlignment.Left;
                m_toolStripItems.Add(separator);
            }

            if (showRefreshListButton)
            {
                m_refreshListButton = new LeToolStripButton();
                m_refreshListButton.Name            = TOOLSTRIPITEM_NAME_REFRESHLIST;
                m_refreshListButton.ToolTipText     = TextRefreshList;
                m_refreshListButton.DisplayStyle    = ToolStripItemDisplayStyle.Image;
                m_refreshListButton.Image           = Ixmerix.UIControlLibrary.Properties.Resources.Refresh32;
                m_refreshListButton.Alignment       = ToolStripItemAlignment.Left;
                m_refreshListButton.Click           += RefreshList_Click;
                m_toolStripItems.Add(m_refreshListButton);
            }
            
           if (showPrintListButton || showPrintCsvButton)
            {
                // The main part of the split button runs the default entry; the dropdown holds one
                // entry per enabled export.
                LeToolStripSplitButton printButton = new LeToolStripSplitButton(true)
                {
                    Name = "Print",
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    Alignment = ToolStripItemAlignment.Left,
                };
                // PrintSelection_Click resolves the default entry through the button's Tag.
                printButton.ButtonClick += PrintSelection_Click;

                LeToolStripMenuItem item;
                if (showPrintListButton)
                {
                    // The entry's Tag carries the Action to run, and PrintSelection_Click reads it
                    // from there.
                    item = new LeToolStripMenuItem()
                    {
                        Name = TOOLSTRIPITEM_NAME_PRINTLIST,
                        Text = TextPrintList,
                        DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                        Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32,
                        Alignment = ToolStripItemAlignment.Left,
                        Tag = new Action(PrintList_Click),
                    };
                    // The first entry added becomes the default: the button copies its image and
                    // text and keeps the entry in its Tag.
                    printButton.Image = item.Image;
                    printButton.Text = item.Text;
                    printButton.Tag = item;
                    printButton.DropDownItems.Add(item);
                }

                if (showPrintCsvButton)
                {
                    item = new LeToolStripMenuItem()
                    {
                        Name = TOOLSTRIPITEM_NAME_PRINTCSVLIST,
                        Text = TextPrintCsvList,
                        DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                        Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32,
                        Alignment = ToolStripItemAlignment.Left,
                        Tag = new Action(PrintCsvList_Click),
                    };
                    // The CSV entry becomes the default only when no PDF entry was added, e.g.
                    // both shown gives PDF as default, CSV alone gives CSV.
                    if (printButton.Tag == null)
                    {
                        printButton.Image = item.Image;
                        printButton.Text = item.Text;
                        printButton.Tag = item; ;
                    }
                    printButton.DropDownItems.Add(item);
                }

                m_toolStripItems.Add(printButton);
            }
        }

        /// <summary>
        /// Follows two Tags: button Tag to menu item, then menu item Tag to Action; if any link is
        /// missing, nothing happens.
        /// </summary>
        private void PrintSelection_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = null;
            // Senders other than the split button leave item null, so the click is ignored.
            if (sender is LeToolStripSplitButton)
            {
                // if split button is clicked that is not pure button
                item = (sender as LeToolStripSplitButton).Tag as ToolStripMenuItem;
            }

            Action action = null;
            if (item != null)
            {
                action = item.Tag as Action;
            }

            if (action != null)
            {
                action();
            }
        }

        private void RefreshList_Click(object sender, EventArgs e)
        {
            RequestData();
        }

        /// <summary>
        /// Asks for a PDF target file; on OK with a non-empty name, CreatePdf runs on a pool thread
        /// while the modal progress dialog blocks the UI thread.
        /// </summary>
        public void PrintList_Click()
        {
            // Show progress dialog during printing
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = TextPrintList;
                sfd.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0)
                {
                    string fileName = sfd.FileName;

                    // The file name is copied to a local first, so the worker does not touch the
                    // dialog object.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        CreatePdf(fileName);
                    });

                    // Set before ProgressDlg is read, because the getter copies this text into the
                    // hint label.
                    m_progressText = TextPrintList;
                    ProgressDlg.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                // The catch only covers the file dialog, queuing the work and showing the progress
                // dialog; exceptions thrown inside CreatePdf on the pool thread do not reach it.
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Error in DeviceListBase::PrintList_Click!", ex);
                }
            }
        }

        /// <summary>
        /// Same sequence as PrintList_Click, but for a CSV file and CreateCsv.
        /// </summary>
        private void PrintCsvList_Click()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = TextPrintCsvList;
                sfd.Filter = "CSV - Comma-Separated Values (*.csv)|*.csv";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName.Length > 0)
                {
                    string fileName = sfd.FileName;

                    // CreateCsv runs on a pool thread, so overrides must marshal any UI access
                    // back to the UI thread.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        CreateCsv(fileName);
                    });

                    m_progressText = TextPrintCsvList;
                    ProgressDlg.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Error in DeviceListBase::PrintList_Click!", ex);
                }
            }
        }

        /// <summary>
        /// Called on node selection, refresh click and reconnect; subclasses load their list here.
        /// </summary>
        public virtual void RequestData()
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread with the chosen path.
        /// </summary>
        public virtual void CreatePdf(string fileName)
        { 
        }

        public virtual void CreateCsv(string fileName)
        {
        }

        /// <summary>
        /// Used as the refresh tooltip and read once while the toolbar is built.
        /// </summary>
        public virtual string TextRefreshList
        {
            get { return string.Empty; }
        }

        public virtual string TextPrintList
        {
            get { return string.Empty; }
        }

        public virtual string TextPrintCsvList
        {
            get { return string.Empty; }
        }
    }
}
