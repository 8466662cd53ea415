/*
 * Base for online parameter transfers between the DTM and the device. It resolves the transaction
 * service, culture switcher and logger from the lookup, lets the user pick parameter groups in a
 * component selector, and manages one shared progress dialog. A subclass calls
 * ShowComponentSelector first; on true the picked tags are in CheckedItems, and it may then show
 * the progress dialog, send requests wrapped with OnMainContext and close the dialog when done.
 * WaitForResponse is left for the subclass to fill with the tags still awaiting an answer. The
 * transfer type set at construction picks the selector's texts and which configuration time is
 * shown.
 */
using System.Collections.Generic;
using System.Threading;
using log4net;
using Telnelin.UIControlLibrary.Properties;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary.MessageExtras;
using Telnelin.UIControlLibrary.Dialog;
using Telnelin.UIControlLibrary.Progress;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.ModelDataService;
using Telnelin.RS6045.Telegrams;
using Alrotra.Telegrams.RS.Common;
using System.Windows.Forms;
using System;
using dtmMANAGERWrapper;

namespace Telnelin.FDT.RS6045DTM.OnlineParameter
{
    public class DtmOnlineParameter
    {
        // Constructor
        public DtmOnlineParameter(Lookup lookup, SynchronizationContext mainSyncContext, eOnlineParameterType type)
        {
            m_type = type;
            m_lookup = lookup;
            m_MainSyncContext = mainSyncContext;
            // With a null lookup the transaction service, culture switcher and logger all stay
            // null.
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }
        }

        #region Protected Members
        protected Lookup m_lookup = null;
        protected IRS6045TransactionService m_transService = null;
        // Common CCL language members
        protected CultureSwitcher m_cultureSwitcher = null;
        protected ILog m_logger = null;
        /// <summary>
        /// Upload is the first enum value (0); the constructor always overwrites it.
        /// </summary>
        protected eOnlineParameterType m_type = eOnlineParameterType.Upload;  // default value
        protected SynchronizationContext m_MainSyncContext = null;
        private ProgressDlg m_progressDlg = null;
        protected List<string> CheckedItems { get { return m_checkedItems; } }
        protected List<string> WaitForResponse { get { return m_waitForResponse; } }
        /// <summary>
        /// Created lazily on first use and reused for every later show, with a marquee bar and its
        /// cancel button hidden, so the user cannot abort from it.
        /// </summary>
        private ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }
                return m_progressDlg;
            }
        }
        #endregion  //Protected Members

        private List<string> m_checkedItems = new List<string>();
        private List<string> m_waitForResponse = new List<string>();

        /// <summary>
        /// Sets the tip text and image by transfer type; only UploadOnConnect also makes the
        /// selector topmost, and any other type leaves the defaults.
        /// </summary>
        private void InitializePreface(ComponentSelector dlg)
        {
            if (m_type == eOnlineParameterType.Upload)
            {
                dlg.TipText = Resources.ResourceManager.GetString("CompSelectorTipTextUpload", m_cultureSwitcher.Language);
                dlg.TipImage = Resources.OnlineParameterUpload32;
            }
            else if (m_type == eOnlineParameterType.UploadOnConnect)
            {
                dlg.TipText = Resources.ResourceManager.GetString("CompSelectorTipTextUploadOnConnect", m_cultureSwitcher.Language);
                dlg.TipImage = Resources.OnlineParameterUpload32;
                dlg.TopMost = true;
            }
            else if (m_type == eOnlineParameterType.Download)
            {
                dlg.TipText = Resources.ResourceManager.GetString("CompSelectorTipTextDownload", m_cultureSwitcher.Language);
                dlg.TipImage = Resources.OnlineParameterDownload32;
            }
        }

        /// <summary>
        /// Fills the selector with one checkable row per group and records the user's picks in
        /// CheckedItems. Returns false when no row is left to show, the dialog is cancelled,
        /// nothing is checked or an exception occurs; an exception is shown in a message box and
        /// logged.
        /// </summary>
        protected bool ShowComponentSelector(List<string> items, List<string> preselection, List<string> blacklist)
        {
            try
            {
                // A null item list means all persistent items whose online parameter state is
                // enabled, taken by their tags in persistence order.
                if (items == null)
                {
                    items = new List<string>();
                    CdmDTMBase manager = m_lookup.LookFor<CdmDTMBase>();
                    CdmPersistenceManager persistenceManager = manager.GetPersistenceManager();
                    manager.GetDeviceType();
                    for (int i = 0; i < persistenceManager.PersistentItems.Count; ++i)
                    {
                        if (persistenceManager.PersistentItems[i].OnlineParameterState == CdmPersistenceItem.eOnlineParameterState.eOP_ENABLE)
                        {
                            items.Add(persistenceManager.PersistentItems[i].Tag);
                        }
                    }
                }

                // Replaced before the dialog opens, so a cancelled or empty dialog leaves
                // CheckedItems empty rather than holding an earlier selection.
                m_checkedItems = new List<string>();

                ComponentSelector dlg = new ComponentSelector(m_lookup);
                InitializePreface(dlg);
                foreach (string item in items)
                {
                    if (blacklist != null && blacklist.Contains(item))
                        continue;

                    // Row texts come from resources keyed by tag, e.g. the tag "Misc" reads
                    // "CompMisc" for the caption and "CompMiscDescription" for the description.
                    string caption = Resources.ResourceManager.GetString("Comp" + item, m_cultureSwitcher.Language);
                    string description = Resources.ResourceManager.GetString("Comp" + item + "Description", m_cultureSwitcher.Language);

                    ListViewItem newItem = new ListViewItem();
                    newItem.Tag = item;
                    newItem.SubItems[0].Text = caption;
                    newItem.SubItems.Add(description);

                    // Only the Config row gets the extra time column: a download shows the local
                    // model's configuration time, an upload the time the device reports, both
                    // converted to local time.
                    if (item.Equals("Config"))
                    {
                        IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "Config");
                        if (mds != null && mds.ParamContainer != null)
                        {
                            if (m_type == eOnlineParameterType.Download)
                            {
                                dlg.AddExtraColumn(Resources.ResourceManager.GetString("ColConfigTime", m_cultureSwitcher.Language));
                                newItem.SubItems.Add(mds.ParamContainer.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language));
                            }
                            else if (m_type == eOnlineParameterType.Upload
                                     || m_type == eOnlineParameterType.UploadOnConnect)
                            {
                                IDeviceIdentityService<IdentParamsRsl400> dis = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                                if (dis != null && dis.DeviceIdentData != null)
                                {
                                    dlg.AddExtraColumn(Resources.ResourceManager.GetString("ColConfigTime", m_cultureSwitcher.Language));
                                    newItem.SubItems.Add(dis.DeviceIdentData.IdentParams.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language));
                                }
                            }
                        }
                    }

                    // Preselected tags start checked; blacklisted ones were already skipped above
                    // even when preselected.
                    if (preselection != null && preselection.Contains(item))
                        newItem.Checked = true;

                    dlg.LVComponents.Items.Add(newItem);
                }

                // Nothing to offer, e.g. every item blacklisted, returns false without showing the
                // dialog.
                if (dlg.LVComponents.Items.Count == 0)
                    return false;

                dlg.AutoResize();

                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return false;

                if (dlg.LVComponents != null && dlg.LVComponents.CheckedItems != null)
                {
                    foreach (ListViewItem item in dlg.LVComponents.CheckedItems)
                    {
                        m_checkedItems.Add((string)item.Tag);
                    }
                }

                if (m_checkedItems.Count == 0)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Error in ShowComponentSelector !", ex);
                }
                return false;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so it is started from a pool thread and the
        /// caller returns at once. With a main context, the pool thread Sends the call there, so
        /// the modal dialog runs on the UI thread while the pool thread waits for it to close.
        /// </summary>
        protected void ShowProgressDialogInContext(String caption, String text)
        {
            ProgressDlg.Text = caption;
            ProgressDlg.Hinweis.Text = text;
            if (m_MainSyncContext != null)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((e) =>
                {
                    m_MainSyncContext.Send(new SendOrPostCallback((t) =>
                    {
                        ProgressDlg.ShowDialog();
                    }), null);
                }));
            }
            else
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((e) =>
                {
                    ProgressDlg.ShowDialog();
                }));
            }
        }

        /// <summary>
        /// The transaction's callback run on the UI's context, where the progress dialog is modal, so
        /// the boxes it shows come on the UI thread (shown on the DTM's thread, a box took neither
        /// Return nor a click and the frame hung).
        /// </summary>
        protected TransactionCB OnMainContext(TransactionCB callback)
        {
            return command =>
            {
                // Already on the main context, or none was given: the callback runs in place
                // instead of through Send.
                if (m_MainSyncContext != null && m_MainSyncContext != SynchronizationContext.Current)
                    m_MainSyncContext.Send(e => callback(command), null);
                else
                    callback(command);
            };
        }

        /// <summary>
        /// Closes the shared dialog opened by ShowProgressDialogInContext; the instance stays
        /// cached for the next show.
        /// </summary>
        protected void CloseProgressDialog()
        {
            ProgressDlg.SynchronizedClose();
        }

        /// <summary>
        /// Chooses the selector's texts and image and which configuration time the Config row
        /// shows; the values run 0 to 2 in declaration order.
        /// </summary>
        public enum eOnlineParameterType
        {
            Upload = 0,
            UploadOnConnect,
            Download
        };
    }
}
