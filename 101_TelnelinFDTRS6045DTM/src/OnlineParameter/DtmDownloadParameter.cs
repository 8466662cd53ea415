/*
 * Sends parameter containers from the DTM's model services to an RS6045 device over the
 * transaction service. DownloadParams checks the user level, lets the user pick containers, runs
 * the safety and machine-id checks for "Config" and writes status text on the device display. It
 * then starts DownloadProcedure on a thread-pool thread, while DownloadParam sends one container.
 * PerformTransactionRequest turns each tag into a request telegram with a matching callback. Each
 * callback reads the reply and then calls PerformDependentCB, which removes the tag from the
 * shared WaitForResponse list and reports completion once that list is empty.
 */
using Telnelin.AuthenticationService;
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Interop.dtmMANAGERSatellite_01;
using log4net;
using Alrotra.Parameter.UI;
using Telnelin.Xml;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Telnelin.FDT.RS6045DTM.Properties;
using Telnelin.Services;
using Telnelin.Common.Utils;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.Base;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.MessageExtras;
using Telnelin.Parameter;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.ModelDataService;
using Telnelin.UIControlLibrary.Dialog;
using Telnelin.TransactionService;

// Both telegram sets are imported here; the download and upload use the RS6045 set (it alone has the Profinet telegrams).
using TeleSetSignSafetyConfigReq = Telnelin.RS6045.Telegrams.TeleSetSignSafetyConfigReq;
using TeleSetSignSafetyConfigRes = Telnelin.RS6045.Telegrams.TeleSetSignSafetyConfigRes;
using TeleSetSafetyConfigReq = Telnelin.RS6045.Telegrams.TeleSetSafetyConfigReq;
using TeleSetSafetyConfigRes = Telnelin.RS6045.Telegrams.TeleSetSafetyConfigRes;
using TeleSetMiscConfigReq = Telnelin.RS6045.Telegrams.TeleSetMiscConfigReq;
using TeleSetMiscConfigRes = Telnelin.RS6045.Telegrams.TeleSetMiscConfigRes;
using TeleSetComConfigReq = Telnelin.RS6045.Telegrams.TeleSetComConfigReq;
using TeleSetComConfigRes = Telnelin.RS6045.Telegrams.TeleSetComConfigRes;
using TeleRequest = Telnelin.RS6045.Telegrams.TeleRequest;
namespace Telnelin.FDT.RS6045DTM.OnlineParameter
{
    /// <summary>
    /// Download side of the online parameter handling; the base class supplies the transaction
    /// service, lookup, logger, CheckedItems, WaitForResponse and the progress-dialog helpers used
    /// here.
    /// </summary>
    public class DtmDownloadParameter : DtmOnlineParameter
    {
        #region members

        /// <summary>
        /// Invoke id of the current bulk download; it is handed back unchanged to
        /// m_downloadParamsCB in every completion path.
        /// </summary>
        private string m_invokeId = string.Empty;

        /// <summary>
        /// Completion callback of a bulk download. DownloadParam clears it when nothing is pending,
        /// so PerformDependentCB then reports only to m_downloadParamCB.
        /// </summary>
        private DownloadParamsCB m_downloadParamsCB;

        /// <summary>
        /// Completion callback of a single-container download. Once set, it stays set and
        /// PerformDependentCB calls it after every finished reply, including replies that belong to
        /// a bulk download.
        /// </summary>
        private DownloadParamCB m_downloadParamCB;

        /// <summary>
        /// Used to reach the RS6045 view's IUpdateUI when the user level is too low to download.
        /// </summary>
        private UILookupHandler m_uiLookupHandler;

        /// <summary>
        /// Caption and progress text are read once in the constructor, in the language active at
        /// that moment.
        /// </summary>
        private string m_caption = string.Empty;
        private string m_inAction = string.Empty;
        /// <summary>
        /// User configuration that PerformTransactionRequest reads the "Config" timeout values
        /// from; it stays null if no lookup was given.
        /// </summary>
        private DataStorage _dtmUserConfig;

        #endregion

        #region public

        public DtmDownloadParameter(Lookup lookup, UILookupHandler uiLookupHandler, SynchronizationContext mainSyncContext)
            : base(lookup, mainSyncContext, eOnlineParameterType.Download)
        {
            if (m_lookup != null)
            {
                // May still be null if the lookup holds no DataStorage, and a "Config" download
                // reads from it without a null check.
                _dtmUserConfig = m_lookup.LookFor<DataStorage>();
            }
            m_uiLookupHandler = uiLookupHandler;

            m_caption = Resources.ResourceManager.GetString("MsgDownloadCaption", m_cultureSwitcher.Language);
            m_inAction = Resources.ResourceManager.GetString("MsgDownloadInAction", m_cultureSwitcher.Language);
        }

        /// <summary>
        /// Always returns true. The outcome is reported only through onDownloadCB, which is called
        /// with true on a thread-pool thread when the user is refused, the check fails or the user
        /// cancels. When at least one container is left, DownloadProcedure reports the result
        /// instead.
        /// </summary>
        public bool DownloadParams(string invokeId, DownloadParamsCB onDownloadCB)
        {
            m_invokeId = invokeId;
            m_downloadParamsCB = onDownloadCB;

            // Tags gathered here go to ShowComponentSelector together with the tags that differ
            // between DTM and device.
            List<string> notFilterdContainerTags = new List<string>();
            // With no authentication service the user counts as Guest, which ends in the "no
            // authorisation" path below.
            eUserLevel userLevel = eUserLevel.Guest;

            IAuthenticationService authService = m_lookup.LookFor<IAuthenticationService>();
            if (authService != null)
            {
                userLevel = authService.UserLevel;
            }

            if (userLevel < eUserLevel.Maintenance)
            {
                // Asks the RS6045 view to update with code -21, then reads the level again, so a
                // level change made during that call is taken into account. If the view or its
                // IUpdateUI is missing, the null-conditional calls skip the update silently.
                m_uiLookupHandler.GetUILookupByProgId("Telnelin.FDT.RS6045UI.RS6045View")?.LookFor<IUpdateUI>()?.UpdateUI(-21, null);
                if (authService != null)
                {
                    userLevel = authService.UserLevel;
                }
            }

            if (userLevel < eUserLevel.Maintenance)
            {
                // The callback is queued to the thread pool rather than called inline, so the
                // caller gets the return value before the callback runs.
                MessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadNoAuthorisation", m_cultureSwitcher.Language), m_caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (m_downloadParamsCB != null)
                {
                    ThreadPool.QueueUserWorkItem((e) => m_downloadParamsCB(m_invokeId, true));
                }
                return true;
            }

            // Only a Maintenance user whose Config container has no signature yet adds "Config" to
            // the list. Higher levels never add it here.
            if (userLevel == eUserLevel.Maintenance)
            {
                IModelDataService confModelService = ModelServiceSelector.LookFor(m_lookup, "Config");
                if (confModelService != null && confModelService.ParamContainer.ConfigurationSignature.Equals(string.Empty))
                {
                    notFilterdContainerTags.Add("Config");
                }
            }

            // PnComm and PnIm are added when their service is missing or holds no model.
            IModelDataService pnComModelService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
            if (pnComModelService == null || !pnComModelService.ParamContainer.HasModel())
            {
                notFilterdContainerTags.Add("PnComm");
            }

            IModelDataService pnImModelService = ModelServiceSelector.LookFor(m_lookup, "PnIm");
            if (pnImModelService == null || !pnImModelService.ParamContainer.HasModel())
            {
                notFilterdContainerTags.Add("PnIm");
            }

            List<string> differentParamContainer = DtmOnlineParamList.getDifferentParamContainer(m_lookup);
            // A false result from the selector counts as a cancel and ends in the else branch,
            // which reports true to the bulk callback.
            if (ShowComponentSelector(null, differentParamContainer, notFilterdContainerTags))
            {
                #region safety parameter check for differences between DTM and device
                if (CheckedItems != null && CheckedItems.Count > 0)
                {
                    // A null model service from the lookup is added to the list as well; the list
                    // keeps the same order as CheckedItems.
                    List<IModelDataService> modelDataServices = new List<IModelDataService>();
                    foreach (string modelTag in CheckedItems)
                    {
                        IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, modelTag);
                        modelDataServices.Add(modelService);
                    }

                    // May be null when the type-ident service or its data is missing. It is passed
                    // on unchanged.
                    string configVersion = m_lookup.LookFor<TypeIdentService>()?.DtmTypeIdent?.ConfVersion;

                    // A failed parameter/signal check stops the whole download, even for
                    // containers other than Config, and reports true without sending anything.
                    if (!ParameterAndSignalCheckCall.PerformParameterAndSignalCheck(m_lookup, m_logger, configVersion, modelDataServices, true))
                    {
                        if (m_downloadParamsCB != null)
                        {
                            ThreadPool.QueueUserWorkItem((e) => m_downloadParamsCB(m_invokeId, true));
                        }
                        return true;
                    }
                }
                #endregion

                if (CheckedItems != null && CheckedItems.Contains("Config"))
                {
                    #region Show AWAITING CONFIG on device display
                    // Shows "AWAITING CONFIG" on the lower display row with 60000 as the
                    // telegram's timeout value. The reply is handled on the main context, and
                    // errors there show a message box.
                    TeleShowTextOnDisplayReq txtReq = new TeleShowTextOnDisplayReq((byte)TeleShowTextOnDisplayReq.ePartsOfDisplay.LowerRow, 60000, "AWAITING CONFIG");
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), txtReq.Serialize(),
                                                      null, OnMainContext(OnShowTextOnDisplayTransactionCB),
                                                      txtReq.Header2Type, txtReq.Header2Dest);
                    #endregion

                    #region safety check with messagebox
                    // Any answer other than Yes removes Config from the selection and clears the
                    // device display. The other selected containers are still downloaded.
                    if (MessageBox.Show(Resources.ResourceManager.GetString("SafetyMsg_DownloadSafetyConfig", m_cultureSwitcher.Language),
                        Resources.ResourceManager.GetString("SafetyMsg_Title", m_cultureSwitcher.Language),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        TeleShowTextOnDisplayReqEraseDisplay();
                        CheckedItems.Remove("Config"); // uncheck
                    }
                    #endregion
                }

                #region safety MachineId check
                if (CheckedItems != null && CheckedItems.Contains("Config"))
                {
                    IModelDataService modelDataService = ModelServiceSelector.LookFor(m_lookup, "Config");
                    if (modelDataService != null)
                    {
                        // Reads MachineId under "R:1[1]". The check is skipped when the parameter
                        // is missing, inactive or has no data.
                        string machineTag = PathTool.JoinPath("R:1[1]", "MachineId");
                        IParameter machineParam = modelDataService.GetParameterById(machineTag);
                        if (machineParam != null
                            && machineParam.Data != null
                            && machineParam.Active)
                        {
                            string machineName = machineParam.Data.ToString();
                            // Users at Commissioning level or above must type the machine id into
                            // a masked input box. A Maintenance user is compared against the id
                            // the device reports instead, and that comparison is skipped if the
                            // device reports none. An empty machine name skips the dialog
                            // entirely.
                            if (userLevel >= eUserLevel.Commissioning)
                            {
                                if (!string.IsNullOrEmpty(machineName))
                                {
                                    AskForInputDlg dlg = new AskForInputDlg(m_lookup);
                                    dlg.Caption = Resources.ResourceManager.GetString("MachineIdAskDlgCaption", m_cultureSwitcher.Language);
                                    dlg.Explanation = Resources.ResourceManager.GetString("MachineIdAskDlgExplanation", m_cultureSwitcher.Language);
                                    dlg.InputLabel = machineParam.Name;
                                    dlg.UseSystemPasswordCharForInput = true;
                                    // The comparison is exact and case-sensitive. For example,
                                    // "Line1" typed as "line1" removes Config, as does Cancel.
                                    if (dlg.ShowDialog() == DialogResult.Cancel || !machineName.Equals(dlg.InputValue))
                                    {
                                        TeleShowTextOnDisplayReqEraseDisplay();
                                        CheckedItems.Remove("Config");
                                        MessageBox.Show(Resources.ResourceManager.GetString("MsgMachineIdInvalidErrorEngineer", m_cultureSwitcher.Language), m_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                            else if (userLevel == eUserLevel.Maintenance)
                            {
                                IDeviceIdentityService<IdentParamsRsl400> deviceIdentService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                                if (deviceIdentService != null
                                    && !string.IsNullOrEmpty(deviceIdentService.DeviceIdentData.IdentParams.MachineId))
                                {
                                    if (!machineName.Equals(deviceIdentService.DeviceIdentData.IdentParams.MachineId))
                                    {
                                        TeleShowTextOnDisplayReqEraseDisplay();
                                        CheckedItems.Remove("Config");
                                        MessageBox.Show(Resources.ResourceManager.GetString("MsgMachineIdInvalidErrorExpert", m_cultureSwitcher.Language), m_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                if (CheckedItems != null && CheckedItems.Contains("Config"))
                {
                    #region Show DOWNLOAD CONFIG on device display
                    // The display stays set to "DOWNLOAD CONFIG" for 220000 over the Bridge
                    // interface and 250000 over any other interface. This mirrors the longer
                    // config timeout PerformTransactionRequest uses for non-Bridge links.
                    uint additionalTimeout = 220000;
                    if (m_transService.ConnectedInterface != eConnectedInterface.Bridge)
                    {
                        additionalTimeout = 250000;
                    }
                    TeleShowTextOnDisplayReq txtReq = new TeleShowTextOnDisplayReq((byte)TeleShowTextOnDisplayReq.ePartsOfDisplay.LowerRow, additionalTimeout, "DOWNLOAD CONFIG");
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), txtReq.Serialize(),
                                                      null, OnMainContext(OnShowTextOnDisplayTransactionCB),
                                                      txtReq.Header2Type, txtReq.Header2Dest);
                    #endregion
                }

                // Runs after the machine-id check, so Config may already have been removed. If
                // CheckedItems is empty at this point, no progress dialog appears and the bulk
                // callback gets true.
                if (CheckedItems != null && CheckedItems.Count > 0)
                {
                    // The progress dialog is opened before the worker starts. Either
                    // DownloadProcedure (when nothing was sent) or PerformDependentCB (when the
                    // last reply arrives) closes it.
                    ShowProgressDialogInContext(m_caption, m_inAction);
                    ThreadPool.QueueUserWorkItem((e) => DownloadProcedure());
                }
                else if (m_downloadParamsCB != null)
                {
                    ThreadPool.QueueUserWorkItem((e) => m_downloadParamsCB(m_invokeId, true));
                }
            }
            else
            {
                if (m_downloadParamsCB != null)
                {
                    ThreadPool.QueueUserWorkItem((e) => m_downloadParamsCB(m_invokeId, true));
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the lower row by sending an empty text with timeout 40. Failures are only logged,
        /// because this runs from message-box and callback paths where a second error dialog is not
        /// wanted. Its reply handler is not wrapped in OnMainContext and never shows a message box.
        /// </summary>
        private void TeleShowTextOnDisplayReqEraseDisplay()
        {
            try
            {
                TeleShowTextOnDisplayReq txtReq = new TeleShowTextOnDisplayReq((byte)TeleShowTextOnDisplayReq.ePartsOfDisplay.LowerRow, 40, string.Empty);
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), txtReq.Serialize(),
                                                 null, OnShowTextOnDisplayTransactionWithoutErrorMessageBoxCB,
                                                 txtReq.Header2Type, txtReq.Header2Dest);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::TeleShowTextOnDisplayReqEraseDisplay", ex);
                }
            }
        }

        /// <summary>
        /// Reply handler for the display-text requests sent from DownloadParams. Only deserializing
        /// the reply is checked; a malformed reply is logged and reported in a top-most message
        /// box, and nothing else depends on the result.
        /// </summary>
        private void OnShowTextOnDisplayTransactionCB(ITransactionCommand command)
        {
            try
            {
                TeleShowTextOnDisplayRes teleSetDeviceNrRes = new TeleShowTextOnDisplayRes();
                teleSetDeviceNrRes.Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnShowTextOnDisplayTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgShowAwaitingConfigErr", m_cultureSwitcher.Language) +
                                   Environment.NewLine + "[" + ex.Message + "]",
                                   m_caption, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same reply parsing as above, but errors are only logged. Used for the erase and
        /// signature-display requests sent from callbacks.
        /// </summary>
        private void OnShowTextOnDisplayTransactionWithoutErrorMessageBoxCB(ITransactionCommand command)
        {
            try
            {
                TeleShowTextOnDisplayRes teleSetDeviceNrRes = new TeleShowTextOnDisplayRes();
                teleSetDeviceNrRes.Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnShowTextOnDisplayTransactionWithoutErrorMessageBoxCB", ex);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Only tags whose request was actually sent stay in
        /// WaitForResponse. Their transaction callbacks remove them again through
        /// PerformDependentCB, which waits for the list while the requests go out.
        /// </summary>
        private void DownloadProcedure()
        {
            // Holding the lock while every request is sent makes PerformDependentCB wait if a
            // reply arrives early. All tags are added before any request goes out, so an early
            // reply can never find the list empty and report completion too soon.
            lock (WaitForResponse)
            {
            WaitForResponse.Clear();

            // Download only supports checked items (see GUI).
            if (CheckedItems != null && CheckedItems.Count > 0)
            {
                foreach (string modelTag in CheckedItems)
                {
                    WaitForResponse.Add(modelTag);
                }
                foreach (string modelTag in CheckedItems)
                {
                    // A tag whose request could not be sent (no connection, missing model, refused
                    // level, exception) is removed. Its callback will never run to remove it.
                    if (!PerformTransactionRequest(modelTag))
                    {
                        WaitForResponse.Remove(modelTag);
                    }
                }
            }

            // If no request went out, for example because the device is disconnected, the dialog
            // closes here and the bulk callback gets false. Otherwise completion is left to the
            // reply callbacks.
            if (WaitForResponse.Count == 0)
            {
                CloseProgressDialog();
                if (m_downloadParamsCB != null)
                {
                    m_downloadParamsCB(m_invokeId, false);
                }
            }
            }
        }

        /// <summary>
        /// Sends one container outside the bulk flow. It returns false and calls
        /// onDownloadCB(false) straight away if the request cannot be sent; otherwise the reply
        /// callback reports true through PerformDependentCB. The tag is never added to
        /// WaitForResponse, so its removal there has no effect.
        /// </summary>
        public bool DownloadParam(string modelTag, DownloadParamCB onDownloadCB)
        {
            m_downloadParamCB = onDownloadCB;
            // Drops the bulk callback only when no bulk download is pending, so a running bulk
            // download still gets its own completion.
            if (WaitForResponse.Count == 0)
            {
                m_downloadParamsCB = null;
            }

            if (!PerformTransactionRequest(modelTag))
            {
                if (m_downloadParamCB != null)
                {
                    m_downloadParamCB(false);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when a request was handed to the transaction service. A false result
        /// means no callback will come for this tag. Exceptions are logged, shown in a message box
        /// and turned into false.
        /// </summary>
        private bool PerformTransactionRequest(string modelTag)
        {
            if (m_transService == null || !m_transService.Connected || m_lookup == null)
            {
                return false;
            }

            try
            {
                TeleRequest telegram = null;
                switch (modelTag)
                {
                    #region Config
                    case "Config":
                        {
                            // Stays false when the Config service is missing or the user level is
                            // too low, so DownloadProcedure drops the tag from WaitForResponse.
                            bool isSubCallPerformed = false;
                            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "Config");
                            if (modelService != null)
                            {
                                eUserLevel userLevel = eUserLevel.Guest;
                                IAuthenticationService authService = m_lookup.LookFor<IAuthenticationService>();
                                if (authService != null)
                                {
                                    userLevel = authService.UserLevel;
                                }

                                // The config time is refreshed only for an unsigned container, and
                                // before the XML is serialized, so the new time goes out in this
                                // telegram.
                                if (userLevel >= eUserLevel.Maintenance && string.IsNullOrEmpty(modelService.ParamContainer.ConfigurationSignature))
                                {
                                    modelService.ParamContainer.UpdateConfigTime();    // Set config time
                                }
                                // For example, a stored timeout of 100 with a slow-connection
                                // factor of 3 gives 300 on a non-Bridge link and stays 100 over
                                // Bridge. Only the Config request passes an explicit timeout.
                                uint timeout = _dtmUserConfig.Get<uint>("Comm.Timeout.Config");
                                if (m_transService.ConnectedInterface != eConnectedInterface.Bridge)
                                {
                                    timeout *= _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                                }
                                // Maintenance users send the signed variant, higher levels the
                                // plain one. Each has its own reply handler, and only the plain
                                // handler writes the returned signature back into the model.
                                if (userLevel == eUserLevel.Maintenance)
                                {
                                    telegram = new TeleSetSignSafetyConfigReq(modelService.Xml);
                                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                      null, OnMainContext(OnSetSignSafetyConfigTransactionCB),
                                                                      telegram.Header2Type, telegram.Header2Dest, timeout);
                                    isSubCallPerformed = true;
                                }
                                else if (userLevel >= eUserLevel.Commissioning)
                                {
                                    telegram = new TeleSetSafetyConfigReq(modelService.Xml);
                                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                      null, OnMainContext(OnSetSafetyConfigTransactionCB),
                                                                      telegram.Header2Type, telegram.Header2Dest, timeout);
                                    isSubCallPerformed = true;
                                }
                                else
                                {
                                    // The level is checked again here because DownloadParam can
                                    // reach this point without the checks in DownloadParams.
                                    TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadNoAuthorisation", m_cultureSwitcher.Language),
                                                           m_caption, MessageBoxIcon.Asterisk);
                                }
                            }
                            return isSubCallPerformed;
                        }
                    #endregion
                    #region Misc
                    case "Misc":
                        {
                            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "Misc");
                            if (modelService != null)
                            {
                                telegram = new TeleSetMiscConfigReq(modelService.Xml);
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                  null, OnMainContext(OnSetMiscConfigTransactionCB),
                                                                  telegram.Header2Type, telegram.Header2Dest);
                                return true;
                            }
                            return false;
                        }
                    #endregion
                    #region Comm
                    case "Comm":
                        {
                            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "Comm");
                            if (modelService != null)
                            {
                                telegram = new TeleSetComConfigReq(modelService.Xml);
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                  null, OnMainContext(OnSetCommConfigTransactionCB),
                                                                  telegram.Header2Type, telegram.Header2Dest);
                                return true;
                            }
                            return false;
                        }
                    #endregion
                    #region PnComm
                    case "PnComm":
                        {
                            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
                            if (modelService != null)
                            {
                                telegram = new TeleSetPnComConfigReq(modelService.Xml);
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                  null, OnMainContext(OnSetPnCommConfigTransactionCB),
                                                                  telegram.Header2Type, telegram.Header2Dest);
                                return true;
                            }
                            return false;
                        }
                    #endregion
                    #region PnIm
                    case "PnIm":
                        {
                            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "PnIm");
                            if (modelService != null)
                            {
                                telegram = new TeleSetPnImConfigReq(modelService.Xml);
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), telegram.Serialize(),
                                                                  null, OnMainContext(OnSetPnImConfigTransactionCB),
                                                                  telegram.Header2Type, telegram.Header2Dest);
                                return true;
                            }
                            return false;
                        }
                    #endregion
                    // An unknown tag is only logged. The false result also makes DownloadProcedure
                    // remove it from WaitForResponse.
                    default:
                        if (m_logger != null)
                        {
                            m_logger.Error("DtmDownloadParameter: invalid checkedItem: " + modelTag);
                        }
                        return false;
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::PerformTransactionRequest(" + modelTag + ")", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadCommonError", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Reply handler for the signed safety config. A reply with FollowFlag set returns at once,
        /// and the finally block then skips completion too. Only the first reply clears the
        /// display, shows the result and releases the "Config" tag.
        /// </summary>
        private void OnSetSignSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }

                // erase configuration dialog
                TeleShowTextOnDisplayReqEraseDisplay();

                TeleSetSignSafetyConfigRes teleSetSignSafetyConfigRes = new TeleSetSignSafetyConfigRes();
                teleSetSignSafetyConfigRes.Deserialize(command.RecvData);

                #region Erfolgsmeldung mit Zeitstempel und Signatur anzeigen
                string successMsg = Resources.ResourceManager.GetString("MsgDownloadSafetySuccess", m_cultureSwitcher.Language);
                // The reply's config time is converted to local time and formatted in the UI
                // language before it is shown.
                string configName = teleSetSignSafetyConfigRes.Content.ConfigName;
                DateTime configTime = teleSetSignSafetyConfigRes.Content.ConfigTime;
                configTime = configTime.ToLocalTime();
                string signMsg = FormatTool.FormatSignature(teleSetSignSafetyConfigRes.Content.Signature);
                TopMostMessageBox.Show(String.Format(successMsg, configName, configTime.ToString(m_cultureSwitcher.Language), signMsg), m_caption, MessageBoxIcon.Exclamation);

                // Zeige die Safety Signature im Geratedisplay
                TeleShowTextOnDisplayReq txtReq = new TeleShowTextOnDisplayReq((byte)TeleShowTextOnDisplayReq.ePartsOfDisplay.LowerRow, 12000, FormatTool.FormatSignature(teleSetSignSafetyConfigRes.Content.Signature));
                // Shows the formatted signature on the device's lower row with timeout 12000,
                // using the silent reply handler so a display error does not add a second dialog.
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), txtReq.Serialize(),
                                                  null, OnShowTextOnDisplayTransactionWithoutErrorMessageBoxCB,
                                                  txtReq.Header2Type, txtReq.Header2Dest);
                #endregion

                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetSignSafetyConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadSafetyConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after the success and the error paths alike, so a failed reply still
                // releases "Config" and the download can complete.
                PerformDependentCB("Config", command.FollowFlag);
            }
        }

        /// <summary>
        /// Same flow as the signed handler, and it also stores the signature the device returned.
        /// </summary>
        private void OnSetSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }

                // erase configuration dialog
                TeleShowTextOnDisplayReqEraseDisplay();

                TeleSetSafetyConfigRes teleSetSafetyConfigRes = new TeleSetSafetyConfigRes();
                teleSetSafetyConfigRes.Deserialize(command.RecvData);

                #region Erfolgsmeldung mit Zeitstempel und Signatur anzeigen
                string successMsg = Resources.ResourceManager.GetString("MsgDownloadSafetySuccess", m_cultureSwitcher.Language);
                string configName = teleSetSafetyConfigRes.Content.ConfigName;
                DateTime configTime = teleSetSafetyConfigRes.Content.ConfigTime;
                configTime = configTime.ToLocalTime();
                string signMsg = FormatTool.FormatSignature(teleSetSafetyConfigRes.Content.Signature);
                TopMostMessageBox.Show(String.Format(successMsg, configName, configTime.ToString(m_cultureSwitcher.Language), signMsg), m_caption, MessageBoxIcon.Exclamation);

                // Zeige die Safety Signature im Geratedisplay
                TeleShowTextOnDisplayReq txtReq = new TeleShowTextOnDisplayReq((byte)TeleShowTextOnDisplayReq.ePartsOfDisplay.LowerRow, 12000, FormatTool.FormatSignature(teleSetSafetyConfigRes.Content.Signature));
                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), txtReq.Serialize(),
                                                  null, OnShowTextOnDisplayTransactionWithoutErrorMessageBoxCB,
                                                  txtReq.Header2Type, txtReq.Header2Dest);
                // update safety signature in config model
                IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "Config");
                if (modelService != null)
                {
                    // Storing the device's signature makes the container count as signed, so a
                    // later Maintenance download does not add Config to the selector list or
                    // refresh the config time again. IsDirty marks the model so the change can be
                    // saved.
                    modelService.ParamContainer.ConfigurationSignature = teleSetSafetyConfigRes.Content.Signature;
                    // mark model as modified
                    modelService.IsDirty = true;
                }
                #endregion
                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetSafetyConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadSafetyConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                PerformDependentCB("Config", command.FollowFlag);
            }
        }

        /// <summary>
        /// Only deserializing the Misc reply is checked. A parse error shows a message box, but the
        /// tag is still released in the finally block.
        /// </summary>
        private void OnSetMiscConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }
                TeleSetMiscConfigRes teleSetMiscConfigRes = new TeleSetMiscConfigRes();
                teleSetMiscConfigRes.Deserialize(command.RecvData);
                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetMiscConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadMiscConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                PerformDependentCB("Misc", command.FollowFlag);
            }
        }

        /// <summary>
        /// After a good Comm reply the device's addressing may have changed. When
        /// IsConnectionRelevantParameterChanged says so, the link is dropped because the current
        /// connection may no longer reach the device.
        /// </summary>
        private void OnSetCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }
                TeleSetComConfigRes teleSetComConfigRes = new TeleSetComConfigRes();
                teleSetComConfigRes.Deserialize(command.RecvData);
                // This runs before the finally block, so the disconnect request goes out before
                // "Comm" is released and completion is reported.
                if (IsConnectionRelevantParameterChanged())
                {
                    InitiateDisconnect();
                }
                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetCommConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadComConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                PerformDependentCB("Comm", command.FollowFlag);
            }
        }

        /// <summary>
        /// Same pattern as the Misc handler, for the PnComm container.
        /// </summary>
        private void OnSetPnCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }
                TeleSetPnComConfigRes teleSetPnComConfigRes = new TeleSetPnComConfigRes();
                teleSetPnComConfigRes.Deserialize(command.RecvData);
                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetPnCommConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadPnComConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                PerformDependentCB("PnComm", command.FollowFlag);
            }
        }

        /// <summary>
        /// Same pattern as the Misc handler, for the PnIm container.
        /// </summary>
        private void OnSetPnImConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    /* if FollowFlag == true device is no longer busy and this transaction is finished. */
                    return;
                }
                TeleSetPnImConfigRes teleSetPnImConfigRes = new TeleSetPnImConfigRes();
                teleSetPnImConfigRes.Deserialize(command.RecvData);
                return;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetPnImConfigTransactionCB", ex);
                }
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadPnImConfigErr", m_cultureSwitcher.Language) +
                                       Environment.NewLine + "[" + ex.Message + "]",
                                       m_caption, MessageBoxIcon.Hand);
            }
            finally
            {
                PerformDependentCB("PnIm", command.FollowFlag);
            }
        }

        /// <summary>
        /// Lets each reply handler call this from its finally block without its own FollowFlag
        /// test. Only the non-follow reply counts as completion.
        /// </summary>
        private void PerformDependentCB(string modelTag, bool followFlag)
        {
            if (followFlag)
            {
                // Device is no longer busy and this transaction is finished.
                return;
            }
            PerformDependentCB(modelTag);
        }

        private void PerformDependentCB(string modelTag)
        {
            bool allDone;
            // Remove and count happen under the same lock that DownloadProcedure holds while
            // sending, so allDone cannot be seen as true while requests are still going out.
            // Removing a tag that is not in the list does nothing.
            lock (WaitForResponse)
            {
                WaitForResponse.Remove(modelTag);
                allDone = WaitForResponse.Count == 0;
            }

            // The bulk callback fires once, on the reply that empties the list. Callbacks run
            // outside the lock, so one that starts a new download cannot deadlock on
            // WaitForResponse.
            if (allDone && m_downloadParamsCB != null)
            {
                UpdateDeviceIdentity();
                CloseProgressDialog();
                m_downloadParamsCB(m_invokeId, true);
            }

            // This runs on every completed reply, not only the last, so a single-download callback
            // left over from DownloadParam also fires during bulk downloads. In that case the
            // device identity is refreshed a second time.
            if (m_downloadParamCB != null)
            {
                UpdateDeviceIdentity();
                m_downloadParamCB(true);
            }
        }

        /// <summary>
        /// Re-reads the device identity after a download so cached values such as the machine id
        /// and network settings match the device. Errors are only logged.
        /// </summary>
        private void UpdateDeviceIdentity()
        {
            try
            {
                var deviceIdentService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                if (deviceIdentService != null)
                {
                    deviceIdentService.UpdateDeviceIdentity();
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::UpdateDeviceIdentity", ex);
                }
            }
        }

        /// <summary>
        /// Compares the downloaded Comm model with the addressing the device reports, and only when
        /// the bus info shows the LAN interface is selected. For example, IPSource "DHCP" in the
        /// model while the device reports DHCP false gives true != false, which counts as changed.
        /// </summary>
        private bool IsConnectionRelevantParameterChanged()
        {
            bool isChanged = false;
            IModelDataService modelService = ModelServiceSelector.LookFor(m_lookup, "Comm");
            IDeviceIdentityService<IdentParamsRsl400> deviceIdentService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
            ILeStdBusInfoService busInfoService = m_lookup.LookFor<ILeStdBusInfoService>();
            if (modelService != null && deviceIdentService != null && busInfoService != null && busInfoService.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.LAN)
            {
                string tag = PathTool.JoinPath("C:1.TCPModASet:1", "IPSource");
                IParameter parameter = modelService.GetParameterById(tag);
                if (parameter != null
                    && parameter.Active
                    && parameter.Data.StringValue.Equals("DHCP") != deviceIdentService.DeviceIdentData.IdentParams.ComConfig.DHCP)
                {
                    isChanged = true;
                }
                // The LAN IP address is compared only when the device is not on DHCP, because a
                // DHCP address is not expected to match the model. The first IPv4Set instance is
                // the one used.
                if (!deviceIdentService.DeviceIdentData.IdentParams.ComConfig.DHCP)
                {
                    string areaTag = PathTool.JoinPath("C:1.TCPModASet:1", PathSegment.BuildInstanceOnlyString("IPv4Set", 1));
                    tag = PathTool.JoinPath(areaTag, "IPAddress");
                    parameter = modelService.GetParameterById(tag);
                    if (parameter != null
                        && parameter.Active
                        && !parameter.Data.StringValue.Equals(deviceIdentService.DeviceIdentData.IdentParams.ComConfig.IpAdr))
                    {
                        isChanged = true;
                    }
                }
                // The same two checks are repeated for the USB settings against the device's USB
                // DHCP flag and USB IP address. Any single difference in these checks sets the
                // result to true.
                tag = PathTool.JoinPath("C:1.USBModASet:1", "IPSource");
                parameter = modelService.GetParameterById(tag);
                if (parameter != null
                    && parameter.Active
                    && parameter.Data.StringValue.Equals("DHCP") != deviceIdentService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP)
                {
                    isChanged = true;
                }
                if (!deviceIdentService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP)
                {
                    string areaTag = PathTool.JoinPath("C:1.USBModASet:1", PathSegment.BuildInstanceOnlyString("IPv4Set", 1));
                    tag = PathTool.JoinPath(areaTag, "IPAddress");
                    parameter = modelService.GetParameterById(tag);
                    if (parameter != null
                        && parameter.Active
                        && !parameter.Data.StringValue.Equals(deviceIdentService.DeviceIdentData.IdentParams.ComConfig.UsbIpAdr))
                    {
                        isChanged = true;
                    }
                }
            }
            return isChanged;
        }

        private void InitiateDisconnect()
        {
            // Does nothing if the connection is already gone. The user is told about the
            // disconnect only when OnDisconnectCB receives an IDisconnectCommand.
            if (m_transService != null && m_transService.Connected)
            {
                m_transService.DisconnectRequest(OnDisconnectCB);
            }
        }

        private void OnDisconnectCB(object obj)
        {
            // Any other object passed in is ignored without a message.
            IDisconnectCommand command = obj as IDisconnectCommand;
            if (command != null)
            {
                TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadComConfigDisconnect", m_cultureSwitcher.Language),
                                    m_caption, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
