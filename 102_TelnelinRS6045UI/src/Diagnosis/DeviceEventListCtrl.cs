/*
 * Fetches a device's event log over the transaction service and shows it as a tree of trigger
 * blocks, each with its state images as child rows, plus a child navigation node that opens a
 * contour view of the same bytes. RequestData sends an hour-counter request and then an event-log
 * request, and waits on a progress dialog. The replies come back through
 * OnHourCounterTransactionCB, which stores a device-seconds and wall-clock reference pair, and
 * OnTransactionCB, which closes the dialog and passes the raw reply to two interpreters.
 * Trigger-block timestamps and the contour view both use that reference pair. Context-menu items
 * toggle eight fixed blocks of columns. Selecting a state-image row sends its field violations to
 * the info control that is resolved when the control gets a parent.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.Common.Data;
using Telnelin.Common.Utils;
using Telnelin.Help;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.RS6045;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045UI.Fields;
using Telnelin.RS6045.Telegrams;

using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.GW;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using DeviceEventListContourCtrl = Alrotra.PlutoUI.Diagnosis.DeviceEventListContourCtrl;

namespace Telnelin.RS6045UI.Diagnosis
{
    public partial class DeviceEventListCtrl : DeviceListBase
    {
        /// <summary>
        /// Model behind m_eventListTreeView; RequestData clears its Nodes and
        /// InterpretAndDisplayData adds one TriggerBlockNode per log entry.
        /// </summary>
        private TreeModel m_treeModel;
        /// <summary>
        /// Info pane for the assigned node, set in OnParentChanged; while it is null, selection
        /// changes are ignored.
        /// </summary>
        DeviceEventListInfoCtrl m_infoCtrl = null;
        /// <summary>
        /// When non-null, RequestData returns at once without querying the device, and trigger
        /// timestamps are shown as plain operating hours instead of being mapped to real time.
        /// </summary>
        private byte[] m_data;

        /// <summary>
        /// Device system seconds from the last hour-counter reply; always set together with
        /// m_referenceRealTime so the two form one reference point.
        /// </summary>
        uint m_referenceHourCounter;
        /// <summary>
        /// Local time taken when m_referenceHourCounter was received, used to turn device seconds
        /// into wall-clock times.
        /// </summary>
        DateTime m_referenceRealTime;
        /// <summary>
        /// User configuration that supplies the logging timeout and the slow-connection factor read
        /// in RequestData.
        /// </summary>
        Telnelin.Common.Data.DataStorage _dtmUserConfig;
        #region construction and destruction

        /// <summary>
        /// Delegates to the two-argument constructor, passing null as the second argument.
        /// </summary>
        public DeviceEventListCtrl(Lookup lookup)
            : this(lookup, null)
        {

        }
        #endregion

        protected override void OnParentChanged(EventArgs e)
        {
            // The info control can only be resolved once the control is attached and the assigned
            // node carries inform content; otherwise m_infoCtrl keeps its previous value.
            if( this.Parent != null && AssignedNode.Content.InformContent != null )
            {
                // The cast yields null if the inform control is of another type, and the block
                // below is then skipped.
                m_infoCtrl = AssignedNode.Content.InformContent.Control as DeviceEventListInfoCtrl;
  
                if( m_infoCtrl != null )
                {
                    // Header first, then reset, so the pane shows an empty state until a
                    // state-image row is selected.
                    m_infoCtrl.ShowHeaderText();
                    m_infoCtrl.ResetDisplay();
                }
            }

            base.OnParentChanged(e);
        }


        #region implementation of the module interface
        /// <summary>
        /// Also used as the progress-dialog text while the event log is being fetched.
        /// </summary>
        public override String TextRefreshList
        {
            get
            {
                return Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("RefreshEventList",
                    m_cultureSwitcher.Language);
            }
        }

        public override String TextPrintList
        {
            get
            {
                return Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("PrintEventList",
                    m_cultureSwitcher.Language);
            }
        }

        public override void CreatePdf(string fileName)
        {
            return;
        }
        #endregion

        #region implementation of the abstract IDtmAppCtrl interface
        public override void RequestData()
        {
            // Data already held means there is nothing to fetch, so no request is sent.
            if( m_data != null )
            {
                return;
            }

            // Without a parent the control is not shown, so no device traffic is started.
            if (this.Parent == null)
                return;

            try
            {
                // Clearing inside BeginUpdate/EndUpdate avoids redrawing the tree for each removed
                // node.
                m_eventListTreeView.BeginUpdate();
                m_treeModel.Nodes.Clear();
                m_eventListTreeView.EndUpdate();
                // Cleared here so a value from an earlier request is not shown if the new
                // hour-counter reply fails.
                m_tbHourCounter.Text = string.Empty;

                if ( m_transService != null && m_transService.Connected )
                {
                    m_message.Text = "";

					// first query hourcounter
                    TeleHourCounterReq hourCounterReq = new TeleHourCounterReq();

                    // Sent before the event-log request so that OnHourCounterTransactionCB can set
                    // the reference pair that the trigger timestamps use; each request gets its
                    // own fresh GUID as transaction id.
                    m_transService.TransactionRequest( System.Guid.NewGuid().ToString("D"),
                        hourCounterReq.Serialize(),
                        m_lookup,
                        new TransactionCB(OnHourCounterTransactionCB),
                        hourCounterReq.Header2Type,
                        hourCounterReq.Header2Dest );

                    // query data
                    TeleEventLogReq req = new TeleEventLogReq();

                    // The event log can be large, so it uses its own timeout from the
                    // configuration instead of the transaction service default.
                    uint timeout = _dtmUserConfig.Get<uint>("Comm.Timeout.Logging");

                    if( m_transService.ConnectedInterface != eConnectedInterface.RS_USB )
                    {
                        // Any interface other than RS_USB gets the base timeout multiplied by the
                        // configured factor; for example a base of 10 with a factor of 3 gives 30.
                        timeout = timeout * _dtmUserConfig.Get<uint>("Comm.Timeout.FactorSlowConn");
                    }

                    // The reply arrives in OnTransactionCB, which closes the progress dialog that
                    // is opened below.
                    m_transService.TransactionRequest( System.Guid.NewGuid().ToString("D"),
                        req.Serialize(),
                        m_lookup,
						new TransactionCB(OnTransactionCB),
						req.Header2Type,
						req.Header2Dest,
						timeout );

                    // Must be set before ShowDialog so that the dialog shows the refresh text.
                    m_progressText = TextRefreshList;

                    // activate the progress bar
                    ProgressDlg.ShowDialog( this );
                }
                else
                {
                    // With no connection the hour counter, tree and contour child node are all
                    // removed from view and only the message label stays.
                    m_lblHourCounter.Visible = false;
                    m_tbHourCounter.Visible  = false; 
                    m_eventListTreeView.Visible = false;

                    m_message.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MessageNoDeviceConnected",
                                                                                     m_cultureSwitcher.Language);
                    AssignedNode.Nodes.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any failure while sending is logged when a logger exists and is then reported to
                // the user in a message box.
                if (m_logger != null)
                {
                    m_logger.Error("DeviceEventListCtrl.RequestData:" + ex.Message, ex);
                }

                ShowErrorMessage(ex);
            }
        }
        #endregion

        public void OnTransactionCB(ITransactionCommand command)
        {
            // Closed before any check so that the dialog never stays open, even for a null command
            // or a failed transaction.
            ProgressDlg.SynchronizedClose();
            
            if (command == null)
            {
                return;
            }

            // A failed transaction leaves the cleared tree and the child nodes as they were; no
            // message is shown here.
            if (command.Exception != null)
            {
                return;
            }

            // Both methods deserialize the same bytes on their own; the first fills the table, the
            // second rebuilds the contour child node.
            InterpretAndDisplayData( command.RecvData );
            InterpretAndDisplayViolationData(command.RecvData);
        }

        private void InterpretAndDisplayData( byte[] data )
        {
            try
            {
                // A new response object per call, so nothing from an earlier reply carries over.
                TeleEventLogRes log = new TeleEventLogRes();

                log.Deserialize(data);

                // An empty log hides the tree and shows the no-entries message; the hour counter
                // stays visible if its reply has arrived.
                if (log.DataList.Count == 0)
                {
                    m_eventListTreeView.Visible = false;

                    m_message.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MessageNoLogEntry",
                                                                                     m_cultureSwitcher.Language);
                    return;
                }
                else
                {
                    // Made visible again because an earlier empty or disconnected result may have
                    // hidden it.
                    m_eventListTreeView.Visible = true;

                    // hide info label "no device connected"
                    m_message.Text = "";
                }

                // log.DataList[0] is the last reached event -> Reverse list
                log.DataList.Reverse();
                
                // Each log entry becomes one top-level row, added in reversed order.
                foreach( TeleEventLogRes.TriggerBlockEntry logEntry in log.DataList )
                {
                    // The row text is the entry's timestamp, formatted in one of two ways
                    // depending on m_data.
                    TriggerBlockNode triggerBlockNode;
                    if (m_data != null)
                    {
                        // Only reached when m_data is set; shows the raw operating time without a
                        // wall-clock mapping.
                        triggerBlockNode = new TriggerBlockNode(TimeTool.OperatingHours_SecondsToString(logEntry.Timestamp));
                    }
                    else
                    {
                        // Maps the device timestamp to wall-clock time using the reference pair
                        // set by OnHourCounterTransactionCB.
                        triggerBlockNode = new TriggerBlockNode(TimeTool.OperatingHours_WithRealTimeReference(logEntry.Timestamp,
                            m_referenceHourCounter,
                            m_referenceRealTime));
                    }

                    // Mark written into a column when that signal differs within the block;
                    // columns that never change keep the node's default text.
                    String noChange = "x";
                    bool firstImageTaken = false;
                    // siPrevious is set once to the first image and never advanced, so every image
                    // is compared with the first one and not with its neighbour. Example: Alarm
                    // values false, false, true give an x in the Alarm column.
                    StateImageType1 siPrevious = null;

                    // The first pass compares the first image with itself, so it can never set a
                    // mark.
                    foreach( StateImageType1 si in logEntry.StateImageList )
                    {
                        // Runs only for the first image of the entry.
                        if( firstImageTaken == false )
                        {
                            // move to the first state image
                            siPrevious = si;
                            firstImageTaken = true;
                        }

                        // Reached only when the first image is null; the loop then stops and no
                        // marks are set for this entry.
                        if( siPrevious == null )
                            break;

                        // Each check below compares one flag or value and marks the matching
                        // column; the property names on the node match the DataPropertyName of the
                        // column's NodeTextBox.
                        if( si.IsError != siPrevious.IsError )
                            triggerBlockNode.Error = noChange;

                        if( si.IsAlarm != siPrevious.IsAlarm )
                            triggerBlockNode.Alarm = noChange;

                        if( si.IsScreen != siPrevious.IsScreen )
                            triggerBlockNode.Screen = noChange;

                        if( si.IsEdm != siPrevious.IsEdm )
                            triggerBlockNode.Edm = noChange;

                        if( si.IsFieldPairError != siPrevious.IsFieldPairError )
                            triggerBlockNode.FieldPair = noChange;

                        if( si.IsEStopError != siPrevious.IsEStopError )
                            triggerBlockNode.EStop = noChange;

                        if( si.IsOssdA != siPrevious.IsOssdA )
                            triggerBlockNode.AOssd = noChange;

                        if( si.IsOssdB != siPrevious.IsOssdB )
                            triggerBlockNode.BOssd = noChange;

                        if( si.IsOssdWfA != siPrevious.IsOssdWfA )
                            triggerBlockNode.AOssdWf = noChange;

                        if( si.IsOssdWfB != siPrevious.IsOssdWfB )
                            triggerBlockNode.BOssdWf = noChange;

                        if( si.IsStatusInputSeOn != siPrevious.IsStatusInputSeOn )
                            triggerBlockNode.StatusInputSe = noChange;

                        if( si.IsModePark != siPrevious.IsModePark )
                            triggerBlockNode.ModePark = noChange;

                        if( si.IsRflSeg1 != siPrevious.IsRflSeg1 )
                            triggerBlockNode.RflSeg1 = noChange;

                        if( si.IsRflSeg2 != siPrevious.IsRflSeg2 )
                            triggerBlockNode.RflSeg2 = noChange;

                        if( si.IsRflSeg3 != siPrevious.IsRflSeg3 )
                            triggerBlockNode.RflSeg3 = noChange;

                        if( si.IsRflSeg4 != siPrevious.IsRflSeg4 )
                            triggerBlockNode.RflSeg4 = noChange;


                        // data of protection function A/B
                        if( si.ProtectionFunctionA.IsActive != siPrevious.ProtectionFunctionA.IsActive )
                            triggerBlockNode.AActive = noChange;

                        if( si.ProtectionFunctionA.IsWfFree != siPrevious.ProtectionFunctionA.IsWfFree )
                            triggerBlockNode.AWfVio = noChange;

                        if( si.ProtectionFunctionA.IsPfFree != siPrevious.ProtectionFunctionA.IsPfFree )
                            triggerBlockNode.APfVio = noChange;

                        if( si.ProtectionFunctionA.IsRestartActive != siPrevious.ProtectionFunctionA.IsRestartActive )
                            triggerBlockNode.ARes = noChange;

                        if( si.ProtectionFunctionA.IsFFOutActive != siPrevious.ProtectionFunctionA.IsFFOutActive )
                            triggerBlockNode.AClear = noChange;

                        if( si.ProtectionFunctionA.IsRestartWfActive != siPrevious.ProtectionFunctionA.IsRestartWfActive )
                            triggerBlockNode.AResWf = noChange;

                        if( si.ProtectionFunctionA.IsFFOutWfActive != siPrevious.ProtectionFunctionA.IsFFOutWfActive )
                            triggerBlockNode.AClearWf = noChange;

                        if( si.ProtectionFunctionA.IsWfConfiguredAsPf != siPrevious.ProtectionFunctionA.IsWfConfiguredAsPf )
                            triggerBlockNode.AWfIsPf = noChange;

                        // Bank and field-pair selections are compared as values, so any change of
                        // the selected number sets the mark.
                        if( si.ProtectionFunctionA.SelectedBank != siPrevious.ProtectionFunctionA.SelectedBank )
                            triggerBlockNode.ABankSel = noChange;

                        if( si.ProtectionFunctionA.SelectedFieldPair1 != siPrevious.ProtectionFunctionA.SelectedFieldPair1 )
                            triggerBlockNode.APairSel1 = noChange;

                        if( si.ProtectionFunctionA.SelectedFieldPair2 != siPrevious.ProtectionFunctionA.SelectedFieldPair2 )
                        triggerBlockNode.APairSel2 = noChange;

                        if( si.ProtectionFunctionA.SelectedFieldPair3 != siPrevious.ProtectionFunctionA.SelectedFieldPair3 )
                            triggerBlockNode.APairSel3 = noChange;

                        if( si.ProtectionFunctionA.IsWfSeg1Free != siPrevious.ProtectionFunctionA.IsWfSeg1Free )
                            triggerBlockNode.AWfVioSeg1 = noChange;

                        if( si.ProtectionFunctionA.IsWfSeg2Free != siPrevious.ProtectionFunctionA.IsWfSeg2Free )
                            triggerBlockNode.AWfVioSeg2 = noChange;

                        if( si.ProtectionFunctionA.IsPfSeg1Free != siPrevious.ProtectionFunctionA.IsPfSeg1Free )
                            triggerBlockNode.APfVioSeg1 = noChange;

                        if( si.ProtectionFunctionA.IsPfSeg2Free != siPrevious.ProtectionFunctionA.IsPfSeg2Free )
                            triggerBlockNode.APfVioSeg2 = noChange;

                        if( si.ProtectionFunctionA.IsFpSel1 != siPrevious.ProtectionFunctionA.IsFpSel1 )
                            triggerBlockNode.AFpSel1 = noChange;

                        if( si.ProtectionFunctionA.IsFpSel2 != siPrevious.ProtectionFunctionA.IsFpSel2 )
                            triggerBlockNode.AFpSel2 = noChange;

                        // Protection function B fills the B columns with the same rules as A.
                        if( si.ProtectionFunctionB.IsActive != siPrevious.ProtectionFunctionB.IsActive )
                            triggerBlockNode.BActive = noChange;

                        if( si.ProtectionFunctionB.IsWfFree != siPrevious.ProtectionFunctionB.IsWfFree )
                            triggerBlockNode.BWfVio = noChange;

                        if( si.ProtectionFunctionB.IsPfFree != siPrevious.ProtectionFunctionB.IsPfFree )
                            triggerBlockNode.BPfVio = noChange;

                        if( si.ProtectionFunctionB.IsRestartActive != siPrevious.ProtectionFunctionB.IsRestartActive )
                            triggerBlockNode.BRes = noChange;

                        if( si.ProtectionFunctionB.IsFFOutActive != siPrevious.ProtectionFunctionB.IsFFOutActive )
                            triggerBlockNode.BClear = noChange;

                        if( si.ProtectionFunctionB.IsRestartWfActive != siPrevious.ProtectionFunctionB.IsRestartWfActive )
                            triggerBlockNode.BResWf = noChange;

                        if( si.ProtectionFunctionB.IsFFOutWfActive != siPrevious.ProtectionFunctionB.IsFFOutWfActive )
                            triggerBlockNode.BClearWf = noChange;

                        if( si.ProtectionFunctionB.IsWfConfiguredAsPf != siPrevious.ProtectionFunctionB.IsWfConfiguredAsPf )
                            triggerBlockNode.BWfIsPf = noChange;

                        if( si.ProtectionFunctionB.SelectedBank != siPrevious.ProtectionFunctionB.SelectedBank )
                            triggerBlockNode.BBankSel = noChange;

                        if( si.ProtectionFunctionB.SelectedFieldPair1 != siPrevious.ProtectionFunctionB.SelectedFieldPair1 )
                            triggerBlockNode.BPairSel1 = noChange;
                        if( si.ProtectionFunctionB.SelectedFieldPair2 != siPrevious.ProtectionFunctionB.SelectedFieldPair2 )
                            triggerBlockNode.BPairSel2 = noChange;
                        if( si.ProtectionFunctionB.SelectedFieldPair3 != siPrevious.ProtectionFunctionB.SelectedFieldPair3 )
                            triggerBlockNode.BPairSel3 = noChange;

                        if( si.ProtectionFunctionB.IsWfSeg1Free != siPrevious.ProtectionFunctionB.IsWfSeg1Free )
                            triggerBlockNode.BWfVioSeg1 = noChange;

                        if( si.ProtectionFunctionB.IsWfSeg2Free != siPrevious.ProtectionFunctionB.IsWfSeg2Free )
                            triggerBlockNode.BWfVioSeg2 = noChange;

                        if( si.ProtectionFunctionB.IsPfSeg1Free != siPrevious.ProtectionFunctionB.IsPfSeg1Free )
                            triggerBlockNode.BPfVioSeg1 = noChange;

                        if( si.ProtectionFunctionB.IsPfSeg2Free != siPrevious.ProtectionFunctionB.IsPfSeg2Free )
                            triggerBlockNode.BPfVioSeg2 = noChange;

                        if( si.ProtectionFunctionB.IsFpSel1 != siPrevious.ProtectionFunctionB.IsFpSel1 )
                            triggerBlockNode.BFpSel1 = noChange;

                        if( si.ProtectionFunctionB.IsFpSel2 != siPrevious.ProtectionFunctionB.IsFpSel2 )
                            triggerBlockNode.BFpSel2 = noChange;
                    }

                    // The parent row is added before its children, so it is in the model by the
                    // time the state images are attached.
                    m_treeModel.Nodes.Add(triggerBlockNode);

                    // Second pass over the same images; each becomes a child row holding the full
                    // image for the selection handler.
                    foreach (StateImageType1 si in logEntry.StateImageList)
                    {
                        unchecked 
                        {
                            // Modulo 0xffff (65535) keeps the shown scan number between 0 and
                            // 65534; for example 70000 becomes 4465 and 65535 becomes 0.
                            uint sn = si.ScanNo % 0xffff;   //to be on the safe side
                            
                            // The scan number is the row text; the node also holds the image, from
                            // which the selection handler reads FieldViolations.
                            StateImageNode node = new StateImageNode(sn.ToString(), si);
                            triggerBlockNode.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log prefix names OnTransactionCB, the callback through which this method is
                // reached.
                if (m_logger != null)
                {
                    m_logger.Error("DeviceEventListCtrl.OnTransactionCB:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }


        private void InterpretAndDisplayViolationData(byte[] data)
        {
            try
            {
                // clear old nodes
                AssignedNode.Nodes.Clear();

                TeleEventLogRes eventLog = new TeleEventLogRes();

                // Parsed again from the raw bytes; only the entry count is used here, and the
                // contour control gets the raw data itself.
                eventLog.Deserialize(data);

                if (eventLog.DataList.Count == 0)
                {
                    return;
                }
                else
                {                 
                    LeTreeNode parentNode;                

                    parentNode = new LeTreeNode(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("NodeEventLogContourView",
                                                                                         m_cultureSwitcher.Language));

                    // Receives the current reference pair, so its times match the table's only if
                    // the hour-counter reply was processed first.
                    var eventListContour = new DeviceEventListContourCtrl(m_lookup, data, m_referenceHourCounter, m_referenceRealTime);

                    // The contour control is the page content and its SFEditor feeds the info
                    // pane, so both use the same editor instance.
                    parentNode.Content.AppContent = new ControlTag(eventListContour);

                    parentNode.Content.InformContent = new ControlTag(typeof(SFEditorInfoCtrl), eventListContour.SFEditor);

                    // Both help IDs are built from the same topic key.
                    parentNode.Content.HelpId = HelpID.CreateHtmlID("Diagnosis-DeviceEventListContourCtrl");
                    parentNode.Content.QuickHelpId = HelpID.CreateQuickHtmlID("Diagnosis-DeviceEventListContourCtrl");

                    AssignedNode.Nodes.Add(parentNode);
                    // Expanded so the new contour node is visible in the navigation tree right
                    // away.
                    AssignedNode.Expand();
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("DeviceEventListCtrl.OnTransactionCB:" + ex.Message, ex);
                }
                ShowErrorMessage(ex);
            }
        }


        /// <summary>
        /// Does not touch the progress dialog; only OnTransactionCB closes it.
        /// </summary>
        public void OnHourCounterTransactionCB(ITransactionCommand command)
        {
            if (command == null)
            {
                return;
            }

            // On failure the reference pair keeps its earlier values and the hour-counter fields
            // keep their earlier visibility.
            if (command.Exception != null)
            {
                return;
            }

            try
            {
                TeleHourCounterRes content = new TeleHourCounterRes();

                content.Deserialize(command.RecvData);

                // Device seconds and local time are captured together to form the reference used
                // for every later timestamp conversion.
                m_referenceHourCounter = content.Content.SystemSeconds;
                m_referenceRealTime = DateTime.Now;

                m_lblHourCounter.Visible = true;       
                m_tbHourCounter.Visible = true;    

                // Converts the same seconds against the reference just taken, so the box shows the
                // time at the moment the reply was processed.
                m_tbHourCounter.Text = TimeTool.OperatingHours_WithRealTimeReference(content.Content.SystemSeconds,
                    m_referenceHourCounter,
                    m_referenceRealTime);
            }
            catch( Exception ex )
            {
                if( m_logger != null )
                {
                    m_logger.Error( "DeviceEventListCtrl.OnHourCounterTransactionCB:" + ex.Message, ex );
                }

                ShowErrorMessage( ex );
            }
        }


        private void ShowErrorMessage(Exception ex)
        {
            // The localized error text is shown on its own when the exception is null or has an
            // empty message.
            string msg = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgErrorEventList",
                                                                                     m_cultureSwitcher.Language);
            if (ex != null && ex.Message != null && ex.Message.Length > 0)
            {
                // The exception message follows after a blank line.
                msg = msg + Environment.NewLine + Environment.NewLine
                          + ex.Message;
            }

            MessageBox.Show(msg,
                	Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("NodeEventLog",
                        m_cultureSwitcher.Language),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
        }
        /// <summary>
        /// The eight handlers below each toggle a fixed, inclusive range of column indices. Column
        /// 0 (Main) and the last column, 53 (OpMode), are in no range and stay visible. Each range
        /// ends at a column whose grid line width is 3 in the designer.
        /// </summary>
        private void m_toolStripMenuItemShowColBlock1_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 1 to 10: Error through BOssdWf.
                SetColumnsVisible( 1, 10, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock2_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 11 to 16: StatusInputSe, ModePark and RflSeg1 to RflSeg4.
                SetColumnsVisible(11, 16, item.Checked);
            }

        }

        private void m_toolStripMenuItemShowColBlock3_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 17 to 24: the protection function A flags from AActive to AWfIsPf.
                SetColumnsVisible(17, 24, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock4_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 25 to 28: ABankSel and APairSel1 to APairSel3.
                SetColumnsVisible(25, 28, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock5_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 29 to 34: the A segment and FpSel columns.
                SetColumnsVisible(29, 34, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock6_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 35 to 42: the protection function B flags from BActive to BWfIsPf.
                SetColumnsVisible(35, 42, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock7_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 43 to 46: BBankSel and BPairSel1 to BPairSel3.
                SetColumnsVisible(43, 46, item.Checked);
            }
        }

        private void m_toolStripMenuItemShowColBlock8_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                // Columns 47 to 52: the B segment and FpSel columns.
                SetColumnsVisible(47, 52, item.Checked);
            }
        }

        /// <summary>
        /// Both bounds are inclusive; for example (11, 16) changes six columns. These indices
        /// depend on the order in which the designer adds the columns, so adding or reordering
        /// columns shifts every block.
        /// </summary>
        private void SetColumnsVisible(int firstCol, int telnelinCol, bool visible)
        {
            for (int i = firstCol; i <= telnelinCol; i++)
            {
                // Indices past the end of the column list are skipped, so a range that is too long
                // does not throw.
                if (m_eventListTreeView.Columns.Count > i)
                {
                    m_eventListTreeView.Columns[i].IsVisible = visible;
                }
            }
        }

        private void m_eventListTreeView_SelectionChanged(object sender, EventArgs e)
        {
            if (m_infoCtrl == null)
            {
                return;
            }

            // Reset for every selection, so selecting a trigger-block row or clearing the
            // selection leaves the pane empty.
            m_infoCtrl.ResetDisplay();

            var tree = sender as TreeViewAdv;

            if (tree != null && tree.SelectedNode != null)
            {
                // Only child rows carry a StateImageNode in Tag; trigger-block rows fail the cast
                // and show nothing.
                var si = tree.SelectedNode.Tag as StateImageNode;

                if (si != null)
                { 
                    // A state image without violation data leaves the pane in its reset state.
                    if ( si.FieldViolations != null )
                    { 
                        m_infoCtrl.ShowInfoData(si.FieldViolations);
                    }
                }
            }
        }
    }
}
