/*
 * The constructor runs the base with the lookup, takes the services, builds the designer
 * components, then starts on protective set A. It creates a fill-docked editor and a request for
 * set A, subscribes to the request's info and contour events, and forwards the editor's parent
 * changes and disposal to the request. The tool strip is not built here. InitializeToolBar clears
 * the item list and rebuilds it, so calling it again gives no duplicates. Unlike FieldControl's
 * version, SelectFirst copies no image and menu items carry no image.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using log4net;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.RS6045;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.Telegrams;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Process
{
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    using EventClient = Alrotra.RS.Common.EventClient;

    /// <summary>
    /// MeasureContourCtrl's constructor and tool strip (MeasureContourCtrl.cs holds the members and
    /// handlers they use): an RS6045 editor that shows the measured contour
    /// of the selected protective function, fed by a cyclic measure contour request; the tool
    /// strip holds viewport move/zoom, zoom actions, the protective function A/B choice and the CSV
    /// export.
    /// </summary>
    public partial class MeasureContourCtrl
    {
        public MeasureContourCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            m_logger = LogManager.GetLogger(GetType());
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_transService = m_lookup.LookFor<ITransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }
            InitializeComponent();

            // The set is fixed before the request exists, so the request and the A/B buttons start
            // on the same set.
            m_selectedProtSet = TeleMeasurementDefs.eProtSetIdent.ProtSetA;
            m_sFEditor = new RS6045Editor(new BeamLayer(_fieldAccessProfile), m_lookup) { Dock = DockStyle.Fill };
            m_meaContRequest = new CyclicMeasureContourRequest(lookup, m_sFEditor, true);
            // The request's set must match m_selectedProtSet, which the A/B buttons are checked
            // against.
            m_meaContRequest.SelectedProtSet = m_selectedProtSet;
            m_meaContRequest.DisplayInfoData += DisplayInfoData;
            m_meaContRequest.MeasureContourReceived += MeasureContourReceived;
            m_sFEditor.ParentChanged += m_meaContRequest.OnParentChanged;
            m_sFEditor.Disposed += m_meaContRequest.OnDisposed;
            Controls.Add(m_sFEditor);
            // The list starts empty and is filled only by InitializeToolBar.
            m_toolStripItems = new ToolStripItemList(8);
        }

        /// <summary>The cyclic request that feeds the editor (pages built on the contour read its replies).</summary>
        protected CyclicMeasureContourRequest MeasureContourRequest
        {
            get { return m_meaContRequest; }
        }

        private void InitializeToolBar()
        {
            // Clearing first lets the tool strip be rebuilt without duplicated items.
            m_toolStripItems.Clear();

            m_tssbChangeVP = new LeToolStripSplitButton(true);
            m_tsmMoveVP = NewMenuItem("ToolMoveVP", eMouseModes.MoveVP);
            m_tssbChangeVP.DropDownItems.Add(m_tsmMoveVP);
            m_tssbChangeVP.DropDownItems.Add(NewMenuItem("ToolZoomVP", eMouseModes.ZoomVP));
            SelectFirst(m_tssbChangeVP);
            m_tssbChangeVP.ButtonClick += ChangeMouseMode_Click;
            // The viewport button starts checked; no mouse-mode group exists here.
            m_tssbChangeVP.Checked = true;
            m_toolStripItems.Add(m_tssbChangeVP);

            LeToolStripSplitButton zoom = new LeToolStripSplitButton(true);
            zoom.DropDownItems.Add(NewMenuItem("ToolOptimizeZoom", new Action(m_sFEditor.OptimizeZoom)));
            zoom.DropDownItems.Add(NewMenuItem("ToolZoomAllFields", new Action(m_sFEditor.ZoomOutToFitAllFields)));
            SelectFirst(zoom);
            zoom.ButtonClick += ZoomSelection_Click;
            m_toolStripItems.Add(zoom);
            m_toolStripItems.Add(new ToolStripSeparator());

            // The group keeps exactly one of A and B checked.
            ToolStripButtonGroup<ToolStripItem> protSets = new ToolStripButtonGroup<ToolStripItem>();
            foreach (TeleMeasurementDefs.eProtSetIdent protSet in new[] { TeleMeasurementDefs.eProtSetIdent.ProtSetA, TeleMeasurementDefs.eProtSetIdent.ProtSetB })
            {
                LeToolStripButton button = new LeToolStripButton();
                button.Text = ToolText(protSet == TeleMeasurementDefs.eProtSetIdent.ProtSetA ? "ToolProtSetA" : "ToolProtSetB");
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                // The Tag holds the eProtSetIdent that ProtSetXSelection_Click receives through
                // its sender.
                button.Tag = protSet;
                // Checking from m_selectedProtSet keeps the current choice when the tool strip is
                // rebuilt.
                button.Checked = protSet == m_selectedProtSet;
                button.Click += ProtSetXSelection_Click;
                protSets.Add(button);
                m_toolStripItems.Add(button);
            }
            m_toolStripItems.Add(new ToolStripSeparator());

            LeToolStripButton saveCsv = new LeToolStripButton();
            saveCsv.Text = ToolText("ToolSaveMeasureContourCsv");
            saveCsv.DisplayStyle = ToolStripItemDisplayStyle.Text;
            saveCsv.Click += SaveToCSV_Click;
            m_toolStripItems.Add(saveCsv);
        }

        private string ToolText(string key)
        {
            // A null culture lets ResourceManager use the current UI culture.
            return Properties.Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private LeToolStripMenuItem NewMenuItem(string key, object tag)
        {
            LeToolStripMenuItem item = new LeToolStripMenuItem();
            item.Text = ToolText(key);
            item.Tag = tag;
            return item;
        }

        private static void SelectFirst(LeToolStripSplitButton button)
        {
            // Requires at least one drop-down item; both callers add two.
            ToolStripItem first = button.DropDownItems[0];
            button.Text = first.Text;
            button.Tag = first;
        }
    }
}
