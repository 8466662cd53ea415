/*
 * Sends one reset request per entry of a delete list through the transaction service found in a
 * lookup, then shows a modal marquee progress dialog until every answer is in. The file name picks
 * the request type: two names get dedicated config-reset telegrams, and every other name gets a
 * factory-reset telegram carrying its location. The three response callbacks share one
 * pending-response counter; each counts it down and the one that reaches zero closes the dialog.
 * Failures are logged when a logger is available and, except for errors reported by the
 * transaction itself, shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary.Progress;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Base;
using log4net;
using CFileTransferElement = Telnelin.RS6045.Telegrams.CFileTransferElement;

namespace Telnelin.RS6045UI.Service
{
    public class FactoryResetItem
    {
        #region private Members

        /// <summary>
        /// Dialog title, also used as the hint text when ProgressText is empty.
        /// </summary>
        private string m_text = string.Empty;
        private string m_progressText = string.Empty;
        private Lookup m_lookup;
        private IRS6045TransactionService m_transService;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        private ProgressDlg m_progressDlg = null;
        private IWin32Window m_parent;
        /// <summary>
        /// Responses still outstanding: StartAction sets it to the list size, and each callback's
        /// finally block lowers it.
        /// </summary>
        private int m_waitOnResponseCount = 0;

        #endregion

        #region public Properties

        /// <summary>
        /// The dialog is created once on first access, so Text and ProgressText must be set before
        /// then; later changes to them do not reach the dialog.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = this.Text;
                    // For example, with Text "Reset" and ProgressText empty, both the title and
                    // the hint read "Reset".
                    m_progressDlg.Hinweis.Text = string.IsNullOrEmpty(this.ProgressText) ? this.Text : this.ProgressText;
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    // Because this runs only when the dialog is created, the cancel handler is
                    // attached exactly once.
                    m_progressDlg.BtnCancel.Click += new EventHandler(BtnCancel_Click);
                }

                return m_progressDlg;
            }
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public string ProgressText
        {
            set { m_progressText = value; }
            get { return m_progressText; }
        }

        public IWin32Window ParentControl
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        #endregion

        private List<DeleteFileParameter> m_deleteFileList = new List<DeleteFileParameter>();

        #region Public functions
        /// <summary>
        /// With a null lookup no service is found, so StartAction does nothing; a missing log
        /// service only means no logging.
        /// </summary>
        public FactoryResetItem(Lookup lookup, List<DeleteFileParameter> deleteFiles)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                var logService = m_lookup.LookFor<LogService.ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type's full name.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }
            m_deleteFileList = deleteFiles;
        }

        public void StartAction()
        {
            try
            {
                // When the service is missing or not connected the method returns silently and no
                // dialog appears.
                if (m_transService != null && m_transService.Connected)
                {
                    // Set before any request goes out so callbacks count down from the full total;
                    // for three entries the dialog closes after the third callback.
                    m_waitOnResponseCount = m_deleteFileList.Count;
                    foreach (DeleteFileParameter deleteFile in m_deleteFileList)
                    {
                        // Names are compared exactly and case-sensitively; the two config resets
                        // send no location.
                        if (deleteFile.FileName.Equals("PnComConfig"))
                        {
                            TeleResetPnComConfigReq teleReq = new TeleResetPnComConfigReq();
                            // Each request gets a fresh GUID in hyphenated "D" form as its
                            // transaction id, plus the callback matching its response type.
                            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleReq.Serialize(), m_lookup, OnResetPnComConfigTransactionCB, teleReq.Header2Type, teleReq.Header2Dest);
                        }
                        else if (deleteFile.FileName.Equals("PnImConfig"))
                        {
                            TeleResetPnImConfigReq teleReq = new TeleResetPnImConfigReq();
                            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleReq.Serialize(), m_lookup, OnResetPnImConfigTransactionCB, teleReq.Header2Type, teleReq.Header2Dest);
                        }
                        else
                        {
                            TeleFactoryResetReq teleReq = new TeleFactoryResetReq(deleteFile.Location, deleteFile.FileName);
                            m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), teleReq.Serialize(), m_lookup, OnFactoryResetTransactionCB, teleReq.Header2Type, teleReq.Header2Dest);
                        }
                    }

                    // Blocks until the last callback or the Cancel button closes the dialog.
                    ProgressDlg.ShowDialog(this.ParentControl);
                }
            }
            catch (System.Exception ex1)
            {
                if (m_logger != null)
                {
                    m_logger.Error("FactoryResetItem.StartAction:" + ex1.Message, ex1);
                }
                MessageBox.Show(this.ParentControl, ex1.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        private void OnFactoryResetTransactionCB(ITransactionCommand command)
        {
            // Set when the transaction itself reports an error, so that error is logged but no
            // message box is shown for it; parse errors still get one.
            bool isMessageBoxShowed = false;
            try
            {

                if (command.Exception != null)
                {
                    isMessageBoxShowed = true;
                    throw command.Exception;
                }

                // Parsing runs only while responses are still expected; if Deserialize throws, the
                // error is logged and shown.
                if (m_waitOnResponseCount > 0)
                {
                    TeleFactoryResetRes teleRes = new TeleFactoryResetRes();
                    teleRes.Deserialize(command.RecvData);
                }
            }
            catch (System.Exception ex1)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OnFactoryResetTransactionCB:" + ex1.Message, ex1);
                }
                if (!isMessageBoxShowed)
                {
                    MessageBox.Show(this.ParentControl, ex1.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on success and failure alike, so a failed response still counts toward
                // closing; the guard keeps the counter from going below zero.
                if (m_waitOnResponseCount > 0)
                {
                    m_waitOnResponseCount--;
                }
                if (m_waitOnResponseCount == 0)
                {
                    this.ProgressDlg.SynchronizedClose();
                }
            }
        }

        /// <summary>
        /// Same flow as OnFactoryResetTransactionCB, parsing the PnComConfig reset response
        /// instead.
        /// </summary>
        private void OnResetPnComConfigTransactionCB(ITransactionCommand command)
        {
            bool isMessageBoxShowed = false;
            try
            {

                if (command.Exception != null)
                {
                    isMessageBoxShowed = true;
                    throw command.Exception;
                }

                if (m_waitOnResponseCount > 0)
                {
                    TeleResetPnComConfigRes teleRes = new TeleResetPnComConfigRes();
                    teleRes.Deserialize(command.RecvData);
                }
            }
            catch (System.Exception ex1)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OnResetPnComConfigTransactionCB:" + ex1.Message, ex1);
                }
                if (!isMessageBoxShowed)
                {
                    MessageBox.Show(this.ParentControl, ex1.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (m_waitOnResponseCount > 0)
                {
                    m_waitOnResponseCount--;
                }
                if (m_waitOnResponseCount == 0)
                {
                    this.ProgressDlg.SynchronizedClose();
                }
            }
        }

        /// <summary>
        /// Same flow as OnFactoryResetTransactionCB, parsing the PnImConfig reset response instead.
        /// </summary>
        private void OnResetPnImConfigTransactionCB(ITransactionCommand command)
        {
            bool isMessageBoxShowed = false;
            try
            {

                if (command.Exception != null)
                {
                    isMessageBoxShowed = true;
                    throw command.Exception;
                }

                if (m_waitOnResponseCount > 0)
                {
                    TeleResetPnImConfigRes teleRes = new TeleResetPnImConfigRes();
                    teleRes.Deserialize(command.RecvData);
                }
            }
            catch (System.Exception ex1)
            {
                if (m_logger != null)
                {
                    m_logger.Error("OnResetPnImConfigTransactionCB:" + ex1.Message, ex1);
                }
                if (!isMessageBoxShowed)
                {
                    MessageBox.Show(this.ParentControl, ex1.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (m_waitOnResponseCount > 0)
                {
                    m_waitOnResponseCount--;
                }
                if (m_waitOnResponseCount == 0)
                {
                    this.ProgressDlg.SynchronizedClose();
                }
            }
        }

        /// <summary>
        /// Closing here ends ShowDialog in StartAction; callbacks that arrive later still lower the
        /// shared counter.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.ProgressDlg.Close();
        }
    }
    /// <summary>
    /// Immutable pairing of a storage location and a file name, read by StartAction to build each
    /// request.
    /// </summary>
    public class DeleteFileParameter
    {
        private CFileTransferElement.eLocation m_location;
        private string m_fileName;

        public CFileTransferElement.eLocation Location
        {
            get
            {
                return m_location;
            }
        }
        public string FileName
        {
            get
            {
                return m_fileName;
            }
        }

        /// <summary>
        /// Neither value is checked; FileName is compared in StartAction with Equals, so it must
        /// not be null.
        /// </summary>
        public DeleteFileParameter(CFileTransferElement.eLocation location, string fileName)
        {
            m_location = location;
            m_fileName = fileName;
        }
    }
}
