/*
 * Shows the field violations of one device event in a read-only grid. Each of four entries gets
 * the angle and distance of its first, minimum and last beam. The constructor takes a culture
 * switcher and a field access profile from the given Lookup: the switcher supplies the localized
 * texts for ShowInfoData and ShowHeaderText, and the profile lets index2Angle turn beam indexes
 * into angles. ShowInfoData fills the grid, ResetDisplay puts back a single row of dashes, and
 * each time the control becomes visible the header of a parent DtmColumn gets the localized title.
 */
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.I18N;
using Telnelin.RS6045UI.Properties;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Telnelin.RS6045.Telegrams.StateImageType3;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor.Utils;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class DeviceEventListInfoCtrl : UserControl
    {
        /// <summary>
        /// Source of the services below; may be null, in which case both service fields stay null.
        /// </summary>
        protected Lookup m_lookup;
        protected CultureSwitcher m_cultureSwitcher = null;
        protected FieldAccessProfile m_fieldAccessProfile = null;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds either one placeholder row or twelve rows, three per violation entry.
        /// </summary>
        private LeDataGridView m_fieldViolationGrid;
        private DataGridViewTextBoxColumn colBeamTitleSf;
        private DataGridViewTextBoxColumn colBeamTitlePos;
        private DataGridViewTextBoxColumn colBeamNo;
        private DataGridViewTextBoxColumn colBeamDist;


        public DeviceEventListInfoCtrl(Lookup lookup)
        {
            // Runs before the language is applied so that the grid and its columns already exist
            // when ApplyLanguage walks this control.
            InitializeComponent();
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
            // Set after ApplyLanguage, so these values win over anything the language step
            // assigns; Fill makes the control take the whole parent area.
            BackColor = Konstanten.colorBackPanel;
            Dock = DockStyle.Fill;
        }

        public void ShowHeaderText()
        {
            // Only a DtmColumn parent gets a header text; with any other parent or none the call
            // does nothing.
            DtmColumn column = Parent as DtmColumn;
            if (column != null)
            {
                column.Header.Text = Resources.ResourceManager.GetString("EventLogInfo", m_cultureSwitcher.Language);
            }
        }

        /// <summary>
        /// The header is set each time the control becomes visible: the page asks for it before
        /// the control is put into the right column.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ShowHeaderText();
            }
        }

        public void ResetDisplay()
        {
            // Clearing first means the placeholder is always the only row; it fills three of the
            // four columns, leaving the last cell empty.
            m_fieldViolationGrid.Rows.Clear();
            m_fieldViolationGrid.Rows.Add(new object[] { "-", "-", "-" });
            // Without this call a freshly added row can show the full-row selection colour.
            m_fieldViolationGrid.ClearSelection();
        }

        public void ShowInfoData(FieldViolation[] fieldViolations)
        {
            // The grid is cleared before the null check, so a null array leaves it completely
            // empty rather than showing the dash row.
            m_fieldViolationGrid.Rows.Clear();
            if (null == fieldViolations)
            {
                return;
            }

            // Indices 0 to 3 are read below, so a shorter array throws IndexOutOfRangeException
            // after the earlier blocks were already added.
            string strTextSF = Resources.ResourceManager.GetString("ProtectionFunctionA", m_cultureSwitcher.Language);
            string strTextPos = Resources.ResourceManager.GetString("ProtectionFunctionB", m_cultureSwitcher.Language);
            string strWarningTableField = Resources.ResourceManager.GetString("EventLogViolationTableWarningField", m_cultureSwitcher.Language);
            string strProtectTableField = Resources.ResourceManager.GetString("EventLogViolationTableProtectionField", m_cultureSwitcher.Language);
            string strBeamNo1 = Resources.ResourceManager.GetString("EventLogViolationTableAngle1", m_cultureSwitcher.Language);
            string strBeamNo2 = Resources.ResourceManager.GetString("EventLogViolationTableAngle2", m_cultureSwitcher.Language);
            string strBeamNo3 = Resources.ResourceManager.GetString("EventLogViolationTableAngle3", m_cultureSwitcher.Language);
            // The two parts are joined with no separator, so any spacing must come from the
            // resource texts themselves.
            string strTitle = strTextSF + strProtectTableField;
            string strTitleEmpty = String.Empty;
            // Entry 0 is the protection field of function A. A MinDist of 65535 shows dashes for
            // all three angles and distances. Otherwise FirstBeam, MinBeam and LastBeam each pass
            // through index2Angle and appear beside FirstDist, MinDist and LastDist.
            if (fieldViolations[0].MinDist == 65535)
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, "-", "-" });
                // Only the first row of a block carries the title; the next two use an empty
                // string so the block reads as one group.
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, "-", "-" });
            }
            else
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, index2Angle(fieldViolations[0].FirstBeam), fieldViolations[0].FirstDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, index2Angle(fieldViolations[0].MinBeam), fieldViolations[0].MinDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, index2Angle(fieldViolations[0].LastBeam), fieldViolations[0].LastDist });
            }

            // Entry 1 is the warning field of function A, built by the same three-row pattern and
            // the same 65535 check.
            strTitle = strTextSF + strWarningTableField;
            if (fieldViolations[1].MinDist == 65535)
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, "-", "-" });
            }
            else
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, index2Angle(fieldViolations[1].FirstBeam), fieldViolations[1].FirstDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, index2Angle(fieldViolations[1].MinBeam), fieldViolations[1].MinDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, index2Angle(fieldViolations[1].LastBeam), fieldViolations[1].LastDist });
            }

            // Entry 2 switches to the ProtectionFunctionB text with the protection field.
            strTitle = strTextPos + strProtectTableField;
            if (fieldViolations[2].MinDist == 65535)
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, "-", "-" });
            }
            else
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, index2Angle(fieldViolations[2].FirstBeam), fieldViolations[2].FirstDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, index2Angle(fieldViolations[2].MinBeam), fieldViolations[2].MinDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, index2Angle(fieldViolations[2].LastBeam), fieldViolations[2].LastDist });
            }

            // Entry 3 is the warning field of function B, closing the twelve rows.
            strTitle = strTextPos + strWarningTableField;
            if (fieldViolations[3].MinDist == 65535)
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, "-", "-" });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, "-", "-" });
            }
            else
            {
                m_fieldViolationGrid.Rows.Add(new object[] { strTitle, strBeamNo1, index2Angle(fieldViolations[3].FirstBeam), fieldViolations[3].FirstDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo2, index2Angle(fieldViolations[3].MinBeam), fieldViolations[3].MinDist });
                m_fieldViolationGrid.Rows.Add(new object[] { strTitleEmpty, strBeamNo3, index2Angle(fieldViolations[3].LastBeam), fieldViolations[3].LastDist });
            }
            if (m_fieldViolationGrid.Rows.Count == 0)
            {
                m_fieldViolationGrid.Rows.Add(new object[] { "-", "-", "-" });
            }
            // Clears the selection so that no row is highlighted after refilling, as in
            // ResetDisplay.
            m_fieldViolationGrid.ClearSelection();
        }

        /// <summary>
        /// Converts a beam index to degrees with one decimal, for example 1.5708 rad after the TELNELIN
        /// conversion gives "90.0". ToString uses the current culture, so the decimal separator
        /// follows it.
        /// </summary>
        private string index2Angle(ushort index)
        {
            BeamValue value = new BeamValue();
            value.Index = index;
            // Only the Angle of the polar result is read below, so this fixed radius just
            // completes the beam value.
            value.Radius = 5000;

			// A new mapping is built on each call from the profile taken in the constructor, so it
			// follows the profile's current state.
			IBeamMapping beamMapping = new BeamLayer(m_fieldAccessProfile);


            double angle = beamMapping.Convert2Polar(value).Angle;
            // The polar angle is moved into the TELNELIN angle convention before conversion to
            // degrees; "F1" keeps one decimal place.
            angle = PolarPointTelnelin.Convert2TelnelinAngle(angle);
            return Geometric.ConvertAngle.Rad2Deg(angle).ToString("F1");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the grid goes away with the base
            // class's child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid in which users cannot add, delete or resize rows. Selection is single and
        /// full-row, and every column is unsortable, so the row order written by ShowInfoData stays
        /// fixed. ApplyResources takes header texts and layout from the control's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceEventListInfoCtrl));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.m_fieldViolationGrid = new LeDataGridView();
            this.colBeamTitleSf = new DataGridViewTextBoxColumn();
            this.colBeamTitlePos = new DataGridViewTextBoxColumn();
            this.colBeamNo = new DataGridViewTextBoxColumn();
            this.colBeamDist = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_fieldViolationGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_fieldViolationGrid
            // 
            this.m_fieldViolationGrid.AccessibleDescription = null;
            this.m_fieldViolationGrid.AccessibleName = null;
            this.m_fieldViolationGrid.AllowUserToAddRows = false;
            this.m_fieldViolationGrid.AllowUserToDeleteRows = false;
            this.m_fieldViolationGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_fieldViolationGrid, "m_fieldViolationGrid");
            this.m_fieldViolationGrid.BackgroundColor = Color.FromArgb(239, 239, 239);
            this.m_fieldViolationGrid.BackgroundImage = null;
            this.m_fieldViolationGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(229, 230, 232);
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = Color.Black;
            headerStyle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            this.m_fieldViolationGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.m_fieldViolationGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_fieldViolationGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.colBeamTitleSf,
            this.colBeamTitlePos,
            this.colBeamNo,
            this.colBeamDist});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.FromArgb(239, 239, 239);
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(202, 205, 208);
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.m_fieldViolationGrid.DefaultCellStyle = cellStyle;
            this.m_fieldViolationGrid.EnableHeadersVisualStyles = false;
            this.m_fieldViolationGrid.Font = null;
            this.m_fieldViolationGrid.MultiSelect = false;
            this.m_fieldViolationGrid.Name = "m_fieldViolationGrid";
            this.m_fieldViolationGrid.ReadOnly = true;
            this.m_fieldViolationGrid.RowHeadersVisible = false;
            this.m_fieldViolationGrid.RowTemplate.Height = 20;
            this.m_fieldViolationGrid.RowTemplate.Resizable = DataGridViewTriState.False;
            this.m_fieldViolationGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // colBeamTitleSf
            // 
            resources.ApplyResources(this.colBeamTitleSf, "colBeamTitleSf");
            this.colBeamTitleSf.Name = "colBeamTitleSf";
            this.colBeamTitleSf.ReadOnly = true;
            this.colBeamTitleSf.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colBeamTitlePos
            // 
            resources.ApplyResources(this.colBeamTitlePos, "colBeamTitlePos");
            this.colBeamTitlePos.Name = "colBeamTitlePos";
            this.colBeamTitlePos.ReadOnly = true;
            this.colBeamTitlePos.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colBeamNo
            // 
            resources.ApplyResources(this.colBeamNo, "colBeamNo");
            this.colBeamNo.Name = "colBeamNo";
            this.colBeamNo.ReadOnly = true;
            this.colBeamNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colBeamDist
            // 
            resources.ApplyResources(this.colBeamDist, "colBeamDist");
            this.colBeamDist.Name = "colBeamDist";
            this.colBeamDist.ReadOnly = true;
            this.colBeamDist.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceEventListInfoCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_fieldViolationGrid);
            this.Font = null;
            this.Name = "DeviceEventListInfoCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.m_fieldViolationGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
