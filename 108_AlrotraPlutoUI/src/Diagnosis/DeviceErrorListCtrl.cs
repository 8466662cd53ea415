/*
 * Requests a device's operating-hour counter and its error log through the transaction service. It
 * turns the log entries into rows of a DataTable, which a BindingSource feeds to the grid, and
 * lets the user narrow the grid to a range of whole hours. RequestData clears the table, the hour
 * map and both combo boxes, sends both requests and shows the progress dialog. OnTransactionCB
 * closes that dialog, adds up to 30 rows, records one label per whole hour in timestampMap and
 * then fills the combo boxes from that map. The from-box limits the to-box to hours at or after
 * its own. OK turns the chosen pair into an IN filter on the time column, reset clears both, and
 * CreatePdf and CreateCsv export the grid and open the written file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;

using Ixmerix.UIControlLibrary;
using System.Diagnostics;

namespace Alrotra.PlutoUI.Diagnosis
{
    using Math = System.Math;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using Alrotra.Telegrams.RS.Common;
    using Alrotra.Telegrams.RS.Common.Ident;
    using Alrotra.Telegrams.RS.Pluto;

    using Telnelin.Common.Utils;
    using Telnelin.Documentation;
    using Telnelin.RS6045.DeviceIdentityService;
    using Telnelin.Services;
    using Telnelin.TransactionService;

    using PlutoUI.Diagnosis.DeviceErrorListResources;

    using Resources = Alrotra.PlutoUI.Properties.Resources;

    /// <summary>
    /// The device error list control class.
    /// </summary>
    public partial class DeviceErrorListCtrl : DeviceListBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceErrorListCtrl"/> class. 
        /// </summary>
        /// <param name="lookup">
        /// The lookup class.
        /// </param>
        public DeviceErrorListCtrl(Lookup lookup) : base(lookup)
        {
            // InitializeComponent must run first, because InitializeColumns reads the five grid
            // columns it creates.
            this.InitializeComponent();

            // Gives the DataTable one column per grid column, in grid order (time, code, relation,
            // message, action); the object arrays added in OnTransactionCB depend on that order.
            this.InitializeColumns();
            if (this.m_cultureSwitcher != null)
            {
                // Applies the current language to this control only when a culture switcher is
                // present.
                this.m_cultureSwitcher.ApplyLanguage(this);
            }
        }

        /// <summary>
        /// Gets the refresh list button text.
        /// </summary>
        public override string TextRefreshList => Resources.ResourceManager.GetString("RefreshErrorList", this.m_cultureSwitcher.Language);

        /// <summary>
        /// Gets the print list button text.
        /// </summary>
        public override string TextPrintList => Resources.ResourceManager.GetString("PrintErrorList", this.m_cultureSwitcher.Language);

        /// <summary>
        /// Gets the print csv list button text.
        /// </summary>
        public override string TextPrintCsvList => Resources.ResourceManager.GetString("PrintErrorCsvList", this.m_cultureSwitcher.Language);

        /// <summary>
        /// Create a pdf file with the current displayed content.
        /// </summary>
        /// <param name="fileName">The file path for the pdf file as parameter.</param>
        public override void CreatePdf(string fileName)
        {
            // Any failure below closes the progress dialog, shows the exception text in a message
            // box on the UI thread and logs it, so no exception leaves this method.
            try
            {
                string evalUnitSnr = string.Empty;
                IDeviceIdentityData<IdentParamsRsl200> identityData = null;
                // The serial number stays empty when there is no identity service or no identity
                // data, so the subtitle then ends in ": ".
                if (this.m_identityService != null)
                {
                    // Should be the same device as the logbook
                    identityData = this.m_identityService.DeviceIdentData;
                }

                if (identityData != null)
                {
                    evalUnitSnr = identityData.IdentParams.EvalUnitSnr;
                }

                string subtitle = Resources.ResourceManager.GetString("IdentParam_EvalUnitSnr", this.m_cultureSwitcher.Language) + ": " + evalUnitSnr;
                var pdfDoc = new TelnelinStandardDocument(this.AssignedNode.Text, subtitle);
                pdfDoc.Open();

                // FillPdf reads the grid, which belongs to the UI thread. When this runs on
                // another thread, Invoke marshals the fill and waits for it, so Close below sees
                // the complete content.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => this.FillPdf(pdfDoc, identityData)));
                }
                else
                {
                    this.FillPdf(pdfDoc, identityData);
                }

                // The document is closed before its PdfDataStream is read, and those bytes are
                // then written to the file.
                pdfDoc.Close();

                // write pdf doc to disk
                var msFile = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                msFile.Write(pdfDoc.PdfDataStream.ToArray(), 0, pdfDoc.PdfDataStream.ToArray().Length);
                msFile.Close();

                // The progress dialog is closed first; Process.Start then opens the new file with
                // the application associated with its type.
                ProgressDlg.SynchronizedClose();
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                ProgressDlg.SynchronizedClose();
                // Invoke is used for the message box because this method may be running off the UI
                // thread.
                this.Invoke(new Action(() => MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error)));
                this.m_logger?.Error("Fehler beim Erzeugen der PDF-Datei!", ex);
            }
        }

        /// <summary>
        /// Fills the pdf document with the device identification and the error list
        /// </summary>
        /// <param name="pdfDoc">TelnelinStandardDocument class, that contains the pdf</param>
        /// <param name="identityData">Device Identdata, contains information about the device</param>
        private void FillPdf(TelnelinStandardDocument pdfDoc, IDeviceIdentityData<IdentParamsRsl200> identityData)
        {
            // Insert the communication configuration and version information of the device identification telegram if available
            if (identityData != null)
            {
                // Each identity value is added under a label looked up in the current language,
                // before the grid content.
                pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_DevName", this.m_cultureSwitcher.Language), identityData.IdentParams.ComConfig.DevName);
                pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_DevType", this.m_cultureSwitcher.Language), identityData.IdentParams.DevType);
                pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_EvalUnitSnr", this.m_cultureSwitcher.Language), identityData.IdentParams.EvalUnitSnr);
                pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_FwVersion", this.m_cultureSwitcher.Language), identityData.IdentParams.FwVersion.VersionString);
            }

            // The grid table follows the identity values, or stands alone when no identity data
            // exists.
            pdfDoc.AddDataGridViewContent(this.m_errorListGrid);
        }

        /// <summary>
        /// Writes a comma-separated file: one line of quoted header texts, then one line per grid
        /// row with every cell value in double quotes. A null cell value becomes "" because
        /// concatenating null yields an empty string.
        /// </summary>
        public override void CreateCsv(string fileName)
        {
            try
            {
                var sb = new StringBuilder();

                var headers = this.m_errorListGrid.Columns.Cast<DataGridViewColumn>();
                sb.AppendLine(string.Join(",", headers.Select(column => "\"" + column.HeaderText + "\"").ToArray()));

                // Only the rows the grid holds are written, so an active date filter also limits
                // the file.
                foreach (DataGridViewRow dataRow in this.m_errorListGrid.Rows)
                {
                    var cells = dataRow.Cells.Cast<DataGridViewCell>();
                    sb.AppendLine(string.Join(",", cells.Select(cell => "\"" + cell.Value + "\"").ToArray()));
                }

                // File.WriteAllText replaces an existing file.
                File.WriteAllText(fileName, sb.ToString());
                
                // Polls every 100 ms until the progress dialog is visible, so it is not closed
                // before it has been shown.
                while (!ProgressDlg.Visible)
                {
                    Thread.Sleep(100);
                }
                
                ProgressDlg.SynchronizedClose();
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                ProgressDlg.SynchronizedClose();
                this.Invoke(new Action(() => MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error)));
                this.m_logger?.Error("Fehler beim Erzeugen der CSV-Datei!", ex);
            }
        }

        /// <summary>
        /// Creates all Columns for the m_errorListGrid and links them to the m_dataTable
        /// </summary>
        private void InitializeColumns()
        {
            // Connects the m_errorListGrid columns to the data table 
            for (int idx = 0; idx < this.m_errorListGrid.Columns.Count; idx++)
            {
                // The DataTable column takes the grid column's Name, for example "colErrorTime",
                // which is the name the OK filter uses.
                this.m_dataTable.Columns.Add(this.m_errorListGrid.Columns[idx].Name);
                // AutoGenerateColumns is off in the designer, so each grid column is bound
                // explicitly through DataPropertyName.
                this.m_errorListGrid.Columns[idx].DataPropertyName = this.m_dataTable.Columns[idx].ColumnName;
            }
        }

        /// <summary>
        /// Override of the virtual function from DeviceListBase
        /// It creates transaction request to get hour counter and the error log
        /// </summary>
        public override void RequestData()
        {
            // Without a parent control nothing is cleared and nothing is requested.
            if (this.Parent == null)
            {
                return;
            }

            try
            {
                // Resets every piece of state that the callbacks fill, so values from an earlier
                // request cannot mix with the new ones.
                this.m_dataTable.Rows.Clear();
                this.timestampMap = new BidirectionalMap<uint, string>(); // Filled by OnTransactionCB
                this.m_SelectDateFrom.Items.Clear();
                this.m_SelectDateTo.Items.Clear();
                this.m_tbHourCounter.Text = string.Empty;

                if (this.m_transService != null && this.m_transService.Connected)
                {
                    this.m_message.Text = "";

                    // The hour-counter request goes out first. Its callback fills the hour counter
                    // box and makes it and the filter controls visible.
                    var transHourCounterReq = new TeleHourCounterReq();
                    this.m_transService.TransactionRequest(
                        Guid.NewGuid().ToString("D"),
                        transHourCounterReq.Serialize(),
                        this.m_lookup,
                        this.OnHourCounterTransactionCB,
                        transHourCounterReq.Header2Type,
                        transHourCounterReq.Header2Dest);

                    var transactionReq = new TeleErrorLogReq();
                    // Both branches send the same error-log request; connections other than TCP
                    // pass 30 as an additional last argument.
                    if (this.m_transService.ConnectedInterface == Telnelin.RS6045.TransactionService.eConnectedInterface.TCP)
                    {
                        this.m_transService.TransactionRequest(
                            Guid.NewGuid().ToString("D"),
                            transactionReq.Serialize(),
                            this.m_lookup,
                            this.OnTransactionCB,
                            transactionReq.Header2Type,
                            transactionReq.Header2Dest);
                    }
                    else
                    {
                        this.m_transService.TransactionRequest(
                            Guid.NewGuid().ToString("D"),
                            transactionReq.Serialize(),
                            this.m_lookup,
                            this.OnTransactionCB,
                            transactionReq.Header2Type,
                            transactionReq.Header2Dest,
                            30);
                    }

                    // The progress text is set before the dialog is shown. OnTransactionCB closes
                    // the dialog as its first step.
                    this.m_progressText = this.TextRefreshList;
                    ProgressDlg.ShowDialog(this);
                }
                else
                {
                    // With no connected device, the data and filter controls are hidden and only
                    // the message is shown. They become visible again through the callbacks of a
                    // later successful request.
                    this.m_lblHourCounter.Visible = false;
                    this.m_tbHourCounter.Visible = false;
                    this.m_errorListGrid.Visible = false;
                    this.m_lblFilterTimeSlot.Visible = false;
                    this.m_lblDateFrom.Visible = false;
                    this.m_lblDateTo.Visible = false;
                    this.m_SelectDateFrom.Visible = false;
                    this.m_SelectDateTo.Visible = false;
                    this.m_btFilterOK.Visible = false;
                    this.m_btFilterReset.Visible = false;

                    this.m_message.Text = Resources.ResourceManager.GetString("MessageNoDeviceConnected", this.m_cultureSwitcher.Language);
                }
            }
            catch (Exception ex)
            {
                this.m_logger?.Error($"{nameof(DeviceErrorListCtrl)}.{nameof(this.RequestData)}:" + ex.Message, ex);
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Closes the progress dialog before any checks, so it also goes away when the command is
        /// null or carries an exception. In those two cases the method returns silently and the
        /// table stays empty.
        /// </summary>
        public void OnTransactionCB(ITransactionCommand command)
        {
            ProgressDlg.SynchronizedClose();

            if (command == null)
            {
                return;
            }

            if (command.Exception != null)
            {
                return;
            }

            try
            {
                var transactionRes = new TeleErrorLogRes();
                transactionRes.Deserialize(command.RecvData);

                // An empty log hides the grid and shows a message; the combo boxes stay empty.
                if (transactionRes.DataList.Count == 0)
                {
                    this.m_errorListGrid.Visible = false;
                    this.m_message.Text = Resources.ResourceManager.GetString("MessageNoLogEntry", this.m_cultureSwitcher.Language);

                    return;
                }

                this.m_errorListGrid.Visible = true;
                this.m_message.Text = "";

                // Copying the entries lets Reverse work on a separate list, leaving
                // transactionRes.DataList untouched.
                var idEntries = new List<TeleErrorLogRes.DataEntry>();

                foreach (var dataEntry in transactionRes.DataList)
                {
                    idEntries.Add(dataEntry);
                }

                ResourceManager resMgrProtFunc = Resources_ProtFunc.ResourceManager;
                ResourceManager resMgrIDs = Resources_IDs.ResourceManager;

                // Fallback texts used for any ID that has no message or action entry of its own.
                string defaultMessage = resMgrIDs.GetString("default_message", this.m_cultureSwitcher.Language);
                string defaultAction = resMgrIDs.GetString("default_action", this.m_cultureSwitcher.Language);

                // sort element by index in descending order
                idEntries.Reverse();

                foreach (var dataEntry in idEntries)
                {
                    string protFunc = string.Empty;
                    // Maps the protection function to a localized label; any other value leaves
                    // the relation cell empty.
                    if (dataEntry.ProtectionFunction == eProtFunc.ProtFuncA)
                    {
                        protFunc = resMgrProtFunc.GetString("ProtFuncA", this.m_cultureSwitcher.Language);
                    }
                    else if (dataEntry.ProtectionFunction == eProtFunc.ProtFuncB)
                    {
                        protFunc = resMgrProtFunc.GetString("ProtFuncB", this.m_cultureSwitcher.Language);
                    }
                    else if (dataEntry.ProtectionFunction == eProtFunc.ProtFuncAB)
                    {
                        protFunc = resMgrProtFunc.GetString("ProtFuncAB", this.m_cultureSwitcher.Language);
                    }
                    else if (dataEntry.ProtectionFunction == eProtFunc.Device)
                    {
                        protFunc = resMgrProtFunc.GetString("Device", this.m_cultureSwitcher.Language);
                    }

                    // The resource key is the ID plus a suffix: ID "E0888" looks up
                    // "E0888_message". A missing key gives null, and the fallback text is used
                    // instead.
                    string message = resMgrIDs.GetString(dataEntry.ID + "_message", this.m_cultureSwitcher.Language) ?? defaultMessage;
                    string action = resMgrIDs.GetString(dataEntry.ID + "_action", this.m_cultureSwitcher.Language) ?? defaultAction;

                    // Add Device Internal errors in the format <WHAT INST: ##> to the message from the error map xml file
                    if (dataEntry.ID.Equals("E0888") || dataEntry.ID.Equals("E0877"))
                    {
                        // Cuts the developer data at the first "###", or keeps all of it when
                        // there is none. "What: X ### rest" becomes "What: X ", then " X " after
                        // removing "What:", then "X" after trimming, giving message "... (X)".
                        string posAfterWhatString = "###";
                        
                        int tmpIndex = dataEntry.DeveloperDataAsString.IndexOf(posAfterWhatString);
                        if (tmpIndex < 0)
                        {
                            tmpIndex = dataEntry.DeveloperDataAsString.Length;
                        }

                        string internError = dataEntry.DeveloperDataAsString.Substring(0, tmpIndex);
                        internError = internError.Replace("What:", string.Empty);
                        internError = internError.Trim();

                        message = message + " (" + internError + ")";
                    }

                    // Formats the entry's timestamp, in seconds, as an operating-hours string for
                    // the time column.
                    string currentOpsec = TimeTool.OperatingHours_SecondsToString(dataEntry.Timestamp);
                    this.m_dataTable.Rows.Add(new object[] { currentOpsec, dataEntry.ID, protFunc, message, action });

                    // Rounds the timestamp down to a whole hour: 7250 s gives 7250 - 50 = 7200.
                    // Only the first entry seen in each hour adds a label, which is its formatted
                    // time without the last three characters.
                    if (!this.timestampMap.Keys.Contains(dataEntry.Timestamp - (dataEntry.Timestamp % 3600)))
                    {
                        this.timestampMap.Add(dataEntry.Timestamp - (dataEntry.Timestamp % 3600), currentOpsec.Substring(0, currentOpsec.Length - 3));
                    }

                    // Stops after the 30th row; entries after that add neither rows nor hour
                    // labels.
                    if (this.m_dataTable.Rows.Count >= 30)
                    {
                        break;
                    }
                }

                // Runs only after all rows and hour labels exist, so the combo boxes match the
                // table.
                this.FillDateComboBoxes();
            }
            catch (Exception ex)
            {
                this.m_logger?.Error($"{nameof(DeviceErrorListCtrl)}.{nameof(this.OnTransactionCB)}:" + ex.Message, ex);
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Does not close the progress dialog; that is left to OnTransactionCB. The filter controls
        /// become visible only when the response deserializes without an exception.
        /// </summary>
        public void OnHourCounterTransactionCB(ITransactionCommand command)
        {
            if (command == null)
            {
                return;
            }

            if (command.Exception != null)
            {
                return;
            }

            try
            {
                var hourCounterRes = new TeleHourCounterRes();
                hourCounterRes.Deserialize(command.RecvData);

                // Shows the elements 
                this.m_lblHourCounter.Visible = true;
                this.m_tbHourCounter.Visible = true;
                this.m_lblFilterTimeSlot.Visible = true;
                this.m_lblDateFrom.Visible = true;
                this.m_lblDateTo.Visible = true;
                this.m_SelectDateFrom.Visible = true;
                this.m_SelectDateTo.Visible = true;
                this.m_btFilterOK.Visible = true;
                this.m_btFilterReset.Visible = true;

                // Shows the device's system seconds in the same operating-hours format as the
                // grid's time column.
                this.m_tbHourCounter.Text = TimeTool.OperatingHours_SecondsToString(hourCounterRes.Content.EvalUnitSystemSeconds);
            }
            catch (Exception ex)
            {
                this.m_logger?.Error($"{nameof(DeviceErrorListCtrl)}.{nameof(this.OnHourCounterTransactionCB)}:" + ex.Message, ex);
                this.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Prints a message box with the given exception message
        /// </summary>
        /// <param name="ex">The exception which was thrown</param>
        private void ShowErrorMessage(Exception ex)
        {
            // Starts from a localized text and appends the exception message after a blank line
            // when there is one.
            string message = Resources.ResourceManager.GetString("MsgErrorDiagnosisList", this.m_cultureSwitcher.Language);
            if (ex != null)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    message = message + Environment.NewLine + Environment.NewLine + ex.Message;
                }
            }

            string caption = Resources.ResourceManager.GetString("NodeDiagnosisList", this.m_cultureSwitcher.Language);
            // The box is shown without an owner window, under the localized caption.
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fills the date filters
        /// </summary>
        private void FillDateComboBoxes()
        {
            // Sorting the hour keys ascending makes both lists run from the earliest hour upward.
            List<uint> tmp = this.timestampMap.Keys;
            tmp.Sort();
            foreach (uint key in tmp)
            {
                this.m_SelectDateFrom.Items.Add(this.timestampMap.GetValue(key));
                this.m_SelectDateTo.Items.Add(this.timestampMap.GetValue(key));
            }

            // Simulates the reset click, leaving both boxes unselected and the filter cleared
            // after a reload.
            this.m_btFilterReset.PerformClick();
        }

        /// <summary>
        /// Reformat text Columns to show the full message
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">paint event data</param>
        private void m_errorListGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Splits the cell text at spaces and measures each word in the grid font. The widest
            // word, rounded up, becomes the column's MinimumWidth when it exceeds the column
            // width, so no single word is clipped. For example, a widest word of 120.4 px gives
            // 121, and a 100 px column is widened to at least 121. The cell is still painted by
            // the default painting.
            if (e.Value == null)
            {
                return;
            }

            var lines = e.Value.ToString().Split(' ');
            int maxColWidth = 0;
            SizeF tmp;
            foreach (string l in lines)
            {
                tmp = e.Graphics.MeasureString(l, this.m_errorListGrid.Font);
                if (tmp.Width > maxColWidth)
                {
                    maxColWidth = (int)Math.Ceiling(tmp.Width);
                }
            }

            if (maxColWidth > this.m_errorListGrid.Columns[e.ColumnIndex].Width)
            {
                this.m_errorListGrid.Columns[e.ColumnIndex].MinimumWidth = maxColWidth;
            }
        }

        /// <summary>
        /// After changing the From-Date, changes the choices for the To-Date
        /// </summary>
        /// <param name="sender">object which changed</param>
        /// <param name="e">event</param>
        private void m_SelectDateFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 after a reset; the handler then returns and the to list keeps
            // the items it already had.
            if (this.m_SelectDateFrom.SelectedIndex == -1)
            {
                return;
            }

            string selectedTo = null;

            // Remembers the current to-selection so it can be restored after the list is rebuilt.
            if (this.m_SelectDateTo.SelectedIndex != -1)
            {
                selectedTo = this.m_SelectDateTo.SelectedItem.ToString();
            }

            this.m_SelectDateTo.Items.Clear();

            // Maps the chosen label back to its whole-hour key through the two-way map.
            uint fromKey = this.timestampMap.GetKey(this.m_SelectDateFrom.SelectedItem.ToString());

            List<uint> tmp = this.timestampMap.Keys;
            tmp.Sort();

            foreach (uint key in tmp)
            {
                // Keeps only hours at or after the from-hour: with keys 0, 3600 and 7200 and
                // from-key 3600, the to list holds the labels of 3600 and 7200.
                if (fromKey <= key)
                {
                    this.m_SelectDateTo.Items.Add(this.timestampMap.GetValue(key));
                }
            }

            // Restores the earlier to-selection if it is still offered; otherwise the to-box stays
            // unselected, and OK then does no filtering.
            if (selectedTo != null)
            {
                if (this.m_SelectDateTo.Items.Contains(selectedTo))
                {
                    this.m_SelectDateTo.SelectedItem = selectedTo;
                }
            }
        }

        /// <summary>
        /// Filters the grid for the given inputs
        /// </summary>
        /// <param name="sender">Object which emit the event</param>
        /// <param name="e">Arguments of the event</param>
        private void m_btFilterOK_Click(object sender, EventArgs e)
        {
            // Filters only when both boxes have a selection; otherwise it just moves the focus
            // back to the grid.
            if (this.m_SelectDateFrom.SelectedIndex != -1 && this.m_SelectDateTo.SelectedIndex != -1)
            {
                var tsFrom = this.m_SelectDateFrom.SelectedItem.ToString();
                var tsTo = this.m_SelectDateTo.SelectedItem.ToString();

                // Filter for the timestamp column
                var dataGridViewTimestampRow = this.m_dataTable.AsEnumerable()
                    .Select(s => s.Field<string>("colErrorTime")).ToArray();

                // indexFrom is the last row whose time text contains the from-label, and indexTo
                // is the first row containing the to-label. The loop takes every row from indexTo
                // through indexFrom, which relies on the table listing later hours above earlier
                // ones.
                var indexFrom = Array.FindLastIndex(dataGridViewTimestampRow, s => s.Contains(tsFrom));
                var indexTo = Array.FindIndex(dataGridViewTimestampRow, s => s.Contains(tsTo));

                var filterCondition = "(";
                for (var i = indexTo; i <= indexFrom; i++)
                {
                    if (filterCondition != "(")
                    {
                        filterCondition += ",";
                    }

                    // Single quotes are doubled, because the filter expression quotes each value
                    // in single quotes.
                    filterCondition = filterCondition + "'" + dataGridViewTimestampRow[i].Replace("'", "''") + "'";
                }

                filterCondition += ")";

                this.m_bindingSource.Filter = null;
                // The result has the form [colErrorTime] IN ('a','b'), so the view keeps only rows
                // whose time text equals one of the listed values.
                this.m_bindingSource.Filter = $"[colErrorTime] IN {filterCondition}";
            }

            // Gives the focus back to the grid after the button click.
            this.m_errorListGrid.Focus();
        }

        private void m_btFilterReset_Click(object sender, EventArgs e)
        {
            // Clearing the from-selection raises SelectedIndexChanged, which returns at once, so
            // the to list keeps its current items.
            this.m_SelectDateFrom.SelectedIndex = -1;
            this.m_SelectDateTo.SelectedIndex = -1;

            // A null filter shows every row of the table again.
            this.m_bindingSource.Filter = null;

            this.m_errorListGrid.Focus();
        }
    }
}
