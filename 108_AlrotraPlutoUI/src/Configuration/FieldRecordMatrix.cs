using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The field record switching matrix: a row header column and one column per field record
    /// (FRMTemplateColumn); a cell is selectable when its field record is active and shows a mark
    /// when the record is a follower.
    /// </summary>
    public class FieldRecordMatrix : DataGridView
    {
        public static readonly Font DEFAULT_FONT = new Font(Ixmerix.UIControlLibrary.Konstanten.basisFont.FontFamily, Ixmerix.UIControlLibrary.Konstanten.basisFont.Size + 1.5f, FontStyle.Regular);

        private ParameterAccessProfile m_parameterAccessProfile;

        public FieldRecordMatrix()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            ReadOnly = true;
            DefaultCellStyle = new FRMCellStyleBase();
        }

        public void SetService(Lookup lookup)
        {
            m_parameterAccessProfile = lookup != null ? lookup.LookFor<ParameterAccessProfile>() : null;
        }

        /// <summary>
        /// One row while the protection mode is active, none when it is inactive.
        /// </summary>
        public void CreateRows(IParameter protMod)
        {
            Rows.Clear();
            if (protMod != null && protMod.Active && !protMod.Data.StringValue.Equals("inactive"))
            {
                Rows.Add();
            }
        }

        /// <summary>
        /// Gives each field record column the id of its field record set below the protection
        /// function of fRModAPath, selectable when the record's mode is active.
        /// </summary>
        public void InitializeCells(IModelDataService configService, Path fRModAPath, string idFRSeqMod)
        {
            if (configService == null || fRModAPath == null || m_parameterAccessProfile == null || Rows.Count == 0)
                return;

            Path protSetPath = fRModAPath.GetParentPath();
            IParameterSet protSet = protSetPath != null ? configService.GetParameterSetById(protSetPath.ToString()) : null;
            if (protSet == null)
                return;

            DataGridViewRow row = Rows[0];
            row.Cells[0].Value = protSet.Name;
            foreach (IParameterSet frSet in protSet.ParameterSets.Where(s => s.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR)))
            {
                long number = frSet.ID.Path.GetInstance(m_parameterAccessProfile.ParameterFR);
                if (number < 1 || number >= row.Cells.Count)
                    continue;
                DataGridViewCell cell = row.Cells[(int)number];
                cell.Tag = frSet.ID.RawPath;
                bool active = frSet.Parameters.Any(p => p.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod) && p.Data.StringValue.Equals("active"));
                cell.Style = active ? (DataGridViewCellStyle)new FRMSelectableCellStyle() : new FRMCellStyleBase();
            }
        }

        /// <summary>
        /// Marks the cells of the follower field records; a follower that is not active is shown red.
        /// </summary>
        public void DisplayFollowers(long[] followers)
        {
            foreach (DataGridViewRow row in Rows)
            {
                for (int i = 1; i < row.Cells.Count; i++)
                {
                    DataGridViewCell cell = row.Cells[i];
                    bool follower = followers != null && followers.Contains(i);
                    cell.Value = follower ? "X" : string.Empty;
                    if (follower && !(cell.Style is FRMSelectableCellStyle))
                    {
                        cell.Style.ForeColor = Color.Red;
                        cell.Style.SelectionForeColor = Color.Red;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The column of one field record in the switching matrix, headed by its number.
    /// </summary>
    public class FRMTemplateColumn : DataGridViewTextBoxColumn
    {
        public int Number { get; private set; }

        public FRMTemplateColumn(int number)
        {
            Number = number;
            HeaderText = number.ToString();
            HeaderCell.Style = new FRMHeaderCellStyle();
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    /// <summary>
    /// Follower selection of a field record.
    /// </summary>
    public static class FRFollowerCtrl
    {
        /// <summary>
        /// The followers parameter that belongs to the sequence-mode parameter idFRSeqMod (in its
        /// set's FRSeqModAset).
        /// </summary>
        public static IParameter GetFollowParam(IModelDataService configService, string idFRSeqMod, ParameterAccessProfile parameterAccessProfile)
        {
            if (configService == null || parameterAccessProfile == null || string.IsNullOrEmpty(idFRSeqMod))
                return null;
            ParameterPath path = ParameterPath.CreateFromPath(idFRSeqMod);
            string seqModASet = configService.CreateRawPath(path.Path.GetParentPath().ToString(), parameterAccessProfile.ParameterFRSeqModAset, 1);
            return configService.GetParameterById(PathTool.JoinPath(seqModASet, parameterAccessProfile.ParameterFRFollowers));
        }
    }
}
