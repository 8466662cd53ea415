/*
 * Keeps a mode selector and a ten-column switching matrix bound to the field pair last passed to
 * FPSource_SelectedIndexChanged, which is held in m_fpMod. SetService must run first; without the
 * config service, selection returns early and the matrix stays empty. From the field pair's mode
 * parameter, SeqModId derives the sequence-mode id in ModA instance 1, and GetFollowParam derives
 * the followers parameter from that id. Value changes redraw the matrix only when one of those two
 * parameters changed. A matrix click edits the followers matrix in place, then raises
 * FPFollowerChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    /// <summary>
    /// Follower selection of one field pair (used by FieldPairSwitchCtrl and
    /// PrintConfiguration): the field pair's sequence mode (DivInspectionSelect, ParameterFRSeqMod
    /// in its ParameterFRModA set) above the switching matrix (Switch2Matrix). Clicking a cell of
    /// the matrix writes the followers parameter (ParameterFRFollowers in ParameterFRSeqModAset:1,
    /// a one-row long matrix where entry n-1 holds n for follower n, else 0) and raises
    /// FPFollowerChanged.
    /// </summary>
    public class FPFollowerCtrl : UserControl
    {
        /// <summary>
        /// Two rows: an auto-sized row for the selector, and the remaining height for the matrix.
        /// </summary>
        private readonly TableLayoutPanel m_layout = new TableLayoutPanel();
        private IModelDataService m_configService;
        private ParameterAccessProfile m_parameterAccessProfile;
        /// <summary>
        /// Null means no field pair is shown, so the value-change and click handlers return early.
        /// </summary>
        private IParameter m_fpMod;

        public event Action FPFollowerChanged;
        public event Action<FPFollowerCtrl, int> PreferredWidthChanged;

        public DivSelectParamCtrl DivInspectionSelect { get; private set; }
        public FieldPairMatrix Switch2Matrix { get; private set; }

        public FPFollowerCtrl()
        {
            DivInspectionSelect = new DivSelectParamCtrl { Dock = DockStyle.Top };
            Switch2Matrix = new FieldPairMatrix { Dock = DockStyle.Fill };
            // Column 0 is the row header. Columns 1 to 10 are created with their follower number,
            // so at most ten followers can be shown.
            Switch2Matrix.Columns.Add(new FPMRowHeaderColumn());
            for (int count = 1; count <= 10; count++)
            {
                Switch2Matrix.Columns.Add(new FPMTemplateColumn(count));
            }
            Switch2Matrix.FPActivationChanged += Switch2Matrix_FPActivationChanged;
            m_layout.Dock = DockStyle.Fill;
            m_layout.ColumnCount = 1;
            m_layout.RowCount = 2;
            m_layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_layout.Controls.Add(DivInspectionSelect, 0, 0);
            m_layout.Controls.Add(Switch2Matrix, 0, 1);
            Controls.Add(m_layout);
            Height = 260;
        }

        public void SetService(Lookup lookup)
        {
            // A null lookup leaves both services unset, so later selections show nothing.
            if (lookup == null)
            {
                return;
            }
            m_configService = ModelServiceSelector.LookFor(lookup, "Config");
            m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
            Switch2Matrix.SetService(lookup);
        }

        /// <summary>The sequence-mode parameter's path without instances (the binding's start id).</summary>
        public static string GetFPSeqModMetaId(ParameterAccessProfile parameterAccessProfile)
        {
            // The fixed prefix R, CModAset, ProtSet, Bank is followed by the profile's FR, ModA
            // and SeqMod names, always in this order.
            return PathTool.JoinPath(new string[] { "R", "CModAset", "ProtSet", "Bank", parameterAccessProfile.ParameterFR,
                parameterAccessProfile.ParameterFRModA, parameterAccessProfile.ParameterFRSeqMod });
        }

        /// <summary>
        /// The followers parameter that belongs to the sequence-mode parameter idFPSeqMod (in its
        /// set's ParameterFRSeqModAset:1).
        /// </summary>
        public static IParameter GetFollowParam(IModelDataService configService, string idFPSeqMod, ParameterAccessProfile parameterAccessProfile)
        {
            // Any missing input returns null instead of querying the service.
            if (configService == null || parameterAccessProfile == null || string.IsNullOrEmpty(idFPSeqMod))
                return null;
            ParameterPath path = ParameterPath.CreateFromPath(idFPSeqMod);
            // Instance 1 of the SeqModAset set is appended to the sequence-mode path; the
            // Followers name is then joined onto it and looked up by id.
            string seqModASet = configService.CreateRawPath(path.Path.ToString(), parameterAccessProfile.ParameterFRSeqModAset, 1);
            return configService.GetParameterById(PathTool.JoinPath(seqModASet, parameterAccessProfile.ParameterFRFollowers));
        }

        public void InitTableRows(IParameter protMod)
        {
            // Rows come from protMod. Afterwards, the total width of the visible columns is
            // reported so the host can size itself.
            Switch2Matrix.CreateRows(protMod);
            if (PreferredWidthChanged != null)
            {
                PreferredWidthChanged(this, Switch2Matrix.Columns.GetColumnsWidth(DataGridViewElementStates.Visible));
            }
        }

        public void ResetContents()
        {
            // With m_fpMod cleared, value changes and matrix clicks are ignored until the next
            // selection.
            m_fpMod = null;
            Switch2Matrix.ResetContent();
        }

        public void ResetAllValidModifiedStates()
        {
            // Only these two flags are cleared; UnconfirmedModified, which a click sets, keeps its
            // value.
            Switch2Matrix.Modified = false;
            Switch2Matrix.InvalidModified = false;
        }

        /// <summary>Shows the sequence mode and the followers of the field pair whose mode parameter is fpMod.</summary>
        public void FPSource_SelectedIndexChanged(IParameter fpMod)
        {
            m_fpMod = fpMod;
            // The matrix is cleared before the null checks, so a null fpMod leaves it empty.
            Switch2Matrix.ResetContent();
            if (fpMod == null || m_configService == null)
            {
                return;
            }
            string idFPSeqMod = SeqModId(fpMod);
            // The selector's Id must be set before BindParamCtrl so that the selector binds to
            // this field pair's sequence-mode parameter.
            DivInspectionSelect.Id = idFPSeqMod;
            m_configService.BindParamCtrl(DivInspectionSelect);
            // Cells are initialised with the field pair's path and sequence-mode id before
            // followers are drawn onto them.
            Switch2Matrix.InitializeCells(m_configService, fpMod.ID.Path, idFPSeqMod);
            Switch2Matrix.DisplayFollowers(ConfigModelValidator.GetFollowers(GetFollowParam(m_configService, idFPSeqMod, m_parameterAccessProfile)));
        }

        /// <summary>A changed sequence mode or followers parameter of the shown field pair redraws the matrix.</summary>
        public void Parameter_ValueChanged(IParameter parameter)
        {
            if (m_fpMod == null || parameter == null)
            {
                return;
            }
            string idFPSeqMod = SeqModId(m_fpMod);
            IParameter followParam = GetFollowParam(m_configService, idFPSeqMod, m_parameterAccessProfile);
            // Raw paths are compared, so only this field pair's sequence mode or followers trigger
            // a redraw.
            if (parameter.ID.RawPath.Equals(idFPSeqMod) || (followParam != null && parameter.ID.RawPath.Equals(followParam.ID.RawPath)))
            {
                Switch2Matrix.DisplayFollowers(ConfigModelValidator.GetFollowers(followParam));
            }
        }

        private string SeqModId(IParameter fpMod)
        {
            // Instance 1 of the ModA set under the field pair's path, followed by the SeqMod name.
            string fpModA = m_configService.CreateRawPath(fpMod.ID.Path.ToString(), m_parameterAccessProfile.ParameterFRModA, 1);
            return PathTool.JoinPath(fpModA, m_parameterAccessProfile.ParameterFRSeqMod);
        }

        private void Switch2Matrix_FPActivationChanged(object sender, FPActivationChangedEventArgs e)
        {
            if (m_fpMod == null || e.Cell == null || string.IsNullOrEmpty(e.Cell.Id))
            {
                return;
            }
            IParameter followParam = GetFollowParam(m_configService, SeqModId(m_fpMod), m_parameterAccessProfile);
            // An inactive or missing followers parameter is never edited.
            if (followParam == null || !followParam.Active)
            {
                return;
            }
            // The follower number is the FR instance found in the clicked cell's id path.
            long follower = ParameterPath.CreateFromPath(e.Cell.Id).Path.GetInstance(m_parameterAccessProfile.ParameterFR);
            LongMatrix matrix = followParam.Data.GetLookup().LookFor<LongMatrix>();
            long[][] followings = matrix.Value;
            // Follower 3, for example, needs at least 3 entries in row 0; numbers below 1 or past
            // the row's end are ignored.
            if (follower < 1 || followings == null || followings.Length == 0 || followings[0].Length < follower)
            {
                return;
            }
            // Activating follower 3 writes 3 into followings[0][2]; deactivating it writes 0
            // there.
            followings[0][follower - 1] = e.Cell.ContentState == FPMSelectableCell.eContentState.Active ? follower : 0;
            // The edited array is written back through the Value setter.
            matrix.Value = followings;
            Switch2Matrix.Modified = true;
            // Both flags are set so the host sees a change that is not yet confirmed.
            Switch2Matrix.UnconfirmedModified = true;
            if (FPFollowerChanged != null)
            {
                FPFollowerChanged();
            }
        }
    }
}
