/*
 * Reads the chosen parameter groups from the connected device into the model data services.
 * UploadParams builds a blacklist of groups that cannot be read, shows the component selector with
 * the differing groups preselected, opens the progress dialog and sends one request per picked
 * group from a pool thread; UploadParam sends a single group. Each response handler writes the
 * received XML into the group's model service and then calls PerformDependentCB, which removes the
 * tag from the shared pending list and, once it is empty, closes the dialog and reports to the
 * batch callback. The pending list is guarded by one lock shared by sending and answering.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Telnelin.Common.Data;
using Telnelin.FDT.RS6045DTM.Properties;
using Telnelin.ModelDataService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary.MessageExtras;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

// Both telegram sets are imported here; the download and upload use the RS6045 set (it alone has the Profinet telegrams).
using TeleGetSafetyConfigReq = Telnelin.RS6045.Telegrams.TeleGetSafetyConfigReq;
using TeleGetSafetyConfigRes = Telnelin.RS6045.Telegrams.TeleGetSafetyConfigRes;
using TeleGetMiscConfigReq = Telnelin.RS6045.Telegrams.TeleGetMiscConfigReq;
using TeleGetMiscConfigRes = Telnelin.RS6045.Telegrams.TeleGetMiscConfigRes;
using TeleGetComConfigReq = Telnelin.RS6045.Telegrams.TeleGetComConfigReq;
using TeleGetComConfigRes = Telnelin.RS6045.Telegrams.TeleGetComConfigRes;
namespace Telnelin.FDT.RS6045DTM.OnlineParameter
{
    /// <summary>
    /// Signatures for the single-group and batch upload results; the batch form also passes back
    /// the invoke id.
    /// </summary>
    public delegate void UploadParamCB(bool success);
    public delegate void UploadParamsCB(String invokeId, bool success);

    public class DtmUploadParameter : DtmOnlineParameter
    {
        // Constructor
        public DtmUploadParameter(Telnelin.Services.Lookup lookup, SynchronizationContext mainSyncContext, eOnlineParameterType type)
                : base(lookup, mainSyncContext, type)
        {
            if (m_lookup != null)
            {
                // Source of the timeout settings read when the Config request is sent.
                _dtmUserConfig = m_lookup.LookFor<DataStorage>();
            }
            m_caption = Resources.ResourceManager.GetString("MsgUploadCaption", m_cultureSwitcher.Language);
            m_inAction = Resources.ResourceManager.GetString("MsgUploadInAction", m_cultureSwitcher.Language);
        }

        #region Public Members
        // m_loookup allows access to all other services
        public bool UploadParams(String invokeId, UploadParamsCB onUploadCB)
        {
            // UploadParams always returns true and reports its outcome through the callback,
            // keeping the invoke id for it. It clears any single-group callback, so later
            // responses report only to the batch callback.
            m_invokeId = invokeId;
            m_uploadParamsCB = onUploadCB;
            m_uploadParamCB = null;

            // Pass blacklist to ComponentSelector that determines which parameter should not be uploaded
            List<string> blacklist = new List<string>();
            // Without a lookup or identity service, Config stays offered.
            if (m_lookup != null)
            {
                IDeviceIdentityService<IdentParamsRsl400> disRsl400 = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                if (disRsl400 != null)
                {
                    if (String.IsNullOrEmpty(disRsl400.DeviceIdentData.IdentParams.ChecksumConfig))
                    {
                        blacklist.Add("Config");  // initial upload => no read config
                    }
                }
            }
            IModelDataService pnCommSrv = ModelServiceSelector.LookFor(m_lookup, "PnComm");
            // The Profinet groups are offered only when their model service exists and its
            // container holds a model.
            if (pnCommSrv == null || !pnCommSrv.ParamContainer.HasModel())
            {
                blacklist.Add("PnComm");
            }
            IModelDataService pnImSrv = ModelServiceSelector.LookFor(m_lookup, "PnIm");
            if (pnImSrv == null || !pnImSrv.ParamContainer.HasModel())
            {
                blacklist.Add("PnIm");
            }


            List<string> diffItems = DtmOnlineParamList.getDifferentParamContainer(m_lookup);
            // Groups whose device checksums differ from the local ones start checked.
            if (ShowComponentSelector(null, diffItems, blacklist))
            {
                // Show progress dialog
                ShowProgressDialogInContext(m_caption, m_inAction);

                // Requests are sent from a pool thread, so this call returns without waiting for
                // them.
                ThreadPool.QueueUserWorkItem(new WaitCallback((e) =>
                {
                    UploadProcedure();
                }));
            }
            else if (m_uploadParamsCB != null)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback((e) =>
                {
                    // The selector returned false (cancelled, empty or nothing checked), yet the
                    // callback still gets true, on a pool thread, so it never runs inside this
                    // call.
                    m_uploadParamsCB(m_invokeId, true);
                }));
            }

            return true;
        }

        #endregion  // Public Members

        #region Private Members
        /// <summary>
        /// Set by UploadParams and cleared by UploadParam when nothing is pending; fired once, when
        /// the last pending response is handled.
        /// </summary>
        private UploadParamsCB m_uploadParamsCB = null;
        /// <summary>
        /// Set by UploadParam and cleared by UploadParams; fired after every response handled while
        /// it is set.
        /// </summary>
        private UploadParamCB m_uploadParamCB = null;
        private DataStorage _dtmUserConfig = null;
        private string m_invokeId = string.Empty;
        private string m_caption = string.Empty;
        private string m_inAction = string.Empty;
        /// <summary>
        /// Guards WaitForResponse between the sending pool thread and the response handlers.
        /// </summary>
        private readonly object m_waitLock = new object();

        private void UploadProcedure()
        {
            // if we have work items we clear the "wait for response" list
            // and upload all checked work items  
            bool noneSent;
            // The lock is held while all requests are sent, so a response arriving meanwhile waits
            // in PerformDependentCB and cannot find a momentarily empty list and report completion
            // before the last tag is added.
            lock (m_waitLock)
            {
            // Cleared first so tags left from an earlier run cannot hold back completion.
            WaitForResponse.Clear();
            if (CheckedItems != null && CheckedItems.Count > 0)
            {
                // Tags are sent in selection order, and only those whose request was handed over
                // are awaited.
                foreach (string item in CheckedItems)
                {
                    if (PerformTransactionRequest(item))   // TransReqs with error are filtered directly from the PerformTransactionRequest
                    {
                        WaitForResponse.Add(item);
                    }
                }
            }
            noneSent = WaitForResponse.Count == 0;
            }

            // No request went out, e.g. the connection dropped: the dialog is closed and the batch
            // callback gets false, outside the lock.
            if (noneSent)
            {
                CloseProgressDialog();
                if (m_uploadParamsCB != null)
                {
                    m_uploadParamsCB(m_invokeId, false);
                }
            }
        }

        /// <summary>
        /// Reads one group outside the selector flow. Returns false, after calling the callback
        /// with false, when the request cannot be sent; otherwise the response handler later calls
        /// it with true.
        /// </summary>
        public bool UploadParam(String modelTag, UploadParamCB onUploadCB)
        {
            m_uploadParamCB = onUploadCB;
            // With no batch upload pending, the batch callback is dropped so this single response
            // neither closes the dialog nor reports a batch result.
            if (WaitForResponse.Count == 0)
            {
                m_uploadParamsCB = null;
            }
            if (!PerformTransactionRequest(modelTag))
            {
                if (m_uploadParamCB != null)
                {
                    m_uploadParamCB(false);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the get request matching the tag and returns true once it is handed to the
        /// transaction service, with the response handler wrapped to run on the main context.
        /// Returns false silently when not connected, with a log entry for an unknown tag, and with
        /// a log entry and message box when sending throws.
        /// </summary>
        private bool PerformTransactionRequest(String modelTag)
        {
            if (m_transService == null || !m_transService.Connected)
                return false;

            try
            {
                switch (modelTag)
                {
                    case "Config":
                        {
                            // The Config timeout is scaled on any interface other than TCP/IP,
                            // e.g. a setting of 5000 with a factor of 3 gives 15000; the other
                            // groups use the service's default timeout.
                            uint timeOut = _dtmUserConfig.Get<uint>("Comm.Timeout.Config");
                            if (m_transService.ConnectedInterface != eConnectedInterface.Tcpip)
                            {
                                timeOut *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                            }
                            TeleGetSafetyConfigReq transReq = new TeleGetSafetyConfigReq();
                            // Each request gets a new GUID in hyphenated D format as its
                            // transaction id.
                            m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                                              transReq.Serialize(),
                                                              null,
                                                              OnMainContext(OnGetSafetyConfigTransactionCB),
                                                              transReq.Header2Type,
                                                              transReq.Header2Dest,
                                                              timeOut);
                        }
                        return true;
                    case "Misc":
                        {
                            TeleGetMiscConfigReq transReq = new TeleGetMiscConfigReq();
                            m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                                              transReq.Serialize(),
                                                              null,
                                                              OnMainContext(OnGetMiscConfigTransactionCB),
                                                              transReq.Header2Type,
                                                              transReq.Header2Dest);
                        }
                        return true;
                    case "Comm":
                        {
                            TeleGetComConfigReq transReq = new TeleGetComConfigReq();
                            m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                                              transReq.Serialize(),
                                                              null,
                                                              OnMainContext(OnGetCommConfigTransactionCB),
                                                              transReq.Header2Type,
                                                              transReq.Header2Dest);
                        }
                        return true;
                    case "PnComm":
                        {
                            TeleGetPnComConfigReq transReq = new TeleGetPnComConfigReq();
                            m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                                              transReq.Serialize(),
                                                              null,
                                                              OnMainContext(OnGetPnCommConfigTransactionCB),
                                                              transReq.Header2Type,
                                                              transReq.Header2Dest);
                        }
                        return true;
                    case "PnIm":
                        {
                            TeleGetPnImConfigReq transReq = new TeleGetPnImConfigReq();
                            m_transService.TransactionRequest(System.Guid.NewGuid().ToString("D"),
                                                              transReq.Serialize(),
                                                              null,
                                                              OnMainContext(OnGetPnImConfigTransactionCB),
                                                              transReq.Header2Type,
                                                              transReq.Header2Dest);
                        }
                        return true;
                }

                // Reached only for a tag no case matches; the caller then leaves it out of the
                // pending list.
                if (m_logger != null)
                {
                    m_logger.Error("DtmUploadParameter: invalid checkedItem: " + modelTag);
                }
                return false;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::PerformTransactionRequest(" + modelTag + ")", ex);
                }
                // The message joins the common upload error text with the exception text in
                // brackets, shown topmost.
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadCommonError", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Deserializes the safety configuration and assigns its XML to the Config model service; a
        /// failure is logged and shown. The finally block releases the pending tag even after a
        /// failure, so the batch still completes and reports true.
        /// </summary>
        private void OnGetSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleGetSafetyConfigRes transRes = new TeleGetSafetyConfigRes();
                transRes.Deserialize(command.RecvData);
                if (m_lookup != null)
                {
                    IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "Config");
                    if (mds != null)
                    {
                        mds.Xml = transRes.Content.XmlConfigData;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::OnGetSafetyConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadSafetyConfigErr", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Config");
            }
        }

        /// <summary>
        /// Same pattern as the Config handler, for the Misc group.
        /// </summary>
        private void OnGetMiscConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleGetMiscConfigRes transRes = new TeleGetMiscConfigRes();
                transRes.Deserialize(command.RecvData);
                if (m_lookup != null)
                {
                    IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "Misc");
                    if (mds != null)
                    {
                        mds.Xml = transRes.Content.XmlConfigData;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::OnGetMiscConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadMiscConfigErr", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Misc");
            }
        }

        /// <summary>
        /// Same pattern for the Comm group; a failure shows its own resource message.
        /// </summary>
        private void OnGetCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleGetComConfigRes transRes = new TeleGetComConfigRes();
                transRes.Deserialize(command.RecvData);
                if (m_lookup != null)
                {
                    IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "Comm");
                    if (mds != null)
                    {
                        mds.Xml = transRes.Content.XmlConfigData;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::OnGetCommConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadComConfigErr", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Comm");
            }
        }

        /// <summary>
        /// Same pattern for the PnComm group.
        /// </summary>
        private void OnGetPnCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleGetPnComConfigRes transRes = new TeleGetPnComConfigRes();
                transRes.Deserialize(command.RecvData);
                if (m_lookup != null)
                {
                    IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "PnComm");
                    if (mds != null)
                    {
                        mds.Xml = transRes.Content.XmlConfigData;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::OnGetPnCommConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadPnComConfigErr", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("PnComm");
            }
        }

        /// <summary>
        /// Same pattern for the PnIm group.
        /// </summary>
        private void OnGetPnImConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleGetPnImConfigRes transRes = new TeleGetPnImConfigRes();
                transRes.Deserialize(command.RecvData);
                if (m_lookup != null)
                {
                    IModelDataService mds = ModelServiceSelector.LookFor(m_lookup, "PnIm");
                    if (mds != null)
                    {
                        mds.Xml = transRes.Content.XmlConfigData;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmUploadParameter::OnGetPnImConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgUploadPnImConfigErr", m_cultureSwitcher.Language)
                                       + Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption,
                                       MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("PnIm");
            }
        }

        /// <summary>
        /// Removing a tag that is not in the list does nothing, so a single-group response with no
        /// batch pending finds the list empty but has no batch callback to fire.
        /// </summary>
        private void PerformDependentCB(String modelTag)
        {
            bool allAnswered;
            lock (m_waitLock)
            {
                WaitForResponse.Remove(modelTag);
                allAnswered = WaitForResponse.Count == 0;
            }
            // Completion is reported outside the lock, after the dialog has been asked to close.
            if (allAnswered && m_uploadParamsCB != null)
            {
                CloseProgressDialog();
                m_uploadParamsCB(m_invokeId, true);
            }

            // in this case the worker does not support multiple workItem 
            if (m_uploadParamCB != null)
            {
                // While set, it fires with true after every handled response, including those of a
                // batch still pending.
                m_uploadParamCB(true);
            }
        }
        #endregion  // Private Members
    }
}
