/*
 * Shows measured contours in an RS6045Editor and turns toolbar clicks into editor and request
 * changes. Toolbar buttons carry their meaning in a Tag chain: the button's Tag is a
 * ToolStripMenuItem whose own Tag holds either an Action for zooming or an eMouseModes value for
 * the editor. Choosing a protocol set stores it, passes it to the CyclicMeasureContourRequest and
 * reinitializes the info control found through the assigned node. The first contour received while
 * a record is selected triggers one OptimizeZoom, and that handler then detaches itself. The CSV
 * export runs in a modal dialog that shares the same editor and request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;
using Alrotra.RS.Common;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using log4net;
using Telnelin.Geometric;
using Telnelin.I18N;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045;
using EventClient = Alrotra.RS.Common.EventClient;
using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;

namespace Telnelin.RS6045UI.Process
{
    public partial class MeasureContourCtrl : DtmAppContent
    {
        #region Fields

        private Lookup m_lookup;

        private ToolStripItemList m_toolStripItems;
        private LeToolStrip m_toolStripService;

        private LeToolStripMenuItem m_tsmMoveVP;
        private LeToolStripSplitButton m_tssbChangeVP;

        /// <summary>
        /// This is the current protocol set, which ProtSetXSelection_Click keeps in step with
        /// m_meaContRequest.SelectedProtSet and with the info display.
        /// </summary>
        private TeleMeasurementDefs.eProtSetIdent m_selectedProtSet;

        private ITransactionService m_transService;

        private EventClient m_eventClient;

        private CultureSwitcher m_cultureSwitcher;

        private ILog m_logger;

        private RS6045Editor m_sFEditor;

        private IProcessInfoBaseCtrl m_infoCtrl;

        private CyclicMeasureContourRequest m_meaContRequest;

        private FieldAccessProfile _fieldAccessProfile;

        private System.ComponentModel.IContainer components = null;
        #endregion Fields

        protected override void OnParentChanged(EventArgs e)
        {
            // Runs each time the control gets a non-null parent, so every attach builds the
            // toolbar again and adds its items to the service tool strip. Detaching only does the
            // base work.
            if (Parent != null)
            {
                if(m_parentAppPanel != null)
                    m_parentAppPanel.ActionArea.Hide();

                if (m_toolStripItems != null)
                {
                    InitializeToolBar();

                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                // If the node's inform content control does not implement IProcessInfoBaseCtrl,
                // m_infoCtrl becomes null and every later info call is skipped.
                if ((m_infoCtrl = this.AssignedNode.Content.InformContent.Control as IProcessInfoBaseCtrl) != null)
                {
                    m_infoCtrl.InitDisplay(m_selectedProtSet);
                }
            }
            base.OnParentChanged(e);
        }

        #region ToolBar Events

        public void ZoomSelection_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            Action action = null;

            // Only split buttons are handled; any other sender, or a missing link in the Tag
            // chain, makes the click do nothing.
            LeToolStripSplitButton tobut = sender as LeToolStripSplitButton;
            if (tobut != null)
            {
                tsmi = tobut.Tag as ToolStripMenuItem;
            }
            if (tsmi != null)
            {
                action = tsmi.Tag as Action;
            }

            if (action != null)
            {
                action();
            }
        }

        public void ChangeMouseMode_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = null;

            LeToolStripSplitButton tosp = null;
            LeToolStripButton tobt = null;

            // The button is shown as checked before the mode is applied, even when the editor is
            // null or the Tag chain is incomplete.
            if ( (tosp = sender as LeToolStripSplitButton) != null )
            {
                tosp.Checked = true;
                tsmi = tosp.Tag as ToolStripMenuItem;
            }
            else if ( (tobt = sender as LeToolStripButton) != null )
            {
                tobt.Checked = true;
                tsmi = tobt.Tag as ToolStripMenuItem;
            }

            if (m_sFEditor != null && tsmi != null && tsmi.Tag != null)
            {
                // This is an unboxing cast, so a Tag holding anything other than an eMouseModes
                // value throws here.
                m_sFEditor.MouseMode = (eMouseModes)tsmi.Tag;
            }
        }

        public void ProtSetXSelection_Click(object sender, EventArgs e)
        {
            LeToolStripButton but = sender as LeToolStripButton;
            if (but == null)
                return;

            but.Checked = true;
            // Setting the request's protocol set ties the next cyclic requests to the same choice
            // that the info display is reinitialized with.
            m_selectedProtSet = (TeleMeasurementDefs.eProtSetIdent)but.Tag;
            m_meaContRequest.SelectedProtSet = m_selectedProtSet;

            if (m_infoCtrl != null)
            {
                m_infoCtrl.InitDisplay(m_selectedProtSet);
            }
        }

        #endregion ToolBar Events

        #region Process Interface

        private void DisplayInfoData(TeleMeaStd1Res teleRes)
        {
            if (m_infoCtrl != null)
            {
                m_infoCtrl.ShowInfoData(m_selectedProtSet, teleRes);
            }
        }
        #endregion Process Interface

        #region measurment (refresh) context

        private void MeasureContourReceived(DispMeaVal[] item)
        {
            // Until a record is selected, each received contour is ignored and the handler stays
            // attached. The first one that arrives with a selection zooms and unsubscribes, so
            // later contours keep the user's zoom.
            if (m_sFEditor.FieldCollection.SelRecord != null)
            {
                OptimizeZoom();
                m_meaContRequest.MeasureContourReceived -= MeasureContourReceived;
            }
        }

        private void ResetDisplay()
        {
            // Drops the displayed contour values and all fields, then resets the info control when
            // one exists.
            m_sFEditor.MeasureContour.DispMeaValues = null;
            m_sFEditor.FieldCollection.RemoveAll();

            if(m_infoCtrl != null)
            {
                m_infoCtrl.ResetDisplay();
            }
        }

        public void OptimizeZoom()
        {
            // Invokes the editor's OptimizeZoom through an Action, with the same effect as calling
            // it directly.
            Action del = m_sFEditor.OptimizeZoom;
            del();
        }

        #endregion measurment (refresh) context
        private void SaveToCSV_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. The dialog attaches its own handler to
            // the shared request and removes it when it stops collecting.
            MeasureContourExportDlg dialog = new MeasureContourExportDlg(m_lookup, m_sFEditor, m_meaContRequest);
            dialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "MeasureContourCtrl";
            this.Size = new System.Drawing.Size(451, 257);
            this.ResumeLayout(false);
        }
    }
}
