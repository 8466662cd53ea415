/*
 * Dialog that lists the marked beams of the selected field as X/Y vertex rows and lets the user
 * remove a vertex or add one from typed target coordinates. Selecting a row fills both the target
 * and the mapped boxes. Typing into a target box maps the point onto a beam through the beam layer
 * and shows the resulting contour point. Add and remove edit m_changedBeams through
 * HandleMarkAction, commit with FinishChange, then StartChange takes a fresh snapshot and
 * InitializeDataGrid rebuilds the rows, so that three-step order follows every edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditorImpl.MouseActions;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.FieldEditor;

namespace Alrotra.PlutoUI.Fields
{
    //#####################################################################
    /// <summary>
    /// Form to enter vertices of the field by numbers
    /// </summary>
    internal partial class NumEditField : NumChangeField
    {
        #region designer
        private Button m_btnClose;
        private Label m_lblXSoll;
        private Label m_lblUnitXSoll;
        private TextBox m_txtXSoll;
        private Label m_lblSollPosition;
        private Label m_lblUnitYSoll;
        private TextBox m_txtYSoll;
        private Label m_lblYSoll;
        private Label m_lblDivider1;
        private Label m_lblIstPosition;
        private Label m_lblUnitYIst;
        private TextBox m_txtYIst;
        private Label m_lblYIst;
        private Label m_lblUnitXIst;
        private TextBox m_txtXIst;
        private Label m_lblXIst;
        private Label m_lblDivider2;
        private Button m_btnRemove;
        private DataGridView m_dgvFieldPoints;
        private Button m_btnAdd;
        private DataGridViewTextBoxColumn XKoor;
        private DataGridViewTextBoxColumn YKoor;
        #endregion designer

        /// <summary>
        /// Vertex positions of the selected field, indexed by beam index; refreshed by each
        /// GetSelectedField call, null when no field is selected.
        /// </summary>
        private PointD[] m_pointsSI;
        /// <summary>
        /// Beam the next Add acts on: set from the selected row or from typed coordinates, null
        /// when neither gives a beam.
        /// </summary>
        private BeamValue m_mapBeam;    // selected beam

        #region Constructors

        public NumEditField() { }

        //****************************************************************
        /// <summary>Constructor for the NumEditField window</summary>
        //****************************************************************        
        public NumEditField(Lookup lookup, IChangeHandler changeHandler)
            : base(lookup, changeHandler)
        {
            // The base constructor has already called the overridden GetSelectedField, so
            // m_selectedField and m_pointsSI are set before the grid is filled below.
            InitializeComponent();

            m_cultureSwitcher.ApplyLanguage(this); // set language

            // Both buttons start disabled; selecting a row enables Remove, and typing a mappable
            // point can enable Add.
            m_btnRemove.Enabled = false;
            m_btnAdd.Enabled = false;

            InitializeDataGrid();

            // Takes the initial snapshot of changed beams that the first Add or Remove edits and
            // commits.
            StartChange();
        }

        #endregion
        #region Methods       

        //****************************************************************
        /// <summary>Determine the currently selected field</summary>
        //****************************************************************        
        public override Field GetSelectedField()
        {
            base.GetSelectedField();
            // Cleared first so that, with no selected field, stale points from an earlier field
            // are not kept.
            m_pointsSI = null;
            if (m_selectedField != null)
            {
                m_pointsSI = m_selectedField.PointsSI;
            }
            return m_selectedField;
        }


        //****************************************************************
        /// <summary>Initialize the Data grid to list all field vertex positions.</summary>
        //****************************************************************        
        public void InitializeDataGrid()
        {
            // Rows are cleared even when no field is selected, so the grid never shows another
            // field's vertices.
            m_dgvFieldPoints.Rows.Clear();
            if (m_selectedField == null)
            {
                return;
            }
            FieldBeams beamData = m_selectedField.BeamData;

            List<DataGridViewRow> rows = new List<DataGridViewRow>(beamData.Length);
            DataGridViewRow row = null;
            // Bounded by both lengths, so a point array and a beam list of different sizes never
            // index past either one.
            for (int i = 0; (i < m_pointsSI.Length) && (i < beamData.Length); i++)
            {
                // Only marked beams become rows; unmarked beams have points but are not vertices
                // of the contour list.
                if (beamData[i].CheckState(BeamStates.Marked))
                {
                    row = new DataGridViewRow();
                    row.CreateCells(m_dgvFieldPoints, FormatDoubleValue(m_pointsSI[i].X), FormatDoubleValue(m_pointsSI[i].Y));
                    // The row keeps its beam index in Tag, which Remove, selection handling and
                    // SelectMapBeam read back; grid position and beam index differ whenever
                    // unmarked beams lie between.
                    row.Tag = i;
                    rows.Add(row);
                }
            }
            m_dgvFieldPoints.Rows.AddRange(rows.ToArray());

            // Rebuilding the rows loses the selection, so one row is selected again, which in turn
            // refills the boxes through DGV_SelectionChanged.
            SelectMapBeam();
        }

        //****************************************************************
        /// <summary>Find the currently index' corresponding row in the data grid
        /// view and select it</summary>
        //****************************************************************     
        private void SelectMapBeam()
        {
            m_dgvFieldPoints.ClearSelection();
            DataGridViewRow row = null;

            if (m_mapBeam != null)
            {
                // Looks for the row whose Tag equals the mapped beam's index; when none matches,
                // the first row is selected, and with no rows nothing is selected.
                row = m_dgvFieldPoints.Rows.Cast<DataGridViewRow>()
                                     .Where(r => ((int)r.Tag == m_mapBeam.Index)).FirstOrDefault();
            }
            if (row != null)
            {
                row.Selected = true;
            }
            else if( m_dgvFieldPoints.Rows.Count > 0)
            {
                m_dgvFieldPoints.Rows[0].Selected = true;
            }
        }
        #endregion
        #region Event handlers

        //****************************************************************
        /// <summary>Button close clicked</summary>
        //****************************************************************            
        private void Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
		
        //****************************************************************
        /// <summary>Remove vertex</summary>
        //****************************************************************            
        private void Remove_Click(object sender, EventArgs e)
        {
            // With no row selected there is no beam index to remove, so the click does nothing.
            if (m_dgvFieldPoints.SelectedRows.Count == 0)
            {
                return;
            }

            // The row's Tag is the beam index whose mark is removed, with the result written into
            // m_changedBeams.
            HandleMarkAction.RemoveMark(m_beamLayer, m_selectedField, m_changedBeams, Convert.ToInt32(m_dgvFieldPoints.SelectedRows[0].Tag));

            // transfer changed and update
            FinishChange();

            // After the commit, a new snapshot and rebuilt grid show the field as it now stands;
            // skipping them would leave the grid and m_changedBeams on the old beam data.
            StartChange();
            InitializeDataGrid();
        }

        //****************************************************************
        /// <summary>Click on add button</summary>
        //****************************************************************            
        private void Add_Click(object sender, EventArgs e)
        {
            // Add needs a target beam, from a selected row or from valid typed coordinates.
            if (m_mapBeam == null)
            {
                return;
            }

            // Start at -1 and are filled by GetEnclosingMarks with the marks around the target
            // index, which ConnectMarks then joins through the new beam.
            int left = -1, right = -1;
            HandleMarkAction.GetEnclosingMarks(m_selectedField.BeamData, m_mapBeam.Index, ref left, ref right);
            HandleMarkAction.ConnectMarks(m_beamLayer, m_selectedField.BeamData, m_changedBeams, m_mapBeam, left, right);

            // transfer changed and update
            FinishChange();

            // Same order as after Remove: commit, take a fresh snapshot, then rebuild the rows.
            StartChange();
            InitializeDataGrid();
        }

        //****************************************************************
        /// <summary>Data grid selection changed.</summary>
        //****************************************************************            
        private void DGV_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selRows = m_dgvFieldPoints.SelectedRows;
            int selIndex = -1;
            m_mapBeam = null;
            // Disabled on every selection change because a selected row maps to an already marked
            // beam with its own radius, which SetBtnAddEnabled would also reject.
            m_btnAdd.Enabled = false;
            if ((selRows != null) && (selRows.Count > 0))
            {
                selIndex = Convert.ToInt32(selRows[0].Tag);
            }

            // selIndex stays -1 when no row is selected, which leaves m_mapBeam null and Remove
            // disabled.
            if (selIndex >= 0)
            {
                PointD pSI;
                // The target beam copies the stored radius of the selected vertex, so the mapped
                // beam matches the existing mark exactly.
                m_mapBeam = new BeamValue()
                {
                    Index = selIndex,
                    Radius = m_selectedField.BeamData[selIndex].Radius
                };
                pSI = m_pointsSI[selIndex];
                // Target and mapped boxes get the same point, as an existing vertex already lies
                // on its beam.
                FillSollPos(pSI);
                FillMapPos(pSI);                

                m_btnRemove.Enabled = true;
            }
            else
            {
                m_btnRemove.Enabled = false;
            }
        }

        //****************************************************************
        /// <summary>Show the currently selected point</summary>
        //****************************************************************            
        public void FillSollPos(PointD pSI)
        {
            m_txtXSoll.Text = FormatDoubleValue(pSI.X);
            m_txtYSoll.Text = FormatDoubleValue(pSI.Y);
        }

        //****************************************************************
        /// <summary>Fill the mapped point on the contour</summary>
        //****************************************************************            
        public void FillMapPos(PointD pSI)
        {
            m_txtXIst.Text = FormatDoubleValue(pSI.X);
            m_txtYIst.Text = FormatDoubleValue(pSI.Y);
        }

        //****************************************************************
        /// <summary>
        ///  Format the value always to same format.
        /// </summary>
        //****************************************************************            
        public string FormatDoubleValue(double value) 
        {
            // One decimal place in the current culture; for example 1234.56 becomes "1234.6" and
            // -0.04 becomes "-0.0".
            return String.Format("{0:f1}", value); 
        }

        //****************************************************************
        /// <summary>
        /// Text of x changed
        /// </summary>
        //****************************************************************            
        private void XSoll_TextChanged(Object sender, EventArgs e)
        {
            // Only a focused box triggers remapping, so text written by FillSollPos while the grid
            // has focus does not recompute the beam.
            if (m_txtXSoll.Focused)
            {
                CalcMapValue();
                SetBtnAddEnabled();
            }
        }

        //****************************************************************
        /// <summary>
        /// Text of y changed
        /// </summary>
        //****************************************************************            
        private void YSoll_TextChanged(Object sender, EventArgs e)
        {
            if (m_txtYSoll.Focused)
            {
                CalcMapValue();
                SetBtnAddEnabled();
            }
        }

        //****************************************************************
        /// <summary>
        /// Set the add button enabled
        /// </summary>
        //****************************************************************            
        private void SetBtnAddEnabled()
        {
            // Add is allowed for a mapped beam if the field has no beams, the beam is not yet
            // marked, or the radius differs; the length check comes first so an empty beam list is
            // never indexed. Example: beam 12 marked at radius 2500 with a mapped radius of 2500
            // gives disabled, while a mapped radius of 2400 gives enabled.
            m_btnAdd.Enabled = m_mapBeam != null &&
                (m_selectedField.BeamData.Length <= 0 || 
                !m_selectedField.BeamData[m_mapBeam.Index].CheckState(BeamStates.Marked) ||
                m_mapBeam.Radius != m_selectedField.BeamData[m_mapBeam.Index].Radius);
        }

        //****************************************************************
        /// <summary>
        /// Calculate the mapped point on the contours and fill it
        /// </summary>
        //****************************************************************            
        public void CalcMapValue()
        {
            double v;
            PointD pSI = PointD.Empty; // new sollPosition
            PointD pM = PointD.Empty; // new map point
            // Cleared up front, so any unparsable entry or missing field leaves no target beam and
            // keeps Add disabled.
            m_mapBeam = null;

            if (m_selectedField != null)
            {
                // Parsed with the current culture, the same culture FormatDoubleValue writes with.
                bool bX = double.TryParse(m_txtXSoll.Text, out v);
                if (bX) 
                {
                    pSI.X = v;
                }
                bool bY = double.TryParse(m_txtYSoll.Text, out v);
                if (bY) 
                { 
                    pSI.Y = v;
                }
                // Mapping runs only when both coordinates parse; a half-entered pair leaves
                // m_mapBeam null.
                if (bX && bY)
                {
                    m_mapBeam = new BeamValue();
                    // Fills m_mapBeam by ref with the beam index and radius found for the typed
                    // point.
                    m_beamLayer.MapPoint2Beam(pSI, ref m_mapBeam);
                    // The radius is passed by ref together with the field's MinRadius and
                    // MaxRadius, so the mapped beam uses the restricted value.
                    m_beamLayer.RestrictBeamRadius(m_mapBeam.Index, ref m_mapBeam.Radius, m_selectedField.MinRadius, m_selectedField.MaxRadius);
                    // Converts the restricted beam back to X/Y, giving the point actually reached
                    // on the contour.
                    pM = m_beamLayer.Convert2XY(m_mapBeam.Index, m_mapBeam.Radius);
                }
            }

            // Without a mapping, the mapped boxes show the coordinates of PointD.Empty instead of
            // keeping a stale point.
            m_txtXIst.Text = FormatDoubleValue(pM.X);
            m_txtYIst.Text = FormatDoubleValue(pM.Y);

        }
        #endregion
    }
}
