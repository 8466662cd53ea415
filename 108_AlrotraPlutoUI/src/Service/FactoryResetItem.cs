/*
 * Sends one factory-reset request per file in a supplied list to a connected RS6045 transaction
 * service and shows a modal marquee progress dialog while the replies arrive. The services come
 * from a Lookup in the constructor. StartAction fires every request and then blocks in ShowDialog.
 * Each reply arrives in OnFactoryResetTransactionCB, which decrements a shared pending counter and
 * closes the dialog once it reaches zero. DeleteFileParameter is the immutable pair of location
 * and file name that each request is built from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Pluto;
using Telnelin.LogService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Progress;
using Alrotra.Telegrams.RS.Common;
using Telnelin.TransactionService;
using log4net;

namespace Alrotra.PlutoUI.Service
{
    /// <summary>
    /// 出厂设置 功能类
    /// </summary>
    public class FactoryResetItem
    {
        /// <summary>
        /// Used both as the dialog caption and as the hint text when ProgressText is empty.
        /// </summary>
        private string m_text = string.Empty;
        /// <summary>
        /// 正常模式下，文字。
        /// </summary>
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        private string m_progressText = string.Empty;
        /// <summary>
        /// 进度条模式下，文字。
        /// </summary>
        public string ProgressText
        {
            get { return m_progressText; }
            set { m_progressText = value; }
        }

        private Lookup m_lookup;
        private IRS6045TransactionService m_transService;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        private ProgressDlg m_progressDlg;
        /// <summary>
        /// 进度条。
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            // The dialog is built on first access, so Text and ProgressText must be set before
            // then; later changes to them do not reach an existing dialog.
            get {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    this.m_progressDlg.Text = this.Text;
                    // For example, with ProgressText empty and Text set to "Reset", the hint line
                    // shows "Reset".
                    this.m_progressDlg.Hinweis.Text = !string.IsNullOrEmpty(this.ProgressText) ? this.ProgressText : this.Text;
                    // Marquee style is used because the replies carry no percentage; only the
                    // pending count is tracked.
                    this.m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    // The cancel handler is attached only inside the creation branch, so it is
                    // subscribed once per instance.
                    this.m_progressDlg.BtnCancel.Click += new EventHandler(BtnCancel_Click);
                }
                return m_progressDlg; 
            }
           }

        private IWin32Window m_parent;
        /// <summary>
        /// 父窗口。
        /// </summary>
        public IWin32Window ParentControl
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        // 需要删除的文件列表
        private List<DeleteFileParameter> m_deleteFileList = new List<DeleteFileParameter>();

        //等待响应的数量
        private int m_waitOnResponseCount = 0;

        /// <summary>
        /// If lookup is null, no transaction service is found and StartAction sends nothing.
        /// </summary>
        public FactoryResetItem(Lookup lookup, List<DeleteFileParameter> deleteFiles)
        {
            m_lookup = lookup;
            if (this.m_lookup != null)
            {
                this.m_transService = this.m_lookup.LookFor<IRS6045TransactionService>();
                this.m_cultureSwitcher = this.m_lookup.LookFor<CultureSwitcher>();
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    this.m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }
            // The field's initial empty list is replaced by the caller's list, so a null argument
            // leaves the field null.
            m_deleteFileList = deleteFiles;
        }

        /// <summary>
        /// 开始向激光发出删除指令
        /// </summary>
        public void StartAction()
        {
            try
            {
                // When the service is missing or disconnected, nothing is sent, no dialog opens
                // and no message is shown.
                if (this.m_transService != null && this.m_transService.Connected)
                {
                    // The counter is set before any request goes out, so a reply that comes back
                    // early is still counted against the full total. For example, 3 files give a
                    // count of 3, and the dialog closes after the third callback.
                    m_waitOnResponseCount = m_deleteFileList.Count;

                    foreach (DeleteFileParameter param in m_deleteFileList)
                    {
                        TeleFactoryResetReq req = new TeleFactoryResetReq(
                        param.Location,
                        param.FileName);

                        // Each request gets a fresh GUID in "D" (hyphenated) form as its
                        // transaction id. All requests share one callback.
                        this.m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"), req.Serialize(), this.m_lookup, new TransactionCB(this.OnFactoryResetTransactionCB), req.Header2Type, req.Header2Dest);
                    }
                    // Blocks the caller until the last reply, a cancel, or another close ends the
                    // modal dialog.
                    this.ProgressDlg.ShowDialog(this.ParentControl);
                }
            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                {
                    this.m_logger.Error("FactoryResetItem.StartAction:" + ex.Message, ex);
                }
                MessageBox.Show(this.ParentControl,ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 出厂化回调函数（接收激光的回复）
        /// </summary>
        /// <param name="command"></param>
        private void OnFactoryResetTransactionCB(ITransactionCommand command)
        {
            // Set when the transport reports an exception, so that error is only logged and no
            // message box is shown.
            bool isShowOnce = false;
            try
            {
                // 如果通讯有异常
                if (command.Exception != null)
                {
                    isShowOnce = true;
                    throw command.Exception;
                }
                // The response is parsed only while replies are still expected. A parse failure is
                // logged and shown in a message box.
                if (m_waitOnResponseCount > 0)
                {   
                   TeleFactoryResetRes ack = new TeleFactoryResetRes();
                   ack.Deserialize(command.RecvData);
                }  
            }
            catch (Exception ex)
            {
                if (this.m_logger != null)
                {
                    this.m_logger.Error("OnFactoryResetTransactionCB:" + ex.Message, ex);
                }
                if (!isShowOnce)
                {
                    MessageBox.Show(this.ParentControl,ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // The decrement runs on success and on failure alike, so every callback counts
                // toward closing the dialog. The guard keeps the count from going below zero.
                if (m_waitOnResponseCount > 0)
                {
                    m_waitOnResponseCount--;
                }
                // Any callback that finds the count at zero calls SynchronizedClose, including
                // extra callbacks that arrive after the last expected reply.
                if (m_waitOnResponseCount == 0)
                {
                    ProgressDlg.SynchronizedClose();
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
             // Closes only the dialog. Requests already sent are not withdrawn, and their
             // callbacks still run.
             ProgressDlg.Close();
        }
    }

    /// <summary>
    /// 删除的文件信息
    /// </summary>
    public class DeleteFileParameter
    {
        /// <summary>
        /// 文件所在的位置
        /// </summary>
        private CFileTransferElement.eLocation m_location;
        /// <summary>
        /// Both values are set only by the constructor and have no setters.
        /// </summary>
        public CFileTransferElement.eLocation Location
        {
            get { return m_location; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        private string m_fileName;
        /// <summary>
        /// 文件名。
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="location">文件位置</param>
        /// <param name="fileName">文件名</param>
        public DeleteFileParameter(CFileTransferElement.eLocation location, string fileName)
        {
            this.m_location = location;
            this.m_fileName = fileName;
        }
    }
}
