/*
 * Shows a device's event log as a multi-column tree. RequestData clears the view and sends two
 * transactions, one for the device hour counter and one for the event log, then opens a modal
 * progress dialog. OnHourCounterTransactionCB stores the counter together with the local receive
 * time as a time reference. OnTransactionCB closes the dialog and passes the raw log bytes to
 * InterpretAndDisplayData, which builds one row per trigger block with one child row per state
 * image, and to InterpretAndDisplayViolationData, which hangs a contour-view node under
 * AssignedNode. Selecting a state image row forwards its field violations to the info control
 * found in OnParentChanged.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;

using Alrotra.Telegrams.RS.Pluto;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Pluto.UDP;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Utils;
using Aga.Controls.Tree;
using TeleEventLogReq = Telnelin.RS6045.Telegrams.TeleEventLogReq;

namespace Alrotra.PlutoUI.Diagnosis
{
	/// <summary>
	/// DTM content control for the event list.
	/// </summary>
	public partial class DeviceEventListCtrl : DeviceListBase
	{
		#region Private fields

		/// <summary>
		/// Prefix for the names of columns created at run time, joined with "_" and the signal
		/// name, for example "treeColumn_In1".
		/// </summary>
		private static string TreeColumn = "treeColumn";

		/// <summary>
		/// Data property names bound by the run-time node text boxes; a text box shows the node
		/// property of the same name, and InterpretAndDisplayData writes In1 to In8 on each
		/// TriggerBlockNode.
		/// </summary>
		private static string In1 = "In1";
		private static string In2 = "In2";
		private static string In3 = "In3";
		private static string In4 = "In4";
		private static string In5 = "In5";
		private static string In6 = "In6";
		private static string In7 = "In7";
		private static string In8 = "In8";
		private static string SelFieldRecord = "SelFieldRecord";
		private static string OpMode = "OpMode";

		/// <summary>
		/// Header texts for the two extra columns, handed to the TreeColumn constructor.
		/// </summary>
		private static string SelFieldRecordHeader = "SEL_FIELD_RECORD";
		private static string OpModeHeader = "OP_MODE";
		/// <summary>
		/// Model whose Nodes list RequestData clears and InterpretAndDisplayData fills with one
		/// TriggerBlockNode per log entry.
		/// </summary>
		private TreeModel m_treeModel; 

		private DeviceEventListInfoCtrl m_infoCtrl;
		private Alrotra.PlutoUI.Configuration.IOManager _ioManager;

		/// <summary>
		/// Device hour counter and local clock time, both captured in OnHourCounterTransactionCB;
		/// used together as the reference for converting log timestamps and passed on to the
		/// contour view.
		/// </summary>
		uint m_referenceHourCounter;
		DateTime m_referenceRealTime;

		/// <summary>
		/// When non-null, RequestData returns at once, and InterpretAndDisplayData formats
		/// timestamps as plain operating hours instead of using the real-time reference.
		/// </summary>
		byte[] m_data;
		#endregion

		#region Creation 
		/// <summary>
		/// Constructs the DTM content.
		/// </summary>
		public DeviceEventListCtrl(Telnelin.Services.Lookup lookup)
			:this(lookup, null)
		{
		}
		#endregion

		#region Framework
		/// <summary>
		/// Is called when the parent is changed.
		/// </summary>
		/// <param name="e">Parent changed event.</param>
		protected override void OnParentChanged(EventArgs e)
		{
			// Initialization of the info control
			if (Parent != null)
			{
				// AssignedNode is dereferenced without a null check, so it must be set before the
				// control gets a parent.
				if (AssignedNode.Content.InformContent != null)
				{
					// The cast yields null if the inform content holds another control type; the
					// selection handler then returns early.
					m_infoCtrl = AssignedNode.Content.InformContent.Control as DeviceEventListInfoCtrl;

					if (m_infoCtrl != null)
					{
						// Resets the info panel so it shows nothing from a previous selection
						// until a state image row is chosen.
						m_infoCtrl.ShowHeaderText();
						m_infoCtrl.ResetDisplay();
					}
				}
			}

			base.OnParentChanged(e);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Appends signal columns after the 15 designer columns, so the first one lands at index
		/// 15. IN_1 to IN_4 are added whenever an IO manager exists, and IN_5 to IN_8 only when it
		/// reports variant 'B'. SEL_FIELD_RECORD and OP_MODE are added in every case, even with no
		/// IO manager, so they sit at index 15 or 16 when no inputs are added.
		/// </summary>
		private void AddSignalsToTreeView()
		{
			if (_ioManager != null)
			{
				char variant = _ioManager.GetDeviceVariant();

				AddSingleSignalToTreeView("IN_1", In1);
				AddSingleSignalToTreeView("IN_2", In2);
				AddSingleSignalToTreeView("IN_3", In3);
				AddSingleSignalToTreeView("IN_4", In4);

				if (variant.Equals('B'))
				{
					AddSingleSignalToTreeView("IN_5", In5);
					AddSingleSignalToTreeView("IN_6", In6);
					AddSingleSignalToTreeView("IN_7", In7);
					AddSingleSignalToTreeView("IN_8", In8);
				}
			}

			AddSingleSignalToTreeView(SelFieldRecordHeader, SelFieldRecord);
			AddSingleSignalToTreeView(OpModeHeader, OpMode);
		}

		private void AddSingleSignalToTreeView(string header, string name)
		{
            // Column created with the given header text and a width argument of 25; its
            // MinColumnWidth of 15 matches the designer's narrow columns.
            TreeColumn columnAction = new TreeColumn(header, 25);
            columnAction.Name = TreeColumn + "_" + name;
            columnAction.GridLineWidth = 1.0F;
            columnAction.SortOrder = SortOrder.None;
            columnAction.MinColumnWidth = 15;
            m_eventListTreeView.Columns.Add(columnAction);
			var nodeTextBoxIN = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			nodeTextBoxIN.DataPropertyName = name;
			nodeTextBoxIN.IncrementalSearchEnabled = true;
			nodeTextBoxIN.LeftMargin = 3;
            // ParentColumn puts the text box's value under this column; without it the bound
            // property would have no place in the grid.
            nodeTextBoxIN.ParentColumn = columnAction;
            m_eventListTreeView.NodeControls.Add(nodeTextBoxIN);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Localized caption for the refresh action; RequestData also uses it as the progress
        /// dialog text.
        /// </summary>
        public override string TextRefreshList
        {
            get
            {
                return Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("RefreshEventList", m_cultureSwitcher.Language);
            }
        }

        public override string TextPrintList
        {
            get
            {
                return Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("PrintEventList", m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// Leaves the body empty, so no file is written for the given name.
        /// </summary>
        public override void CreatePdf(string fileName)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Requests the data by the RS6045 access service.
        /// If success then data display will be performed by callback execution OnTransactionCB.
        /// </summary>
        public override void RequestData()
        {
	        // A list already held in m_data suppresses any device request.
	        if (m_data != null)
			{
				return;
			}

	        // Without a parent the control is not shown, so no request is made.
	        if (Parent == null)
	        {
		        return;
	        }

	        try
			{
				// Old rows are removed inside BeginUpdate/EndUpdate, so the tree redraws once
				// rather than once for each removed node.
				m_eventListTreeView.BeginUpdate();
				m_treeModel.Nodes.Clear();
				m_eventListTreeView.EndUpdate();

				m_tbHourCounter.Text = string.Empty;

				// Fetch data from the device
				if (m_transService != null && m_transService.Connected)
				{
					m_message.Text = "";
					
					// Reference operating hours
					TeleHourCounterReq teleHourCounteReq = new TeleHourCounterReq();
					// The hour counter request goes out before the log request. Its callback sets
					// the reference that the event timestamps are converted with.
					m_transService.TransactionRequest(
						Guid.NewGuid().ToString("D"),
						teleHourCounteReq.Serialize(),
						m_lookup,
						OnHourCounterTransactionCB,
						teleHourCounteReq.Header2Type,
						teleHourCounteReq.Header2Dest);

					TeleEventLogReq eventLogReq = new TeleEventLogReq();
					
					// A DTNET connection uses the overload without a last argument; every other
					// interface passes an extra argument of 60.
					if (m_transService.ConnectedInterface == Telnelin.RS6045.TransactionService.eConnectedInterface.DTNET)
					{
						m_transService.TransactionRequest(
							Guid.NewGuid().ToString("D"),
							eventLogReq.Serialize(),
							m_lookup,
							OnTransactionCB,
							eventLogReq.Header2Type,
							eventLogReq.Header2Dest);
					}
					else 
					{
						m_transService.TransactionRequest(
							Guid.NewGuid().ToString("D"),
							eventLogReq.Serialize(),
							m_lookup,
                            OnTransactionCB,
                            eventLogReq.Header2Type,
                            eventLogReq.Header2Dest,
                            60);
					}


					//Launch progress dialog
					m_progressText = TextRefreshList;
					// Modal call. The dialog stays open until OnTransactionCB calls
					// SynchronizedClose; the hour-counter callback does not close it.
					ProgressDlg.ShowDialog(this);
				}
				else
				{
					// With no connection, the hour counter and tree are hidden, the message label
					// shows the not-connected text, and the contour child node is removed.
					m_lblHourCounter.Visible = false;
					m_tbHourCounter.Visible = false;
					m_eventListTreeView.Visible = false;
					m_message.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MessageNoDeviceConnected", m_cultureSwitcher.Language);
					AssignedNode.Nodes.Clear();
				}

			}
			catch (Exception ex)
			{
				// Any exception raised while sending the requests is logged when a logger exists
				// and is then shown in a message box.
				if (m_logger != null)
				{
					m_logger.Error("DeviceEventListCtrl.RequestData:" + ex.Message, ex);
				}

				ShowErrorMessage(ex);
			}
		}

        /// <summary>
        /// This function is the device window response callback of TransactionRequest.
        /// </summary>
        /// <param name="command">Command object that encloses all required parameters</param>
        public void OnTransactionCB(Telnelin.TransactionService.ITransactionCommand command)
        {
			// Close progress bar
	        ProgressDlg.SynchronizedClose();

            //If no command object is present, return
            if (command == null)
                return;

            //If TransactionCB has an error, return
            if (command.Exception != null)
                return;

            //Initialize with the recived data
            InterpretAndDisplayData(command.RecvData);

	        // Both methods deserialize the same bytes separately, so a parse failure in one does
	        // not stop the other from running. Each shows its own error box.
	        InterpretAndDisplayViolationData(command.RecvData);
        }

        /// <summary>
        /// Parses the log, reverses the entry order so the latest entry comes first, and adds one
        /// TriggerBlockNode per entry with a StateImageNode child for each state image. An empty
        /// list hides the tree and shows the no-entry message. An exception (for example an entry
        /// without state images) is caught and shown in a message box. Rows already added before
        /// the failure stay in the model.
        /// </summary>
        void InterpretAndDisplayData(byte[] data)
        {
	        try
	        {
		        TeleEventLogRes teleEventLogRes = new TeleEventLogRes();
		        teleEventLogRes.Deserialize(data);
		        if (teleEventLogRes.DataList.Count == 0)
		        {
			        m_eventListTreeView.Visible = false;
			        m_message.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MessageNoLogEntry", m_cultureSwitcher.Language);
			        return;
		        }

		        m_eventListTreeView.Visible = true;
		        m_message.Text = "";

		        // Turn the order of received violations, so that we have the latest at the top
		        teleEventLogRes.DataList.Reverse();

		        // Fill data into table
		        foreach (var triggerBlockEntry in teleEventLogRes.DataList)
		        {
			        TriggerBlockNode triggerBlockNode;
			        if(m_data != null)
					{
						// With m_data set, timestamps are shown as plain operating hours.
						// Otherwise they are converted against the hour counter and local time
						// from OnHourCounterTransactionCB, which still hold their default values
						// if that callback has not yet run.
						triggerBlockNode = new TriggerBlockNode(TimeTool.OperatingHours_SecondsToString(triggerBlockEntry.Timestamp));
					}
					else
					{
						triggerBlockNode = new TriggerBlockNode(TimeTool.OperatingHours_WithRealTimeReference(triggerBlockEntry.Timestamp, m_referenceHourCounter, m_referenceRealTime));
					}

			        // Check if there is a error / warning / clear change in the triggerBlock --> Mark this row in the eventlog with a x
			        var changeMarker = "x";
			        // Every state image is compared with the block's first one, and each flag that
			        // differs anywhere marks its column with "x". Example: Park values false,
			        // false, true give Park = "x", while a flag that never changes leaves its cell
			        // unset.
			        var firstStateImageType = triggerBlockEntry.StateImageList[0];

			        // check all statebits to see if they changes, as long as one change the overview in this triggerBlock also needs to be marked
			        foreach (var stateImageType in triggerBlockEntry.StateImageList)
			        {
				        if (stateImageType.StateImageType21.IsPark != firstStateImageType.StateImageType21.IsPark) 
				        {
					        triggerBlockNode.Park = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsWfVio1 != firstStateImageType.StateImageType21.IsWfVio1)
				        {
					        triggerBlockNode.WfVio1 = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsWfVio2 != firstStateImageType.StateImageType21.IsWfVio2)
				        {
					        triggerBlockNode.WfVio2 = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsPfVio != firstStateImageType.StateImageType21.IsPfVio)
				        {
					        triggerBlockNode.PfVio = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsOSSD != firstStateImageType.StateImageType21.IsOSSD)
				        {
					        triggerBlockNode.Ossd = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsRes != firstStateImageType.StateImageType21.IsRes)
				        {
					        triggerBlockNode.Res = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsClear != firstStateImageType.StateImageType21.IsClear)
				        {
					        triggerBlockNode.Clear = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsError != firstStateImageType.StateImageType21.IsError)
				        {
					        triggerBlockNode.Error = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsWarning != firstStateImageType.StateImageType21.IsWarning)
				        {
					        triggerBlockNode.Warning = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsScreenErrWarn != firstStateImageType.StateImageType21.IsScreenErrWarn)
				        {
					        triggerBlockNode.ScreenErrWarn = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsEdmError != firstStateImageType.StateImageType21.IsEdmError)
				        {
					        triggerBlockNode.EdmError = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsFieldSelError != firstStateImageType.StateImageType21.IsFieldSelError)
				        {
					        triggerBlockNode.FieldSelError = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsScreenError != firstStateImageType.StateImageType21.IsScreenError)
				        {
					        triggerBlockNode.ScreenError = changeMarker;
				        }

				        if (stateImageType.StateImageType21.IsScreenWarn != firstStateImageType.StateImageType21.IsScreenWarn)
				        {
					        triggerBlockNode.ScreenWarn = changeMarker;
				        }
						
						if (stateImageType.StateImageType21.IN1 != firstStateImageType.StateImageType21.IN1)
						{
							triggerBlockNode.In1 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN2 != firstStateImageType.StateImageType21.IN2)
						{
							triggerBlockNode.In2 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN3 != firstStateImageType.StateImageType21.IN3)
						{
							triggerBlockNode.In3 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN4 != firstStateImageType.StateImageType21.IN4)
						{
							triggerBlockNode.In4 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN5 != firstStateImageType.StateImageType21.IN5)
						{
							triggerBlockNode.In5 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN6 != firstStateImageType.StateImageType21.IN6)
						{
							triggerBlockNode.In6 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN7 != firstStateImageType.StateImageType21.IN7)
						{
							triggerBlockNode.In7 = changeMarker;
						}

						if (stateImageType.StateImageType21.IN8 != firstStateImageType.StateImageType21.IN8)
						{
							triggerBlockNode.In8 = changeMarker;
						}
					}

			        // The parent row is added before its children are appended, so the model
			        // already holds it when the StateImageNode children are added.
			        m_treeModel.Nodes.Add(triggerBlockNode);

			        foreach (var stateImageType in triggerBlockEntry.StateImageList)
			        {
				        // The scan number shown is reduced modulo 65535. For example, 65536
				        // appears as "1" and 65535 appears as "0".
				        uint remainder = stateImageType.StateImageType21.ScanNo % 65535;
				        var node = new StateImageNode(remainder.ToString(), stateImageType);
				        triggerBlockNode.Nodes.Add(node);
			        }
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

        private void InterpretAndDisplayViolationData(byte[] data)
        {
	        try
	        { 			
		        // Old contour nodes are cleared before parsing, so a stale node is gone even when
		        // the new log is empty or fails to parse.
		        AssignedNode.Nodes.Clear();

		        TeleEventLogRes teleEventLogRes = new TeleEventLogRes();
		        teleEventLogRes.Deserialize(data);
		        if (teleEventLogRes.DataList.Count == 0)
			        return;

		        LeTreeNode node = new LeTreeNode(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("NodeEventLogContourView", m_cultureSwitcher.Language));
		        // The contour control gets the raw bytes and the reference values as they stand
		        // now; later changes to the reference fields do not reach it.
		        DeviceEventListContourCtrl eventListContour = new DeviceEventListContourCtrl(m_lookup, data, m_referenceHourCounter, m_referenceRealTime);
		        node.Content.AppContent = new ControlTag(eventListContour);
		        // The contour view's info pane is an SFEditorInfoCtrl bound to the contour
		        // control's SFEditor.
		        node.Content.InformContent = new ControlTag(typeof(Alrotra.PlutoUI.Fields.SFEditorInfoCtrl), eventListContour.SFEditor);
		        node.Content.HelpId = Telnelin.Help.HelpID.CreateHtmlID("Diagnosis-DeviceEventListContourCtrl");
		        node.Content.QuickHelpId = Telnelin.Help.HelpID.CreateQuickHtmlID("Diagnosis-DeviceEventListContourCtrl");

		        AssignedNode.Nodes.Add(node);
		        AssignedNode.Expand();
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
		/// Stores the device's system seconds and DateTime.Now as one reference pair and shows the
		/// hour counter box. A null command or one with an exception is dropped silently, and the
		/// reference keeps its earlier values.
		/// </summary>
		public void OnHourCounterTransactionCB(Telnelin.TransactionService.ITransactionCommand command)
		{
			//If no command object is present, return
			if (command == null)
				return;

			//If TransactionCB has an error, return
			if (command.Exception != null)
				return;

			//Initialize with the recived data
			 try
			{ 
				TeleHourCounterRes teleEventLogRes = new TeleHourCounterRes();
				teleEventLogRes.Deserialize(command.RecvData);
				m_referenceHourCounter = teleEventLogRes.Content.EvalUnitSystemSeconds;
				m_referenceRealTime = DateTime.Now;

				m_lblHourCounter.Visible = true;
				m_tbHourCounter.Visible = true;
				// The counter is passed both as the value and as its own reference, so the text
				// shows the moment of reception converted by TimeTool.
				m_tbHourCounter.Text = TimeTool.OperatingHours_WithRealTimeReference(teleEventLogRes.Content.EvalUnitSystemSeconds, m_referenceHourCounter, m_referenceRealTime);
			}
			catch (Exception ex)
			{
				if (m_logger != null)
				{
					m_logger.Error("DeviceEventListCtrl.OnHourCounterTransactionCB:" + ex.Message, ex);
				}

				ShowErrorMessage(ex);
			}
		}

		/// <summary>
		/// Appends the exception text, after a blank line, to the localized error message when
		/// there is any text. The box title is the localized event log name.
		/// </summary>
		private void ShowErrorMessage(Exception ex)
		{
			// Show error message
			string message = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("MsgErrorEventList", m_cultureSwitcher.Language);
			if(ex != null && !string.IsNullOrEmpty(ex.Message))
			{
				message += Environment.NewLine + Environment.NewLine + ex.Message;
			}

			MessageBox.Show(
				message,
				Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("NodeEventLog", m_cultureSwitcher.Language),
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
        }
		#endregion

		#region Event handler
		/// <summary>
		/// Indices 1 to 10 are the designer columns Park through ScreenErrWarn; index 0, the main
		/// column, is never toggled by these handlers.
		/// </summary>
		private void m_toolStripMenuItemShowColBlock1_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(1, 10, sortedItem.Checked);
			}
		}

		/// <summary>
		/// Indices 11 to 14 are EdmError through ScreenWarn; 15 and 16 are the first two run-time
		/// signal columns, if they exist.
		/// </summary>
		private void m_toolStripMenuItemShowColBlock2_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(11, 16, sortedItem.Checked);
			}
		}

		/// <summary>
		/// The remaining blocks address only run-time columns. Indices past the column count are
		/// skipped by SetColumnsVisible.
		/// </summary>
		private void m_toolStripMenuItemShowColBlock3_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(17, 24, sortedItem.Checked);
			}
		}

		private void m_toolStripMenuItemShowColBlock4_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(25, 28, sortedItem.Checked);
			}
		}

		private void m_toolStripMenuItemShowColBlock5_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(29, 34, sortedItem.Checked);
			}
		}

		private void m_toolStripMenuItemShowColBlock6_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(35, 42, sortedItem.Checked);
			}
		}

		private void m_toolStripMenuItemShowColBlock7_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(43, 46, sortedItem.Checked);
			}
		}

		private void m_toolStripMenuItemShowColBlock8_CheckedChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem sortedItem = sender as ToolStripMenuItem;
			if (sortedItem != null)
			{
				SetColumnsVisible(47, 52, sortedItem.Checked);
			}
		}

		/// <summary>
		/// Walks both bounds inclusively and skips indices at or beyond Columns.Count. Example:
		/// with 21 columns, range 17 to 24 changes only 17 to 20.
		/// </summary>
		private void SetColumnsVisible(int firstCol, int telnelinCol, bool visible)
		{
			for (int col = firstCol; col <= telnelinCol; col++)
			{
				if (m_eventListTreeView.Columns.Count > col)
				{
					m_eventListTreeView.Columns[col].IsVisible = visible;
				}
			}

		}
		/// <summary>
		/// Clears the info panel on every selection change. New data is shown only when the
		/// selected node's Tag is a StateImageNode with field violations, so trigger-block rows
		/// leave the panel empty.
		/// </summary>
		private void m_eventListTreeView_SelectionChanged(object sender, EventArgs e)
		{
			if (m_infoCtrl == null)
			{
				return;
			}

			m_infoCtrl.ResetDisplay();

			TreeViewAdv treeViewAdv = sender as TreeViewAdv;
			if (treeViewAdv != null && treeViewAdv.SelectedNode != null)
			{
				StateImageNode stateImageNode = treeViewAdv.SelectedNode.Tag as StateImageNode;
				if (stateImageNode != null && stateImageNode.FieldViolations != null)
				{
					m_infoCtrl.ShowInfoData(stateImageNode.FieldViolations);
				}
			}

		}
		#endregion
	}
}
