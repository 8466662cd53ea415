/*
 * Shows the field violations of one state image in a read-only grid, and sets the header text of
 * the DtmColumn that hosts it. ResetDisplay and ShowInfoData both replace every row. ResetDisplay
 * leaves one row of dashes, and ShowInfoData builds a block per field. The culture switcher found
 * at construction picks the language of the header text.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;
using Alrotra.Pluto.UDP;
using Alrotra.PlutoUI.Properties;

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Info column of the event list: the field violations (first, nearest, last beam and
    /// distance) of the selected state image, one block per field.
    /// </summary>
    public class DeviceEventListInfoCtrl : UserControl
    {
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly DataGridView m_fieldViolationGrid;

        public DeviceEventListInfoCtrl(Lookup lookup)
        {
            // With no lookup the switcher stays null, so GetString is passed a null culture and
            // uses the current UI culture.
            m_cultureSwitcher = lookup != null ? lookup.LookFor<CultureSwitcher>() : null;
            m_fieldViolationGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            // Header texts are left empty, and the columns are added by name.
            m_fieldViolationGrid.Columns.Add("Field", "");
            m_fieldViolationGrid.Columns.Add("Beam", "");
            m_fieldViolationGrid.Columns.Add("Angle", "");
            m_fieldViolationGrid.Columns.Add("Distance", "");
            Controls.Add(m_fieldViolationGrid);
        }

        public void ShowHeaderText()
        {
            // The text is set only when the direct parent is a DtmColumn; any other parent leaves
            // the header untouched.
            DtmColumn column = Parent as DtmColumn;
            if (column != null)
            {
                column.Header.Text = Resources.ResourceManager.GetString("EventLogInfo", m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
            }
        }

        public void ResetDisplay()
        {
            m_fieldViolationGrid.Rows.Clear();
            // One placeholder row keeps the grid from looking blank, and ClearSelection leaves no
            // cell shown as selected.
            m_fieldViolationGrid.Rows.Add(new object[] { "-", "-", "-", "-" });
            m_fieldViolationGrid.ClearSelection();
        }

        /// <summary>
        /// One block of three rows per field; a MinDist of 65535 means the field was not touched.
        /// </summary>
        public void ShowInfoData(StateImageType23.FieldViolation[] fieldViolations)
        {
            // A null array clears the grid and leaves it without rows, unlike the dash row of
            // ResetDisplay.
            m_fieldViolationGrid.Rows.Clear();
            if (fieldViolations == null)
            {
                return;
            }

            for (int i = 0; i < fieldViolations.Length; i++)
            {
                StateImageType23.FieldViolation v = fieldViolations[i];
                // Field numbers are 1-based, so array index 0 is shown as field 1.
                string field = (i + 1).ToString();
                if (v.MinDist == 65535)
                {
                    m_fieldViolationGrid.Rows.Add(new object[] { field, "-", "-", "-" });
                    continue;
                }
                // The rows are numbered 1 to 3 for first, nearest and last; the field number
                // appears only on the first. For example, FirstBeam 10 at 500, MinBeam 20 at 300
                // and LastBeam 30 at 450 give the rows "1,1,10,500", ",2,20,300" and ",3,30,450".
                m_fieldViolationGrid.Rows.Add(new object[] { field, 1, v.FirstBeam, v.FirstDist });
                m_fieldViolationGrid.Rows.Add(new object[] { string.Empty, 2, v.MinBeam, v.MinDist });
                m_fieldViolationGrid.Rows.Add(new object[] { string.Empty, 3, v.LastBeam, v.LastDist });
            }
        }
    }
}
