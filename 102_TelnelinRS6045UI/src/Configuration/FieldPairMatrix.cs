/*
 * A grid of field pairs that the user can activate. The grid shows rows per protection mode and
 * cells numbered by field pair. CreateRows sets the row count from the protection-mode parameter,
 * and InitializeCells then walks the bank's parameter sets, giving each group its own row and each
 * field pair its own cell. The field pair matching the sequence parameter is locked, and field
 * pairs whose mode parameter is "active" become selectable. Clicks toggle cells between Empty and
 * Active and raise FPActivationChanged. DisplayFollowers re-marks cells from a follower array and
 * flags activated non-selectable cells in red. SetService must run before the methods that read
 * the access profile.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Ixmerix.UIControlLibrary;

using Telnelin.Services;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045UI.Configuration
{
    public class FieldPairMatrix : LeDataGridView
    {
        /// <summary>
        /// indicates changes of parameter inside thi matrix
        /// </summary>
        public event EventHandler<FPActivationChangedEventArgs> FPActivationChanged;

        /// <summary>
        /// One and a half points larger than the base font; shared by the grid and by
        /// FPMCellStyleBase.
        /// </summary>
        public static readonly Font DEFAULT_FONT = new Font(Konstanten.basisFont.FontFamily, Konstanten.basisFont.Size + 1.5f, FontStyle.Regular);

        private Lookup m_lookup = null;
        private ParameterAccessProfile m_parameterAccessProfile = null;

        #region signalling changes of parameter

        bool m_unconfirmedModified = false;
        /// <summary>
        /// Only the first column's header cell is recoloured; with no columns yet, only the flag is
        /// stored and no colour is applied.
        /// </summary>
        public bool UnconfirmedModified
        {
            get { return m_unconfirmedModified; }
            set
            {
                m_unconfirmedModified = value;

                if (this.Columns.Count > 0)
                {
                    if (m_unconfirmedModified)
                    {
                        this.Columns[0].HeaderCell.Style.BackColor = Konstanten.colorUnconfirmedModified;
                    }
                    else
                    {
                        this.Columns[0].HeaderCell.Style.BackColor = Konstanten.colorGroupBoxHeader;
                    }
                }
            }
        }

        private bool m_modified = false;
        /// <summary>
        /// Changes no colour itself; invalidating the header cell makes OnCellPainting redraw its
        /// icon.
        /// </summary>
        public bool Modified
        {
            get { return m_modified; }
            set
            {
                m_modified = value;

                if (this.Columns.Count > 0)
                {
                    InvalidateCell(this.Columns[0].HeaderCell);
                }
            }
        }

        private bool m_invalidModified = false;
        /// <summary>
        /// Set by DisplayFollowers and cleared by CheckInvalidModifiedFlag; it takes priority over
        /// Modified when the header icon is painted.
        /// </summary>
        public bool InvalidModified
        {
            get { return m_invalidModified; }
            set
            {
                m_invalidModified = value;

                if (this.Columns.Count > 0)
                {
                    InvalidateCell(this.Columns[0].HeaderCell);
                }
            }
        }

        #endregion

        #region lifecycle

        public FieldPairMatrix()
        {
            this.Font = DEFAULT_FONT;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EnableHeadersVisualStyles = false;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;

            this.RowTemplate.Resizable = DataGridViewTriState.False;
            // Every row added through Rows.Add is cloned from this template, so rows can be cast
            // to FPMTemplateRow by GetNextEmptyRow and ResetContent.
            this.RowTemplate = new FPMTemplateRow();
            this.DefaultCellStyle = new FPMCellStyleBase();

        }

        /// <summary>
        /// Must be called before InitializeCells, SplitFPSegment or DisplayFollowers, because they
        /// dereference m_parameterAccessProfile.
        /// </summary>
        public void SetService(Lookup lookup)
        {
            m_lookup = lookup;
            Initialize();
        }

        private void Initialize()
        {
            if (m_lookup != null)
            {
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
        }

        #endregion

        #region matrix methods


        /// <summary>
        /// Clears all rows and picks the count from the mode value. "Single1KB" gives 10 rows and
        /// "DualCFP1KB" gives 5. "Single2KB" and any unrecognised value give 1. A null or inactive
        /// parameter, or "inactive", gives 0.
        /// </summary>
        public void CreateRows(Telnelin.Parameter.IParameter protMod)
        {
            this.SuspendLayout();
            this.Rows.Clear();

            int rows = 0;
            if (protMod != null && protMod.Active)
            {
                switch (protMod.Data.StringValue)
                {
                    case "inactive": rows = 0; break;
                    case "Single1KB": rows = 10; break; // 10 + 0 = 10KB
                    case "DualCFP1KB": rows = 5; break; // 5 + 5 = 10KB
                    case "Single2KB":
                    default: rows = 1; break;
                }
            }

            for (int i = 0; i < rows; i++)
            {
                this.Rows.Add();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Returns without change on a null service or path. An empty idFPSeqMod leaves the
        /// sequence parameter null, so rows still get labels but no cells are filled.
        /// </summary>
        public void InitializeCells(IModelDataService configService, Path fPModPath, string idFPSeqMod)
        {
            if (configService == null || fPModPath == null) return;

            IParameter fPSeqMod = null;
            if (!String.IsNullOrEmpty(idFPSeqMod)) fPSeqMod = configService.GetParameterById(idFPSeqMod);
        
            string protSetDisp = fPModPath.GetInstanceDisplay("ProtSet"); // parameter protet function selection
            // The field pair sets are children of the parent path's parameter set, the bank.
            Path bankPath = fPModPath.GetParentPath();
            IParameterSet bankSet = configService.GetParameterSetById(bankPath.ToString());

            SetCellIdentification(protSetDisp, bankSet, fPSeqMod);
        }

        // create and set identifications
        private void SetCellIdentification(string protSetDisp, IParameterSet bankSet, IParameter fPSeqMod)
        {
            long follower = 0;
            int group = 0;
            int number = 0;
            string display = "";
            FPMTemplateRow firstMatrixRow = null;

            if (String.IsNullOrEmpty(protSetDisp) || bankSet == null) return;

            // The instance number of the sequence parameter's own field pair, or 0 when there is
            // no sequence parameter; compared against each field pair's instance below.
            long fp_Clone = fPSeqMod != null ? fPSeqMod.ID.Path.GetInstance(m_parameterAccessProfile.ParameterFR) : 0;


            foreach (IParameterSet fpSet in bankSet.ParameterSets)
            {
                // Only sets whose last path segment has the field pair scope take part.
                if (fpSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR)) // fieldpair item
                {
                    follower = SplitFPSegment(fpSet.ID.Path, out display, out group, out number);

                    // A new empty row is taken each time the group differs from the previous field
                    // pair's group. A group met again later takes another row, and when no empty
                    // row is left, that group's cells are skipped.
                    if (firstMatrixRow == null || firstMatrixRow.Group != group)
                    {
                        firstMatrixRow = GetNextEmptyRow();
                        if (firstMatrixRow != null)
                        {
                            firstMatrixRow.SetRowIdent(protSetDisp, group);
                        }
                    }

                    // Cells are filled only while a sequence parameter exists and its value is not
                    // "inactive"; otherwise rows get labels only.
                    if (fPSeqMod != null && !fPSeqMod.Data.StringValue.Equals("inactive"))
                    {
                        FPMSelectableCell cell = null;

                        // The number part selects the column directly, e.g. display "2.3" gives
                        // group 2 and column index 3. The as-cast yields null for a cell of
                        // another type, such as a row header column cell.
                        if (firstMatrixRow != null
                            && firstMatrixRow.Cells.Count >= number)
                        {
                            cell = firstMatrixRow.Cells[number] as FPMSelectableCell;
                        }

                        if (cell != null)
                        {
                            cell.Id = fpSet.ID.RawPath;
                            cell.Group = group;
                            cell.Number = number;

                            // is fp anyway in sequency
                            if (follower == fp_Clone)
                            {
                                // mark as active and lock
                                cell.ContentState = FPMSelectableCell.eContentState.Locked;
                            }
                            else
                            {
                                // Other field pairs become clickable only when their mode
                                // parameter is "active"; their content state stays Empty.
                                foreach (IParameter para in fpSet.Parameters)
                                {
                                    // select (set selectable)
                                    if (para.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod)
                                        && para.Data.StringValue.Equals("active"))
                                    {
                                        cell.Selectable = true; // make selectable for user, NO content state
                                    }
                                }
                            }
                        }// end if cell not null
                    } // end fpseq active?
                } // end fieldpair item
            } // end for all bankset-parameter sets
        }

        /// <summary>
        /// After this, every row has group 0 and counts as free for GetNextEmptyRow.
        /// </summary>
        public void ResetContent()
        {
            FPMTemplateRow row = null;
            foreach (DataGridViewRow dataGridRow in this.Rows)
            {
                row = dataGridRow as FPMTemplateRow;
                if (row != null)
                {
                    row.ResetContent();
                }
            }
        }

        /// <summary>
        /// Group 0 marks an unused row. The first such row in grid order is returned, or null when
        /// every row has a group.
        /// </summary>
        public FPMTemplateRow GetNextEmptyRow()
        {
            FPMTemplateRow row = null;
            // search for first line which is new or not used(0)
            foreach (DataGridViewRow dataGridRow in this.Rows)
            {
                row = dataGridRow as FPMTemplateRow;
                if (row != null && row.Group == 0)
                {
                    return row;
                }
            }

            return null;
        }

        #region event manager

        /// <summary>
        /// Only selectable cells or cells already Active are handled, and only when a handler is
        /// subscribed. Locked cells and the header row (index -1) are ignored. Empty becomes
        /// Active, and Active becomes Empty.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            FPMSelectableCell cell = null;
            if (e.RowIndex >= 0 && e.RowIndex < this.Rows.Count)
            {
                cell = this[e.ColumnIndex, e.RowIndex] as FPMSelectableCell;
            }

            if (cell != null 
                && (cell.Selectable || cell.ContentState == FPMSelectableCell.eContentState.Active))
            {
                if (FPActivationChanged != null)
                {
                    if (cell.ContentState == FPMSelectableCell.eContentState.Empty)
                    {
                        cell.ContentState = FPMSelectableCell.eContentState.Active;
                    }
                    else if (cell.ContentState == FPMSelectableCell.eContentState.Active)
                    {
                        cell.ContentState = FPMSelectableCell.eContentState.Empty;

                        // A non-selectable active cell was painted red by DisplayFollowers.
                        // Clearing it restores the base style and may drop the invalid flag.
                        if (!cell.Selectable)
                        {
                            cell.Style = new FPMCellStyleBase();
                            
                            // check falsely in follow sequence marked fps
                            if (InvalidModified) CheckInvalidModifiedFlag();
                        }
                    }

                    // Raised after the state change, so handlers read the new ContentState from
                    // the cell.
                    FPActivationChangedEventArgs eArgs = new FPActivationChangedEventArgs(cell);
                    FPActivationChanged(this, eArgs);
                }
            }

            base.OnCellClick(e);
        }

        /// <summary>
        /// Scans every cell. The flag is cleared only when no non-selectable cell is still Active.
        /// </summary>
        private void CheckInvalidModifiedFlag()
        {
            bool containsInvalid = Rows.Cast<DataGridViewRow>()
                .SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell)
                .Any(c => 
                {
                    FPMSelectableCell cellF = c as FPMSelectableCell;
                    return (cellF != null
                            && !cellF.Selectable
                            && (cellF.ContentState == FPMSelectableCell.eContentState.Active));
                });

            if (!containsInvalid && InvalidModified)
            {
                this.InvalidModified = false;
            }
        }

        /// <summary>
        /// Only the header cell of column 0 is custom-painted. The invalid icon wins over the
        /// modified icon, and Handled stops default painting, so no header text is drawn there.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                if (this.InvalidModified)
                {
                    // paint invalid modified symbol
                    Image img = Ixmerix.UIControlLibrary.Properties.Resources.InvalidValue;
                    e.Graphics.DrawImage(img, GetImageRect(img, e.CellBounds));
                }
                else if (Modified)
                {
                    // paint modified symbol
                    Image img = Ixmerix.UIControlLibrary.Properties.Resources.ValueChangesByUser;
                    e.Graphics.DrawImage(img, GetImageRect(img, e.CellBounds));
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Centres the image using the cell's size, e.g. a 40x20 cell and a 16x16 image give X 12
        /// and Y 2.
        /// </summary>
        private Rectangle GetImageRect(Image img, Rectangle cellBounds)
        {
            return new Rectangle(0, 0, img.Width, img.Height)
            {
                X = (cellBounds.Width - img.Width) / 2
                ,Y = (cellBounds.Height - img.Height) / 2
            };
        }
        #endregion

        /// <summary>
        /// A display such as "2.3" splits into group 2 and number 3, and a part that fails to parse
        /// stays 0. The return value is the path's field pair instance, used as the follower id.
        /// </summary>
        public long SplitFPSegment(Path path, out string display, out int group, out int number)
        {
            display = path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR);
            string[] splittedFdDisplay = display.Split('.');
            int.TryParse(splittedFdDisplay[0], out group);
            int.TryParse(splittedFdDisplay[1], out number);

            return path.GetInstance(m_parameterAccessProfile.ParameterFR);
        }

        /// <summary>
        /// First every Active cell is set back to Empty, leaving Locked cells as they are. Then
        /// each unlocked cell with an Id becomes Active when followers[instance-1] equals its
        /// instance. For example, followers {1,0,3} activates instances 1 and 3. An activated
        /// non-selectable cell turns red and sets InvalidModified.
        /// </summary>
        public void DisplayFollowers(long[] followers)
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                foreach (DataGridViewCell dataCell in row.Cells)
                {
                    FPMSelectableCell cell = dataCell as FPMSelectableCell;
                    if (cell != null)
                    {
                        if (cell.ContentState == FPMSelectableCell.eContentState.Active)
                        {
                            cell.ContentState = FPMSelectableCell.eContentState.Empty;
                        }

                        if (!String.IsNullOrEmpty(cell.Id) && cell.ContentState != FPMSelectableCell.eContentState.Locked)
                        {
                            // The instance is recovered from the raw path stored in the cell's Id
                            // by SetCellIdentification.
                            long follower = ParameterPath.CreateFromPath(cell.Id).Path.GetInstance(m_parameterAccessProfile.ParameterFR);
                            if (follower >= 0
                                && followers != null && followers.Length > follower - 1
                                && followers[follower - 1] == follower)
                            {
                                cell.ContentState = FPMSelectableCell.eContentState.Active;

                                // mark invalid protmode/ fp seq
                                if (!cell.Selectable)
                                {
                                    cell.Style.ForeColor = Color.Red;
                                    cell.Style.SelectionForeColor = Color.Red;

                                    if (!this.InvalidModified) this.InvalidModified = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Normal and selected states share the panel background, so selecting a non-selectable cell
    /// shows no highlight.
    /// </summary>
    public class FPMCellStyleBase : DataGridViewCellStyle
    {

        public FPMCellStyleBase()
        {
            this.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Font = FieldPairMatrix.DEFAULT_FONT;
            this.ForeColor = SystemColors.ControlText;
            this.SelectionForeColor = SystemColors.ControlText;
            this.WrapMode = DataGridViewTriState.False;
            this.SelectionBackColor = Konstanten.colorBackPanel;
            this.BackColor = Konstanten.colorBackPanel;
        }
    }

    /// <summary>
    /// The white background marks cells the user may click.
    /// </summary>
    public class FPMSelectableCellStyle : FPMCellStyleBase
    {

        public FPMSelectableCellStyle()
        {
            this.BackColor = Color.White;
            this.SelectionBackColor = Konstanten.colorGroupBoxBack;
        }
    }

    public class FPMHeaderCellStyle : FPMCellStyleBase
    {

        public FPMHeaderCellStyle()
        {
            this.BackColor = Konstanten.colorGroupBoxHeader;
            this.SelectionBackColor = Konstanten.colorGroupBoxHeader;
        }
    }

    public class FPMSelectableCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// The values are characters, so a state can be written directly as the cell's displayed
        /// text.
        /// </summary>
        public enum eContentState : int
        {
            Empty = ' ',
            Locked = '-',
            Active = 'X'
        };

        private eContentState m_ContentState = eContentState.Empty;
        /// <summary>
        /// The setter writes ' ', '-' or 'X' into Value, keeping the displayed text in step with
        /// the state.
        /// </summary>
        public eContentState ContentState
        {
            get { return m_ContentState; }
            set
            {
                m_ContentState = value;
                this.Value = (char)m_ContentState;
            }
        }

        public string Id { get; set; }
        public int Group { get; set; }
        public int Number { get; set; }

        private bool m_selectable = false;
        /// <summary>
        /// Each set replaces Style with a new instance, which discards any red foreground set by
        /// DisplayFollowers.
        /// </summary>
        public bool Selectable
        {
            get { return m_selectable; }
            set
            {
                m_selectable = value;
                if (m_selectable)
                {
                    this.Style = new FPMSelectableCellStyle();
                }
                else
                {
                    this.Style = new FPMCellStyleBase();
                }
            }
        }

        public FPMSelectableCell()
            : base()
        {
        }

        /// <summary>
        /// Setting Selectable to false also restores the base style.
        /// </summary>
        public void ResetContent()
        {
            ContentState = eContentState.Empty;
            Selectable = false;
            Id = String.Empty;
            Group = 0;
            Number = 0;
        }

    }

    public class FPMRowHeaderColumn : DataGridViewTextBoxColumn
    {

        /// <summary>
        /// A read-only, unsortable column with no header text, styled like a header; row labels go
        /// into it.
        /// </summary>
        public FPMRowHeaderColumn()
            : base()
        {
            this.HeaderText = String.Empty;
            this.DefaultCellStyle = new FPMHeaderCellStyle();
            this.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ReadOnly = true;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

    }

    public class FPMTemplateColumn : DataGridViewTextBoxColumn
    {
        private int m_number;
        public int Number { get { return m_number; } }

        /// <summary>
        /// The number becomes the visible header text.
        /// </summary>
        public FPMTemplateColumn(int number)
            : this()
        {
            m_number = number;
            this.HeaderText = m_number.ToString();
        }

        /// <summary>
        /// Cells of this column are created from FPMSelectableCell, so they can be cast and
        /// clicked.
        /// </summary>
        public FPMTemplateColumn()
            : base()
        {
            this.CellTemplate = new FPMSelectableCell();
            this.HeaderCell.Style = new FPMHeaderCellStyle();
            this.ReadOnly = true;
            this.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    /// <summary>
    /// Group 0 means the row is unused; SetRowIdent claims it and ResetContent frees it.
    /// </summary>
    public class FPMTemplateRow : DataGridViewRow
    {
        private string m_protectFunction = String.Empty;
        public string ProtectFunction { get { return m_protectFunction; } }

        private int m_group;
        public int Group { get { return m_group; } }

        public FPMTemplateRow()
            : base()
        { }

        public void SetRowIdent(string protectFunction, int group)
        {
            this.m_protectFunction = protectFunction;
            this.m_group = group;
            SetHeaderText();
        }

        /// <summary>
        /// Writes the protect function, the group and a dot into the first cell, e.g. "AB" and 3
        /// give "AB3."; nothing is written when the row has no cells.
        /// </summary>
        private void SetHeaderText()
        {
            if (this.Cells.Count > 0 && this.Cells[0] != null)
            {
                this.Cells[0].Value = string.Format("{0}{1}.", m_protectFunction, m_group);
            }
        }

        /// <summary>
        /// Selectable cells are fully reset, and other cells, such as the label cell, get empty
        /// text.
        /// </summary>
        public void ResetContent()
        {
            this.m_group = 0;
            this.m_protectFunction = String.Empty;

            FPMSelectableCell cell = null;
            foreach (DataGridViewCell dataCell in this.Cells)
            {
                cell = dataCell as FPMSelectableCell;

                if (cell != null)
                {
                    cell.ResetContent();
                }
                else
                {
                    dataCell.Value = String.Empty;
                }
            }
        }

    }

    /// <summary>
    /// Carries the clicked cell, whose ContentState already holds the new state.
    /// </summary>
    public class FPActivationChangedEventArgs : EventArgs
    {
        public readonly FPMSelectableCell Cell = null;
        public FPActivationChangedEventArgs(FPMSelectableCell cell)
        {
            this.Cell = cell;
        }
    }

}
