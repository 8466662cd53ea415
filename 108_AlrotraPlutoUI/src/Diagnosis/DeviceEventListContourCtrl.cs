/*
 * Shows the violations recorded in a device event log on a field editor and lets the user filter
 * them by time with a range slider. PrepareViolationData decodes an event log reply into
 * ViolationItem records and stores the first and last entry timestamps. InitializeTimeSlider turns
 * those seconds into slider units of 60, so it needs the data to be prepared first. Each slider
 * move goes through handleSelectedRange, which converts the selection back to seconds and updates
 * the labels, and then ShowViolations passes the violations inside that range to the editor.
 * Toolbar handlers read actions or mouse modes from item tags, and the first paint triggers one
 * zoom optimization.
 */
using Telnelin.I18N;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.Pluto;
using Alrotra.Pluto.UDP;
using Alrotra.PlutoUI.Fields;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Pluto;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Diagnosis
{
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    /// <summary>
    /// Device event list control.
    /// </summary>
    public partial class DeviceEventListContourCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        private Lookup m_lookup;
        private ToolStripItemList m_toolStripItems;
        private LeToolStrip m_toolStripService;
        private LeToolStripMenuItem m_tsmMoveVP;
        private LeToolStripSplitButton m_tssbChangeVP;
        private TSEditorOptionsItem m_tsbEditOptions;

        private Telnelin.UIControlLibrary.LeTimeSlider m_timeSlider;

        private ITransactionService m_transService;
        private EventClient m_eventClient;
        private CultureSwitcher m_cultureSwitcher;
        private Alrotra.PlutoUI.Fields.SFEditorInfoCtrl m_sFEditorInfoCtrl;

        /// <summary>
        /// First non-zero and last entry timestamps, in seconds, of the most recently prepared
        /// event log; they set the slider limits.
        /// </summary>
        private uint m_eventLogEntryTimestampFirstItem;
        private uint m_eventLogEntryTimestampLastItem;

        /// <summary>
        /// Selected range in seconds. It is rebuilt from slider units, so it is a multiple of 60,
        /// except that the top slider unit maps to the last timestamp itself.
        /// </summary>
        private uint m_HourCounterRangeMin;
        /// <summary>
        /// Inclusive upper bound that pairs with the minimum above when ShowViolations filters.
        /// </summary>
        private uint m_HourCounterRangeMax;
        /// <summary>
        /// Seconds per slider unit.
        /// </summary>
        private const uint m_HOURCOUNTERRESOLUTION = 60;

        /// <summary>
        /// Reference hour counter and real time; real-time labels are written only when both are
        /// set.
        /// </summary>
        private uint m_referenceHourCounter = 0;
        private DateTime m_referenceRealTime = DateTime.MinValue;

        private bool m_initialOptimizeZoom = false;

        protected Telnelin.RS6045.FieldEditorImpl.RS6045Editor m_sFEditor;
        private Alrotra.Pluto.CyclicMeasureContourRequest m_meaContRequest;
        /// <summary>
        /// Rebuilt by PrepareViolationData and filtered by ShowViolations.
        /// </summary>
        private List<ViolationItem> m_violationItems = new List<ViolationItem>();
        private Telnelin.FieldEditor.FieldAccessProfile _fieldAccessProfile;

        private System.ComponentModel.IContainer components;

        public Telnelin.RS6045.FieldEditorImpl.RS6045Editor SFEditor { get { return m_sFEditor; } }

        protected override void OnParentChanged(EventArgs e)
        {
            // Setup runs each time the control gets a parent; being removed from a parent does
            // nothing here.
            if (this.Parent != null)
            {
                if (m_parentAppPanel != null)
                    m_parentAppPanel.ActionArea.Hide();

                // The info control comes from the assigned node's inform content; if it is not an
                // SFEditorInfoCtrl, its setup steps are skipped.
                m_sFEditorInfoCtrl = this.AssignedNode.Content.InformContent.Control as Alrotra.PlutoUI.Fields.SFEditorInfoCtrl;
                if (m_sFEditorInfoCtrl != null)
                {
                    m_sFEditorInfoCtrl.GlobalVisibility(); 
                    m_cultureSwitcher.ApplyLanguage(m_sFEditorInfoCtrl);
                    m_sFEditorInfoCtrl.RegisterEvents();
                }

                if (m_toolStripItems != null)
                {
                    // The options item is created only on the first attach, using the info control
                    // found at that time, and stays in the list for later attaches.
                    if (m_tsbEditOptions == null)
                    {
                        m_tsbEditOptions = new TSEditorOptionsItem(m_lookup, m_sFEditor, m_sFEditorInfoCtrl);
                        m_toolStripItems.Add(m_tsbEditOptions);
                    }
                    // The whole list is added to the service tool strip on every attach.
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }
            }
            base.OnParentChanged(e);
        }

        private ILog m_logger;

        protected override void OnPaint(PaintEventArgs e)
        {
            //Nur EIN Mal, wenn es tatsächlich die erste Darstellung ist
            if (!m_initialOptimizeZoom)
            {
                // The flag is set before the call, so the zoom runs at most once even if it
                // throws.
                m_initialOptimizeZoom = true;
                m_sFEditor.OptimizeZoom ();
            }
            base.OnPaint(e);
        }

        private void InitializeTimeSlider()
        {
            // The slider works in units of 60 seconds, and integer division rounds down: first
            // 3700 and last 7300 give limits 61 and 121. The whole range starts out selected.
            m_timeSlider.LeRangeBar.SetRangeLimit(m_eventLogEntryTimestampFirstItem / m_HOURCOUNTERRESOLUTION, m_eventLogEntryTimestampLastItem / m_HOURCOUNTERRESOLUTION);
            m_timeSlider.LeRangeBar.SelectRange(m_eventLogEntryTimestampFirstItem / m_HOURCOUNTERRESOLUTION, m_eventLogEntryTimestampLastItem / m_HOURCOUNTERRESOLUTION);
            m_timeSlider.MinHourCounterText = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(m_eventLogEntryTimestampFirstItem);
            m_timeSlider.MaxHourCounterText = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(m_eventLogEntryTimestampLastItem);

            // If either reference value is unset, the real-time texts are left as they were.
            if (m_referenceHourCounter != 0 && m_referenceRealTime != DateTime.MinValue)
            {
                m_timeSlider.MinRealTimeText = Telnelin.Common.Utils.TimeTool.DateTimeFormat_ReferenceOffset(m_eventLogEntryTimestampFirstItem, m_referenceHourCounter, m_referenceRealTime, true);
                m_timeSlider.MaxRealTimeText = Telnelin.Common.Utils.TimeTool.DateTimeFormat_ReferenceOffset(m_eventLogEntryTimestampLastItem, m_referenceHourCounter, m_referenceRealTime, true);
            }
        }

        /// <summary>
        /// The range fields must be updated before filtering, because ShowViolations reads the
        /// values that handleSelectedRange sets.
        /// </summary>
        private void OnRangeChanged(object sender, EventArgs e)
        {
            handleSelectedRange(sender);
            ShowViolations();
        }

        /// <summary>
        /// Refiltering here as well lets the editor follow the slider while it is being dragged,
        /// not only after release.
        /// </summary>
        private void OnRangeChanging(object sender, EventArgs e)
        {
            handleSelectedRange(sender);
            ShowViolations();
        }

        private void handleSelectedRange(object sender)
        {
            Telnelin.UIControlLibrary.RangeBar rangeBar = sender as Telnelin.UIControlLibrary.RangeBar;
            // Events from any other sender leave the range and the labels unchanged.
            if (rangeBar == null) return;

            // Example: a last timestamp of 7300 gives a top unit of 121. Selecting 61..121 yields
            // 3660..7260 seconds, and the check below lifts the maximum to 7300 so the last
            // entry's violations stay inside the range. The minimum 3660 lies below the first
            // timestamp 3700, so nothing is lost at the low end.
            this.m_HourCounterRangeMin = rangeBar.RangeMinimum * m_HOURCOUNTERRESOLUTION;
            this.m_HourCounterRangeMax = rangeBar.RangeMaximum * m_HOURCOUNTERRESOLUTION;
            if (rangeBar.RangeMaximum == m_eventLogEntryTimestampLastItem / m_HOURCOUNTERRESOLUTION)
                this.m_HourCounterRangeMax = m_eventLogEntryTimestampLastItem;

            m_timeSlider.MinHourCounterText = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(m_HourCounterRangeMin);
            m_timeSlider.MaxHourCounterText = Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(m_HourCounterRangeMax);

            if (m_referenceHourCounter != 0 && m_referenceRealTime != DateTime.MinValue)
            {
                m_timeSlider.MinRealTimeText = Telnelin.Common.Utils.TimeTool.DateTimeFormat_ReferenceOffset(m_HourCounterRangeMin, m_referenceHourCounter, m_referenceRealTime, true);
                m_timeSlider.MaxRealTimeText = Telnelin.Common.Utils.TimeTool.DateTimeFormat_ReferenceOffset(m_HourCounterRangeMax, m_referenceHourCounter, m_referenceRealTime, true);
            }
        }

        /// <summary>
        /// Expects a split button whose Tag is the chosen menu item, with an Action in that menu
        /// item's Tag. If any link is missing or of another type, nothing happens.
        /// </summary>
        public void ZoomSelection_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            Action act = null;
            LeToolStripSplitButton tssb = sender as LeToolStripSplitButton;
            if (tssb != null)
            {
                tsmi = tssb.Tag as ToolStripMenuItem;
            }
            if (tsmi != null)
            {
                act = tsmi.Tag as Action;
            }
            if (act != null)
            {
                act();
            }
        }

        /// <summary>
        /// Accepts a split button or a plain button. The sender is marked checked before its mode
        /// is applied, and other buttons are not unchecked here. The menu item's Tag must hold the
        /// mouse mode to apply.
        /// </summary>
        public void ChangeMouseMode_Click(object sender, EventArgs e)
        {
            LeToolStripSplitButton tssb = null;
            LeToolStripButton tsb = null;
            ToolStripMenuItem tsmi = null;

            if ((tssb = sender as LeToolStripSplitButton) != null)
            {
                tssb.Checked = true;
                tsmi = tssb.Tag as ToolStripMenuItem;
            }
            else if ((tsb = sender as LeToolStripButton) != null)
            {
                tsb.Checked = true;
                tsmi = tsb.Tag as ToolStripMenuItem;
            }

            if (m_sFEditor != null && tsmi != null && tsmi.Tag != null)
            {
                m_sFEditor.MouseMode = (eMouseModes)tsmi.Tag;
            }
        }

        private void ResetDisplay()
        {
            //Meßkontur rausnehmen, damit für die Verletzungen das ganze Space-Form duchsucht wird
            m_sFEditor.MeasureContour.DispMeaValues = null;

            //Felder alle wegschmeissen
            m_sFEditor.FieldCollection.RemoveAll();
        }

        private void PrepareViolationData(byte[] data)
        {
            try
            {
                // Cleared first so that an empty or failed reply leaves no stale violations. On an
                // empty reply the timestamps keep their previous values.
                m_violationItems.Clear();

                TeleEventLogRes eventLogRes = new TeleEventLogRes();
                eventLogRes.Deserialize(data);

                if (eventLogRes.DataList.Count == 0)
                    return;

                // First stays 0 until a non-zero timestamp is seen, so entries with timestamp 0
                // never set it. Last ends as the timestamp of the final entry in list order.
                m_eventLogEntryTimestampFirstItem = 0;
                m_eventLogEntryTimestampLastItem = uint.MaxValue;

                foreach (var eventLogEntry in eventLogRes.DataList)
                {
                    if (m_eventLogEntryTimestampFirstItem == 0)
                        m_eventLogEntryTimestampFirstItem = eventLogEntry.Timestamp;
                    m_eventLogEntryTimestampLastItem = eventLogEntry.Timestamp;

                    foreach (StateImageType23 lastImage in eventLogEntry.StateImageList)
                    {
                        if (lastImage.FieldViolations != null)
                        {
                            // Only index 0 of FieldViolations is read, and that index is also
                            // stored as the item's field type.
                            int fieldType = 0;
                            // Entries whose MinDist is 65535 produce no item. The first, minimum
                            // and last beam/distance pairs are converted to editor XY points
                            // through the editor's beam layer.
                            if (lastImage.FieldViolations[fieldType].MinDist != 65535)
                            {
                                EventLogViolation eventLogViolation = new EventLogViolation(m_sFEditor.BeamLayer.Convert2XY(lastImage.FieldViolations[fieldType].FirstBeam, lastImage.FieldViolations[fieldType].FirstDist),
                                                                                            m_sFEditor.BeamLayer.Convert2XY(lastImage.FieldViolations[fieldType].MinBeam, lastImage.FieldViolations[fieldType].MinDist),
                                                                                            m_sFEditor.BeamLayer.Convert2XY(lastImage.FieldViolations[fieldType].LastBeam, lastImage.FieldViolations[fieldType].LastDist));

                                m_violationItems.Add(new ViolationItem(eventLogEntry.Timestamp,
                                                                        lastImage.StateImageType21.ScanNo, 
                                                                        fieldType,
                                                                        eventLogViolation));
                            }
                        }
                    }
                }

                // A single timestamp would give an empty slider range. Widening it by one unit
                // keeps the ends apart: 5000..5000 becomes 5000..5060.
                if (m_eventLogEntryTimestampFirstItem == m_eventLogEntryTimestampLastItem)
                {
                    m_eventLogEntryTimestampLastItem += m_HOURCOUNTERRESOLUTION;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, and any items added before the failure remain in the
                // list.
                if (m_logger != null)
                {
                    m_logger.Error("DeviceEventListContourCtrl.PrepareViolationData:" + ex.Message, ex);
                }
            }
        }

        private void ShowViolations()
        {
            // Both bounds are inclusive seconds. Before any range event they are both 0, so only
            // violations stamped 0 would pass.
            List<EventLogViolation> vios = new List<EventLogViolation>();

            foreach (ViolationItem vio in m_violationItems)
            {
                if (vio.Timestamp >= m_HourCounterRangeMin && vio.Timestamp <= m_HourCounterRangeMax)
                {
                    vios.Add(vio.ELVio);
                }
            }

            // Each call hands the editor a new array that replaces the previous set.
            m_sFEditor.EventLogViolations.Violations = vios.ToArray();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base call handles the control
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeviceEventListContourCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "DeviceEventListContourCtrl";
            this.Size = new System.Drawing.Size(451, 257);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// ViolationItem.
    /// </summary>
    public class ViolationItem
    {
        /// <summary>
        /// Timestamp.
        /// </summary>
        public uint Timestamp;
        /// <summary>
        /// Scan number.
        /// </summary>
        public uint ScanNo;
        /// <summary>
        /// Field type.
        /// </summary>
        public int FieldType;
        /// <summary>
        /// Event violation.
        /// </summary>
        public EventLogViolation ELVio;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="timestamp">Timestamp.</param>
        /// <param name="scanNo">Scan number.</param>
        /// <param name="fieldType">Field type.</param>
        /// <param name="vio">Event violation.</param>
        public ViolationItem(uint timestamp, uint scanNo, int fieldType, EventLogViolation vio)
        {
            // Stores the values as given. ShowViolations reads Timestamp for filtering and passes
            // ELVio to the editor.
            this.Timestamp = timestamp;
            this.ScanNo = scanNo;
            this.FieldType = fieldType;
            this.ELVio = vio;
        }
    }
}
