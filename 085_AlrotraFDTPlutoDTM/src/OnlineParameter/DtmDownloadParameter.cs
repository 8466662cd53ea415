/*
 * Downloads selected parameter components to a connected device and reports the outcome through
 * caller-supplied callbacks. DownloadParams checks the user level and asks for authentication if
 * it is too low. It then lets the user pick components, validates them, and confirms and
 * machine-ID-checks the Config component before queuing DownloadProcedure on the thread pool.
 * DownloadProcedure fills the shared WaitForResponse set and sends one transaction per component
 * through PerformTransactionRequest. Each response callback removes its component via
 * PerformDependentCB, and once the set is empty the progress dialog closes and the stored callback
 * fires. DownloadParam sends a single component, and after a Comm download a changed connection
 * setting triggers a disconnect.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using log4net;

using Alrotra.FDT.PlutoDTM.Properties;
using Telnelin.FDT.RS6045DTM.OnlineParameter;
using Telnelin.FDT.DTMCommon;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.TransactionService;
using Telnelin.AuthenticationService;
using Telnelin.Parameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.UIControlLibrary.Dialog;

using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.FDT.PlutoDTM.OnlineParameter
{
    /// <summary>
    /// Online-parameter handler of type Download; WaitForResponse, CheckedItems, m_transService,
    /// m_lookup and m_cultureSwitcher come from the base class, and the callbacks stored here tie
    /// the request methods to the asynchronous response handlers.
    /// </summary>
    public class DtmDownloadParameter : DtmOnlineParameter
    {
        /// <summary>
        /// The base constructor runs first, so m_cultureSwitcher is usable here to pick the
        /// localized caption and progress text that every later message box and the progress dialog
        /// reuse.
        /// </summary>
        public DtmDownloadParameter(Lookup lookup, UILookupHandler uiLookupHandler, SynchronizationContext mainSyncContext)
            : base(lookup, mainSyncContext, eOnlineParameterType.Download)
        {
            m_uiLookupHandler = uiLookupHandler;
            m_caption = Resources.ResourceManager.GetString("MsgDownloadCaption", m_cultureSwitcher.Language);
            m_inAction = Resources.ResourceManager.GetString("MsgDownloadInAction", m_cultureSwitcher.Language);
        }

        #region SECTION: Interface implementation

        /// <summary>
        /// Callback for a multi-component download, invoked with m_invokeId and a success flag;
        /// DownloadParam clears it when no multi-component download is pending so a later single
        /// download cannot fire it.
        /// </summary>
        private DownloadParamsCB m_downloadParamsCB = null;
        /// <summary>
        /// Callback for a single-component download; once set it is never cleared here, so every
        /// later completion handled by PerformDependentCB also calls it.
        /// </summary>
        private DownloadParamCB m_downloadParamCB = null;
        /// <summary>
        /// Identifier handed back unchanged to m_downloadParamsCB so the caller can match the
        /// result to its request.
        /// </summary>
        private string m_invokeId = string.Empty;
        /// <summary>
        /// Used only to reach the UI that shows the authentication dialog when the user level is
        /// too low.
        /// </summary>
        private UILookupHandler m_uiLookupHandler = null;
        private string m_caption = string.Empty;
        private string m_inAction = string.Empty;

        /// <summary>
        /// Always returns true; the real outcome is delivered through onDownloadCB. It receives
        /// true when the user lacks authorization, cancels, or nothing remains checked, and the
        /// final result when DownloadProcedure and the response handlers finish. Queuing the
        /// callback on the thread pool means it runs only after this method has returned.
        /// </summary>
        public bool DownloadParams(string invokeId, DownloadParamsCB onDownloadCB)
        {
            m_invokeId = invokeId;
            m_downloadParamsCB = onDownloadCB;

            List<string> insertComponents = new List<string>();

            // When no authentication service is registered, the level stays at Service and is
            // compared as such below.
            eUserLevel userLevel = eUserLevel.Service;
            IAuthenticationService authService = m_lookup.LookFor<IAuthenticationService>();
            if (authService != null)
            {
                userLevel = authService.UserLevel;
            }

            // Below Expert the UI is asked to show the authentication dialog, and the level is
            // read again afterwards because a successful login changes it.
            if (userLevel < eUserLevel.Expert)
            {
                //show the autentication dialog
                Interop.dtmMANAGERSatellite_01.IUpdateUI ionSuiteUI = m_uiLookupHandler.GetUILookupByProgId("Le.FDT.PlutoUI.PlutoView").LookFor<Interop.dtmMANAGERSatellite_01.IUpdateUI>();
                ionSuiteUI.UpdateUI(-21, null);

                //reload userLevel
                if (authService != null)
                {
                    userLevel = authService.UserLevel;
                }
            }

            // Still below Expert after the prompt: the user is told, and the download is reported
            // as finished with true without sending anything.
            if (userLevel < eUserLevel.Expert)
            {
                MessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadNoAuthorisation", m_cultureSwitcher.Language), 
                    m_caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (m_downloadParamsCB != null)
                {
                    ThreadPool.QueueUserWorkItem(delegate(object e)
                    {
                        m_downloadParamsCB(m_invokeId, true);
                    });
                }
                return true;
            }
            //load config model?
            if (userLevel == eUserLevel.Expert)
            {
                // Only for Expert users, Config is offered as a component to insert when its
                // container has no configuration signature yet (an empty string).
                IModelDataService cfgModel = ModelServiceSelector.LookFor(m_lookup, "Config");
                if (cfgModel != null && cfgModel.ParamContainer.ConfigurationSignature.Equals(string.Empty))
                {
                    insertComponents.Add("Config");
                }
            }

            //load comm model
            IModelDataService commModel = ModelServiceSelector.LookFor(m_lookup, "PnComm");
            // PnComm is offered for insertion when its model service is missing or holds no model;
            // PnIm below follows the same rule.
            if (commModel == null || !commModel.ParamContainer.HasModel())
            {
                insertComponents.Add("PnComm");
            }

            //load im model
            IModelDataService imModel = ModelServiceSelector.LookFor(m_lookup, "PnIm");
            if (imModel == null || !imModel.ParamContainer.HasModel())
            {
                insertComponents.Add("PnIm");
            }

            // These names, together with insertComponents, feed the component selector; the user's
            // choice ends up in CheckedItems.
            List<string> diffParamContainer = DtmOnlineParamList.getDifferentParamContainer(m_lookup);

            // When the selector returns false, the else branch at the end reports completion with
            // true and nothing is downloaded.
            if (ShowComponentSelector(null, diffParamContainer, insertComponents))
            {
                // Every checked model is validated before any transfer; a model without a service
                // is silently skipped.
                if (CheckedItems != null && CheckedItems.Count > 0)
                {
                    List<MessageEntry> meList = new List<MessageEntry>();

                    foreach (string checkedItem in CheckedItems)
                    {
                        IModelDataService model = ModelServiceSelector.LookFor(m_lookup, checkedItem);
                        if (model != null)
                        {
                            string[] errorParamNames = model.ValidateParameter();
                            if (errorParamNames != null && errorParamNames.Length != 0)
                            {
                                // Each component with errors contributes one headline (its
                                // localized name plus a colon) and one line per faulty parameter.
                                // Example: Config with two bad parameters adds three entries.
                                string componentName = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("Comp" + checkedItem, m_cultureSwitcher.Language);

                                meList.Add(new MessageEntry(componentName + ":", MessageEntry.eEntryType.Headline));
                                foreach (string paramName in errorParamNames)
                                {
                                    meList.Add(new MessageEntry(paramName, MessageEntry.eEntryType.Standard));
                                }
                            }
                        }
                    }

                    // Any validation error empties CheckedItems entirely, so no component is
                    // downloaded and the later check falls through to reporting true.
                    if (meList.Count > 0)
                    {
                        CheckedItems.Clear();
                        ValidateParameterMessageDlg vpwDlg = new ValidateParameterMessageDlg(m_lookup)
                        {
                            FormatedMessageListLines = meList.ToArray()
                        };
                        vpwDlg.ShowDialog();
                    }
                }

                // Config needs an explicit Yes; any other answer drops only Config, and the
                // remaining components still download.
                if (CheckedItems != null && CheckedItems.Contains("Config"))
                {
                    if (MessageBox.Show(Resources.ResourceManager.GetString("SafetyMsg_DownloadSafetyConfig", m_cultureSwitcher.Language),
                        Resources.ResourceManager.GetString("SafetyMsg_Title", m_cultureSwitcher.Language),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        CheckedItems.Remove("Config");
                    }
                }

                if (CheckedItems != null && CheckedItems.Contains("Config"))
                {
                    // If Config component is loaded prepare some special parameters of Config component which are relevant for check on machine position
                    IModelDataService configModel = ModelServiceSelector.LookFor(m_lookup, "Config");

                    if (configModel != null)
                    {
                        // Fill "DevType" parameter with actual info
                        string devTypeId = PathTool.JoinPath("R:1[1]", "DevType");
                        var devTypeParam = configModel.GetParameterById(devTypeId);
                        if ((devTypeParam != null) && (devTypeParam.Data != null) && devTypeParam.Active)
                        {
                            if (devTypeParam.Data.StringValue.Equals(string.Empty))
                            {
                                TypeIdentService tis = m_lookup.LookFor<TypeIdentService>();
                                if (tis != null)
                                {
                                    devTypeParam.Data.StringValue = tis.DtmTypeIdent.DevType;
                                }
                            }
                        }

                        // check Machine ID
                        string machineIdId = PathTool.JoinPath("R:1[1]", "MachineId");
                        var machineIdParam = configModel.GetParameterById(machineIdId);
                        if ((machineIdParam != null) && (machineIdParam.Data != null) && machineIdParam.Active)
                        {
                            string machineIdValue = machineIdParam.Data.ToString();

                            // At or above Integrator, the user must re-enter the configured
                            // machine ID in a masked input. A cancel or any mismatch removes
                            // Config, while an empty configured ID skips the prompt and keeps
                            // Config.
                            if (userLevel >= eUserLevel.Integrator)
                            {
                                // Verifying the machine type is not enough to make sure that the valid machine has been selected
                                // -> ask for the machine ID before parameter are downloaded.
                                // In the online parameter dialog the elder machine ID will be presented in order to avoid any misunderstanding.
                                // Integrator can type in the actual machine ID because it should be known in that machine control
                                // and he has to make sure that many safety unit (max. 16) uses the same machine ID!
                                // Machine ID downloaded to safety unit is the only information to distinguish between these safety units
                                // with the same parametrization!
                                if (!string.IsNullOrEmpty(machineIdValue))
                                {
                                    AskForInputDlg askForInputDlg = new AskForInputDlg(m_lookup);

                                    askForInputDlg.Caption = Resources.ResourceManager.GetString("MachineIdAskDlgCaption", m_cultureSwitcher.Language);
                                    askForInputDlg.Explanation = Resources.ResourceManager.GetString("MachineIdAskDlgExplanation", m_cultureSwitcher.Language);
                                    askForInputDlg.InputLabel = machineIdParam.Name;
                                    askForInputDlg.UseSystemPasswordCharForInput = true;

                                    var dialogResult = askForInputDlg.ShowDialog();
                                    // The comparison is exact and case-sensitive via
                                    // string.Equals, so the input must match the stored value
                                    // character for character.
                                    if ((dialogResult == DialogResult.Cancel) || (machineIdValue.Equals(askForInputDlg.InputValue) == false))
                                    {
                                        CheckedItems.Remove("Config");
                                        MessageBox.Show(Resources.ResourceManager.GetString("MsgMachineIdInvalidErrorEngineer", m_cultureSwitcher.Language),
                                            m_caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else if (userLevel == eUserLevel.Expert)
                            {
                                // Only Expert users are allowed to carry out parameter downloads to OSSDs which are already configured
                                IDeviceIdentityService<IdentParamsRsl200> deviceIdentityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                                if ((deviceIdentityService != null) && 
                                    (!string.IsNullOrEmpty(deviceIdentityService.DeviceIdentData.IdentParams.MachineId)) &&
                                    (!machineIdValue.Equals(deviceIdentityService.DeviceIdentData.IdentParams.MachineId)))
                                {
                                    CheckedItems.Remove("Config");
                                    MessageBox.Show(Resources.ResourceManager.GetString("MsgMachineIdInvalidErrorExpert", m_cultureSwitcher.Language),
                                        m_caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }

                // The progress dialog is shown before the background work starts, so
                // DownloadProcedure and the response handlers can close it.
                if (CheckedItems != null && CheckedItems.Count > 0)
                {
                    ShowProgressDialogInContext(m_caption, m_inAction);
                
                    ThreadPool.QueueUserWorkItem(delegate(object e)
                    {
                        DownloadProcedure();
                    });
                }
                else
                {
                    if (m_downloadParamsCB != null)
                    {
                        ThreadPool.QueueUserWorkItem(delegate(object e)
                        {
                            m_downloadParamsCB(m_invokeId, true);
                        });
                    }
                }
            }
            else
            {
                if (m_downloadParamsCB != null)
                {
                    ThreadPool.QueueUserWorkItem(delegate(object e)
                    {
                        m_downloadParamsCB(m_invokeId, true);
                    });
                }
            }

            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It holds the WaitForResponse lock for the whole send loop,
        /// so a response handled by PerformDependentCB, which takes the same lock, waits until
        /// every request has been issued and every failed one removed.
        /// </summary>
        private void DownloadProcedure()
        {
            lock (WaitForResponse)
            {
            WaitForResponse.Clear();

            if (CheckedItems != null && CheckedItems.Count > 0)
            {
                // All tags are added before any request is sent, so a fast response for the first
                // component cannot empty the set while later components are still pending.
                foreach (string checkedItem in CheckedItems)
                {
                    WaitForResponse.Add(checkedItem);
                }
                foreach (string checkedItem in CheckedItems)
                {
                    // A component whose request could not be sent will never get a response, so it
                    // is removed at once to keep the completion count right.
                    if (!PerformTransactionRequest(checkedItem))
                    {
                        WaitForResponse.Remove(checkedItem);
                    }
                }
            }

            // Reached with an empty set only when no request was sent; this is the only path that
            // reports false to the multi-component callback.
            if (WaitForResponse.Count == 0) // no valid ModelDataService found
            {
                CloseProgressDialog();
                if (m_downloadParamsCB != null)
                {
                    m_downloadParamsCB(m_invokeId, false);
                }
            }
            }
        }

        #endregion

        /// <summary>
        /// Sends a single component. When no multi-component download is pending, the multi
        /// callback is cleared so PerformDependentCB reports only through onDownloadCB. A failed
        /// send is reported synchronously with false and also returned as false.
        /// </summary>
        public bool DownloadParam(string modelTag, DownloadParamCB onDownloadCB)
        {
            m_downloadParamCB = onDownloadCB;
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
        /// Returns true only when a transaction was actually issued. It returns false when the
        /// transaction service is missing or disconnected, the lookup is null, the model is absent,
        /// the user level is too low for Config, the tag is unknown, or an exception occurs, which
        /// is also shown to the user. Only Config, Misc and Comm are handled.
        /// </summary>
        private bool PerformTransactionRequest(string modelTag)
        {
            if (m_transService == null ||
                (!m_transService.Connected) ||
                (m_lookup == null))
            {
                return false;
            }

            try
            {
                bool retVal = false;

                switch (modelTag)
                {
                    case "Config":
                        {
                            IModelDataService configModel = ModelServiceSelector.LookFor(m_lookup, "Config");
                            if (configModel != null)
                            {
                                // The user level is read again at send time because the request
                                // type depends on it.
                                eUserLevel userLevel = eUserLevel.Service;
                                IAuthenticationService authService = m_lookup.LookFor<IAuthenticationService>();
                                if (authService != null)
                                {
                                    userLevel = authService.UserLevel;
                                }

                                // For Expert or higher with no signature yet, the configuration
                                // time is refreshed before the XML is serialized into the request.
                                if (userLevel >= eUserLevel.Expert && 
                                    string.IsNullOrEmpty(configModel.ParamContainer.ConfigurationSignature))
                                {
                                    configModel.ParamContainer.UpdateConfigTime();
                                }

                                // Increased the WATCHDOG time because the CRC calculation needs more time.
                                // If too many parameters changed PLUTO cannot answer in time and the WATCHDOG is triggering repeatedly.
                                uint wdTime = 120;
                                // CAN bus keeps the watchdog value 120; every other interface gets
                                // 400.
                                if (m_transService.ConnectedInterface != Telnelin.RS6045.TransactionService.eConnectedInterface.CanBus)
                                {
                                    wdTime = 400;
                                }

                                // Expert sends the signing request; a level at or above Integrator
                                // that is not Expert sends the plain safety request, whose handler
                                // also stores the returned signature.
                                if (userLevel == eUserLevel.Expert)
                                {
                                    TeleSetSignSafetyConfigReq setSignSafetyConfigReq = new TeleSetSignSafetyConfigReq(configModel.Xml);
                                    // Each transaction gets a new GUID in "D" format (hyphenated,
                                    // 36 characters) as its identifier; the response handler is
                                    // wrapped by OnMainContext.
                                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), 
                                        setSignSafetyConfigReq.Serialize(),
                                        null,
                                        OnMainContext(OnSetSignSafetyConfigTransactionCB),
                                        setSignSafetyConfigReq.Header2Type,
                                        setSignSafetyConfigReq.Header2Dest,
                                        wdTime);
                                    retVal = true;
                                }
                                else if (userLevel >= eUserLevel.Integrator)
                                {
                                    TeleSetSafetyConfigReq setSafetyConfigReq = new TeleSetSafetyConfigReq(configModel.Xml);
                                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), 
                                        setSafetyConfigReq.Serialize(),
                                        null,
                                        OnMainContext(OnSetSafetyConfigTransactionCB),
                                        setSafetyConfigReq.Header2Type,
                                        setSafetyConfigReq.Header2Dest,
                                        wdTime);
                                    retVal = true;
                                }
                                else
                                {
                                    // No request is sent here, so retVal stays false and
                                    // DownloadProcedure removes Config from the pending set.
                                    Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadNoAuthorisation", m_cultureSwitcher.Language), m_caption, MessageBoxIcon.Information);
                                }
                            }
                        }
                        break;
                    case "Misc":
                        {
                            IModelDataService miscModel = ModelServiceSelector.LookFor(m_lookup, "Misc");
                            if (miscModel != null)
                            {
                                TeleSetMiscConfigReq setMiscConfigReq = new TeleSetMiscConfigReq(miscModel.Xml);
                                // Misc and Comm requests pass no watchdog time, unlike Config.
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), 
                                    setMiscConfigReq.Serialize(),
                                    null,
                                    OnMainContext(OnSetMiscConfigTransactionCB),
                                    setMiscConfigReq.Header2Type,
                                    setMiscConfigReq.Header2Dest);
                                retVal = true;
                            }
                        }
                        break;
                    case "Comm":
                        {
                            IModelDataService commModel = ModelServiceSelector.LookFor(m_lookup, "Comm");
                            if (commModel != null)
                            {
                                TeleSetComConfigReq setComConfigReq = new TeleSetComConfigReq(commModel.Xml);
                                m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), 
                                    setComConfigReq.Serialize(),
                                    null,
                                    OnMainContext(OnSetCommConfigTransactionCB),
                                    setComConfigReq.Header2Type,
                                    setComConfigReq.Header2Dest);
                                retVal = true;
                            }
                        }
                        break;
                    // An unrecognized tag is logged and returns false without a message box, so
                    // the component is just dropped from the pending set.
                    default:
                        if (m_logger != null)
                        {
                            m_logger.Error("DtmDownloadParameter: invalid checkedItem: " + modelTag);
                        }
                        return false;
                }

                return retVal;
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::PerformTransactionRequest(" + modelTag + ")", ex);
                }

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadCommonError", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + ex.Message + "]",
                    m_caption, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Handles the signed safety response. Intermediate responses with the follow flag set
        /// return early, and the finally block passes the flag on so they do not count as
        /// completion. On the final response the localized text is formatted with {0} the
        /// configuration name, {1} the local time and {2} the formatted signature. The finally
        /// block marks Config done even if parsing fails.
        /// </summary>
        private void OnSetSignSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    return;
                }

                TeleSetSignSafetyConfigRes sscRes = new TeleSetSignSafetyConfigRes();
                sscRes.Deserialize(command.RecvData);
                
                string msg = Resources.ResourceManager.GetString("MsgDownloadSafetySuccess", m_cultureSwitcher.Language);
                string machinePosition = sscRes.Content.ConfigName; 
                DateTime configTime = sscRes.Content.ConfigTime;                

                // ToLocalTime treats a time of unspecified kind as UTC, so the device time is
                // assumed to be UTC before it is shown.
                configTime = configTime.ToLocalTime();

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(string.Format(msg, machinePosition, 
                    configTime.ToString(m_cultureSwitcher.Language),
                    Telnelin.Common.Utils.FormatTool.FormatSignature(sscRes.Content.Signature)), m_caption, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetSignSafetyConfigTransactionCB", ex);
                }

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadSafetyConfigErr", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + ex.Message + "]",
                     m_caption, MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Config", command.FollowFlag);
            }
        }

        /// <summary>
        /// Same flow as the signed handler. In addition, it stores the signature returned by the
        /// device in the Config model and marks the model dirty, so the signature becomes part of
        /// the saved data.
        /// </summary>
        private void OnSetSafetyConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    return;
                }

                TeleSetSafetyConfigRes sscRes = new TeleSetSafetyConfigRes();
                sscRes.Deserialize(command.RecvData);
                
                string msg = Resources.ResourceManager.GetString("MsgDownloadSafetySuccess", m_cultureSwitcher.Language);
                string machinePosition = sscRes.Content.ConfigName; 
                DateTime configTime = sscRes.Content.ConfigTime;                

                configTime = configTime.ToLocalTime();

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(string.Format(msg, machinePosition, 
                    configTime.ToString(m_cultureSwitcher.Language),
                    Telnelin.Common.Utils.FormatTool.FormatSignature(sscRes.Content.Signature)), m_caption, MessageBoxIcon.Warning);

                IModelDataService configModel = ModelServiceSelector.LookFor(m_lookup, "Config");
                if (configModel != null)
                {
                    // With a signature now present, a later Expert download no longer offers
                    // Config for insertion and no longer refreshes the configuration time.
                    configModel.ParamContainer.ConfigurationSignature = sscRes.Content.Signature;
                    configModel.IsDirty = true;
                }              
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetSafetyConfigTransactionCB", ex);
                }

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadSafetyConfigErr", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + ex.Message + "]",
                     m_caption, MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Config", command.FollowFlag);
            }
        }

        /// <summary>
        /// Handles the Misc response; deserializing is the only check made, so a parse failure is
        /// what produces the error box. The component counts as done either way.
        /// </summary>
        private void OnSetMiscConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    return;
                }

                TeleSetMiscConfigRes smiscRes = new TeleSetMiscConfigRes();
                smiscRes.Deserialize(command.RecvData);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetMiscConfigTransactionCB", ex);
                }

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadMiscConfigErr", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + ex.Message + "]",
                     m_caption, MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Misc", command.FollowFlag);
            }
        }

        /// <summary>
        /// Handles the Comm response. After a successful parse it compares the new settings with
        /// the device identity and requests a disconnect if a connection-relevant value changed.
        /// </summary>
        private void OnSetCommConfigTransactionCB(ITransactionCommand command)
        {
            try
            {
                if (command.FollowFlag)
                {
                    return;
                }

                TeleSetComConfigRes scomRes = new TeleSetComConfigRes();
                scomRes.Deserialize(command.RecvData);

                // The disconnect is started inside the try block, so an exception from it shows
                // the Comm error box and still marks Comm done.
                if (IsConnectionRelevantParameterChanged())
                {
                    InitiateDisconnect();
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Error in DtmDownloadParameter::OnSetCommConfigTransactionCB", ex);
                }

                Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(
                    Resources.ResourceManager.GetString("MsgDownloadComConfigErr", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + ex.Message + "]",
                     m_caption, MessageBoxIcon.Error);
            }
            finally
            {
                PerformDependentCB("Comm", command.FollowFlag);
            }
        }

        /// <summary>
        /// Filters out intermediate responses so only a final response (follow flag false) removes
        /// a component from the pending set.
        /// </summary>
        private void PerformDependentCB(string modelTag, bool followFlag)
        {
            if (followFlag)
            {
                return;
            }
            PerformDependentCB(modelTag);
        }

        /// <summary>
        /// Removes the tag and checks for completion under the lock, then runs the callbacks
        /// outside it so they cannot block DownloadProcedure. Example: with Config and Misc
        /// pending, the Config response leaves {Misc} and nothing fires; the Misc response empties
        /// the set, refreshes the identity, closes the progress dialog and reports true.
        /// </summary>
        private void PerformDependentCB(string modelTag)
        {
            bool allDone;
            lock (WaitForResponse)
            {
                WaitForResponse.Remove(modelTag);
                allDone = WaitForResponse.Count == 0;
            }

            // True is reported even when a handler hit an error, because every handler reaches
            // this method from its finally block.
            if (allDone && m_downloadParamsCB != null)
            {
                UpdateDeviceIdentity();
                CloseProgressDialog();
                m_downloadParamsCB(m_invokeId, true);
            }

            // Independent of the pending set: whenever a single-download callback is stored, every
            // completion refreshes the identity and reports true to it.
            if (m_downloadParamCB != null)
            {
                UpdateDeviceIdentity();
                m_downloadParamCB(true);
            }
        }

        /// <summary>
        /// Reloads the device identity after a download so later machine-ID and comm checks use
        /// current data; failures are only logged.
        /// </summary>
        private void UpdateDeviceIdentity()
        {
            try
            {
                IDeviceIdentityService<IdentParamsRsl200> deviceIdentificationService =
                m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                if (deviceIdentificationService != null)
                {
                    deviceIdentificationService.UpdateDeviceIdentity();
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
        /// Runs only when all three services are present and the selected interface is pn_tcip. It
        /// returns true if the TCP or USB module's DHCP choice differs from the device's flag or,
        /// for a device not using DHCP, the configured IP address differs. Example: IPSource "DHCP"
        /// while the device flag is false gives true != false, so a change is reported.
        /// </summary>
        private bool IsConnectionRelevantParameterChanged()
        {
            bool retVal = false;

            IModelDataService commModel = ModelServiceSelector.LookFor(m_lookup, "Comm");
            IDeviceIdentityService<IdentParamsRsl200> deviceIdentificationService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
            ILeStdBusInfoService leStdBusInfoService = m_lookup.LookFor<ILeStdBusInfoService>();

            if ((commModel != null) && (deviceIdentificationService != null) &&
                (leStdBusInfoService != null) && 
                leStdBusInfoService.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.pn_tcip)
            {
                string parIdDhcp = PathTool.JoinPath(
                    "C:1.TCPModASet:1",
                    "IPSource"
                    );
                var parDhcp = commModel.GetParameterById(parIdDhcp);
                if ((parDhcp != null) && parDhcp.Active &&
                    parDhcp.Data.StringValue.Equals("DHCP") != deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.DHCP)
                {
                    retVal = true;
                }

                // The IP address is compared only when the device currently has DHCP off, judged
                // by the device's present flag rather than the newly downloaded setting.
                if (deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.DHCP == false)
                {
                    string parIdIpv4Set = PathTool.JoinPath(
                        "C:1.TCPModASet:1",
                        PathSegment.BuildInstanceOnlyString("IPv4Set", 1)
                        );
                    string parIdIpAdr = PathTool.JoinPath(
                        parIdIpv4Set,
                        "IPAddress"
                        );
                    var parIpAddr = commModel.GetParameterById(parIdIpAdr);
                    if ((parIpAddr != null) && parIpAddr.Active &&
                        (!parIpAddr.Data.StringValue.Equals(deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.IpAdr)))
                    {
                        retVal = true;
                    }
                }

                // The USB module is checked the same way, against its own DHCP flag and IP
                // address.
                string parIdUsbDhcp = PathTool.JoinPath(
                    "C:1.USBModASet:1",
                    "IPSource"
                    );
                var parUsbDhcp = commModel.GetParameterById(parIdUsbDhcp);
                if ((parUsbDhcp != null) && parUsbDhcp.Active &&
                    parUsbDhcp.Data.StringValue.Equals("DHCP") != deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP)
                {
                    retVal = true;
                }

                if (deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP == false)
                {
                    string parIdUsbIpv4Set = PathTool.JoinPath(
                        "C:1.USBModASet:1",
                        PathSegment.BuildInstanceOnlyString("IPv4Set", 1)
                        );
                    string parIdUsbIpAdr = PathTool.JoinPath(
                        parIdUsbIpv4Set,
                        "IPAddress"
                        );
                    var parIpAddr = commModel.GetParameterById(parIdUsbIpAdr);
                    if ((parIpAddr != null) && parIpAddr.Active &&
                        (!parIpAddr.Data.StringValue.Equals(deviceIdentificationService.DeviceIdentData.IdentParams.ComConfig.UsbIpAdr)))
                    {
                        retVal = true;
                    }
                }

            }
            return retVal;
        }

        /// <summary>
        /// Requests a disconnect only while connected; OnDisconnectCB receives the result.
        /// </summary>
        private void InitiateDisconnect()
        {
            if (m_transService != null && m_transService.Connected)
            {
                m_transService.DisconnectRequest(OnDisconnectCB);
            }
        }

        /// <summary>
        /// Ignores results that are not a disconnect command; otherwise it tells the user the
        /// connection was closed because of the new comm configuration.
        /// </summary>
        private void OnDisconnectCB(object obj)
        {
            if (!(obj is IDisconnectCommand))
            {
                return;
            }

            Telnelin.UIControlLibrary.MessageExtras.TopMostMessageBox.Show(Resources.ResourceManager.GetString("MsgDownloadComConfigDisconnect", m_cultureSwitcher.Language), 
                m_caption, MessageBoxIcon.Information);
        }
    }
}
