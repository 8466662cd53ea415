/*
 * Exports a number of consecutive measured contours to a CSV file, one row per scan. The user
 * picks a cycle count and presses Start. After a connection check and a save-file prompt, the
 * dialog swaps its contents for an AutoContProgress panel, forces full-range requests and
 * subscribes to the CyclicMeasureContourRequest. Each usable frame is run through the editor and
 * its SI points are added to m_contourScanCollection; once the count is reached, collection stops,
 * the rows are written and the dialog closes. Cancelling or closing while Collecting unsubscribes
 * and clears the full-range flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnelin.AutoContourImpl;
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.I18N;
using Telnelin.RS6045UI.Fields;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045UI.Process
{
    /// <summary>
    /// Holds a list of scans, each an array of points. Items is a read-only wrapper over the live
    /// list, so it reflects later additions, while the arrays inside stay writable.
    /// </summary>
    public class ContourScanCollection : List<PointD[]>
    {
        public System.Collections.ObjectModel.ReadOnlyCollection<PointD[]> Items
        {
            get
            {
                return this.AsReadOnly();
            }
        }
    }
    public class MeasureContourExportDlg : ExtendedForm
    {
        /// <summary>
        /// Suspended means idle or finished, Collecting means subscribed and counting frames, and
        /// Calculating means writing the file.
        /// </summary>
        enum eAutoContState { Suspended, Collecting, Calculating }
        eAutoContState m_autoContState = eAutoContState.Suspended;

        protected Lookup m_lookup;
        private Lookup Lookup
        {
            set
            {
                m_lookup = value;
            }
        }
        protected CultureSwitcher m_cultureSwitcher;

        protected CyclicMeasureContourRequest m_meaContRequest;
        protected AutoContourImpl.AutoContourImpl m_autoContour;
        protected RS6045Editor m_sFEditor;
        protected Field m_selField;

        protected FieldAccessProfile m_fieldAccessProfile;
        protected ParameterAccessProfile m_parameterAccessProfile;

        private AutoContProgress m_autoContProgress;
        public AutoContProgress AutoContProgress
        {
            get { return m_autoContProgress; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_pnlButton;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button m_btnStart;
        public System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Label m_lblExtRespTime;
        private StrictNumericUpDown m_numMeasCycles;

        private string m_fileName = "";
        /// <summary>
        /// Filled only while Collecting and cleared at each start, so a new run never mixes rows
        /// with an earlier one.
        /// </summary>
        protected ContourScanCollection m_contourScanCollection = new ContourScanCollection();

        public MeasureContourExportDlg(Lookup lookup, RS6045Editor sFEditor, CyclicMeasureContourRequest meaContRequest) : base(lookup)
        {
            InitializeComponent();

            HelpSupport.BindHelpToControl(this);

            m_sFEditor = sFEditor;

            m_meaContRequest = meaContRequest;

            Lookup = lookup;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_cultureSwitcher.ApplyLanguage(this);

                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            m_fieldAccessProfile = sFEditor.FieldAccessProfile;

            // This progress panel replaces the dialog's controls during a run, and its Cancel
            // button ends the run through BtnCancel_Click.
            m_autoContProgress = new AutoContProgress(m_lookup);
            m_autoContProgress.BtnCancel.Click += new EventHandler(BtnCancel_Click);

            m_cultureSwitcher.ApplyLanguage(this);
        }

        private void StartCollectingMeasureValues()
        {
            m_autoContState = eAutoContState.Collecting;
            m_contourScanCollection.Clear();

            m_autoContProgress.GroupBoxText = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContProg_MeasureCaption", m_cultureSwitcher.Language);
            m_autoContProgress.Message = FormatCollectMessage();
            m_autoContProgress.ProgressBar.Style = ProgressBarStyle.Blocks;
            m_autoContProgress.ProgressBar.Minimum = 0;
            m_autoContProgress.ProgressBar.Maximum = (int)m_numMeasCycles.Value;
            m_autoContProgress.ProgressBar.Step = 1;
            m_autoContProgress.ProgressBar.Value = 0;

            // Removing all controls takes away Start and Close for the rest of this form's life,
            // leaving Cancel on the progress panel to end the run.
            this.Controls.Clear();
            this.Controls.Add(m_autoContProgress);

            // Full-range mode stays on for the whole run and is switched off again in
            // StopCollectionMeasureValues.
            m_meaContRequest.ForceFullRange = true;

            // Removing before adding keeps the handler attached only once even if a run starts
            // twice. Removing a handler that is not attached does nothing.
            m_meaContRequest.MeasureContourReceived -= MeasureContourReceived;
            m_meaContRequest.MeasureContourReceived += new Action<DispMeaVal[]>(MeasureContourReceived);
        }

        private void StopCollectionMeasureValues()
        {
            m_autoContState = eAutoContState.Suspended;
            m_meaContRequest.ForceFullRange = false;

            m_meaContRequest.MeasureContourReceived -= MeasureContourReceived;
        }

        private void MeasureContourReceived(DispMeaVal[] item)
        {
            // A frame with fewer values than the editor has beam angles is skipped without
            // counting, so the progress bar waits for a complete one.
            if (item == null || item.Length < m_sFEditor.BeamLayer.BeamAngles.Length)
            {
                // not enough data
                return;
            }

            // The frame is stored only when the editor's viewport points exist, and the SI points
            // are what go into the file.
            m_sFEditor.MeasureContour.DispMeaValues = item;

            if (m_contourScanCollection.Count < m_numMeasCycles.Value)
            {
                if (m_sFEditor.MeasureContour.PointsVP != null)
                {
                    m_contourScanCollection.Add(m_sFEditor.MeasureContour.PointsSI);
                    m_autoContProgress.ProgressBar.PerformStep();

                    // The message shows the next cycle only when one is still due. With 3 cycles,
                    // storing the first two scans shows 2 and 3, and the third scan skips the
                    // update.
                    if (m_contourScanCollection.Count < m_numMeasCycles.Value)
                    {
                        m_autoContProgress.Message = FormatCollectMessage();
                    }
                }
            }

            // With 3 cycles, the third stored scan makes Count equal 3. Collection stops first so
            // no further frame is added, the bar restarts at 0 for the same number of write steps,
            // and the export runs inside this handler.
            if (m_contourScanCollection.Count == m_numMeasCycles.Value)
            {
                StopCollectionMeasureValues();

                m_autoContState = eAutoContState.Calculating;
                m_autoContProgress.Message = WritingMessage(1);
                m_autoContProgress.ProgressBar.Value = 0;

                ExportMeasurementContour();
            }
        }

        private void SelectMeasureContourExportFile()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV File (*.csv)|*.csv";
            // Collection starts only when a file was chosen; cancelling the prompt leaves the
            // dialog as it was.
            DialogResult res = dialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                m_fileName = dialog.FileName;
                this.StartCollectingMeasureValues();
            }
        }

        private void ExportMeasurementContour()
        {
            StringBuilder header = new StringBuilder();
            // Column names come from the first scan's point count, so two points give
            // x_0,y_0,x_1,y_1.
            for (Int32 i = 0; i < m_contourScanCollection[0].Length; i++)
            {
                header.Append(String.Format("x_{0},y_{1}", i, i));
                if (i < m_contourScanCollection[0].Length - 1)
                    header.Append(",");
            }

            Console.WriteLine(header);
            
            //Write Contour to the file (Comma Seperated Values)
            using (StreamWriter sw = File.CreateText(m_fileName))
            {
                //Write Header
                sw.WriteLine(header.ToString());

                //Write Data
                for (Int32 i = 0; i < m_contourScanCollection.Count; i++)
                {
                    // Each point becomes X,Y rounded to 3 decimals, with midpoints away from zero
                    // and invariant culture, so the decimal separator is a dot: 2.71828 becomes
                    // 2.718. A null scan writes no row but still advances the bar.
                    if (m_contourScanCollection[i] != null)
                        sw.WriteLine(string.Join(",", m_contourScanCollection[i].Select(e => Math.Round(e.X, 3, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(e.Y, 3, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture) ).ToArray()));

                    m_autoContProgress.ProgressBar.PerformStep();
                    if (i < m_numMeasCycles.Value)
                    {
                        // Shows the 1-based number of the next row to write, which is i + 2 after
                        // row index i.
                        m_autoContProgress.Message = WritingMessage(i+2);
                    }
                }
            }

            // State returns to Suspended before closing, so OnFormClosed does not stop a
            // collection that has already been stopped.
            m_autoContState = eAutoContState.Suspended;
            this.Close();
        }

        private string FormatCollectMessage()
        {
            // The format arguments are the newline as {0}, the 1-based number of the cycle now
            // awaited as {1} and the total as {2}. After two stored scans out of 5, that is 3 and
            // 5.
            return String.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContProg_MeasureMsg", m_cultureSwitcher.Language)
            , Environment.NewLine, m_contourScanCollection.Count + 1, m_numMeasCycles.Value);
        }

        private string WritingMessage(int count)
        {
            return String.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ContExportProg_MeasureMsg", m_cultureSwitcher.Language)
            , Environment.NewLine, count, m_numMeasCycles.Value);
        }

        #region event handlers
        private void m_btnStart_Click(object sender, EventArgs e)
        {
            // A run is refused while the request reports no connection, before any file is chosen.
            if (!m_meaContRequest.Connected)
            {
                MessageBox.Show(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContDlg_NotConnected", m_cultureSwitcher.Language), "Not Connected",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.SelectMeasureContourExportFile();
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void BtnCancel_Click(object sender, EventArgs e)
        {
            // Only a run that is still collecting holds the subscription and the full-range flag,
            // so only that state needs StopCollectionMeasureValues.
            if (m_autoContState == eAutoContState.Collecting)
            {
                this.StopCollectionMeasureValues();
            }
            m_autoContState = eAutoContState.Suspended;
            this.Close();
        }
        #endregion

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Covers other ways of closing, such as the window's close box, while a run is still
            // collecting.
            if (m_autoContState == eAutoContState.Collecting)
            {
                this.StopCollectionMeasureValues();
            }
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the form's resources. The cycle input allows 1 to 10000 and
        /// starts at 1, so the count that scans are compared against is never zero.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureContourExportDlg));
            this.m_pnlButton = new System.Windows.Forms.Panel();
            this.m_lblExtRespTime = new System.Windows.Forms.Label();
            this.m_numMeasCycles = new StrictNumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnStart = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numMeasCycles)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlButton
            // 
            this.m_pnlButton.Controls.Add(this.m_lblExtRespTime);
            this.m_pnlButton.Controls.Add(this.m_numMeasCycles);
            this.m_pnlButton.Controls.Add(this.label1);
            this.m_pnlButton.Controls.Add(this.m_btnStart);
            this.m_pnlButton.Controls.Add(this.m_btnClose);
            resources.ApplyResources(this.m_pnlButton, "m_pnlButton");
            this.m_pnlButton.Name = "m_pnlButton";
            // 
            // m_lblExtRespTime
            // 
            resources.ApplyResources(this.m_lblExtRespTime, "m_lblExtRespTime");
            this.m_lblExtRespTime.Name = "m_lblExtRespTime";
            // 
            // m_numMeasCycles
            // 
            this.m_numMeasCycles.AutoSelect = false;
            this.m_numMeasCycles.FireTextChangedEventImmediately = true;
            resources.ApplyResources(this.m_numMeasCycles, "m_numMeasCycles");
            this.m_numMeasCycles.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.m_numMeasCycles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_numMeasCycles.Name = "m_numMeasCycles";
            this.m_numMeasCycles.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Name = "label1";
            // 
            // m_btnStart
            // 
            resources.ApplyResources(this.m_btnStart, "m_btnStart");
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.UseVisualStyleBackColor = true;
            this.m_btnStart.Click += new System.EventHandler(this.m_btnStart_Click);
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // MeasureContourExportDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasureContourExportDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.m_pnlButton.ResumeLayout(false);
            this.m_pnlButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numMeasCycles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
