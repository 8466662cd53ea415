/*
 * Shows a dialog that lists the child parameter sets of the assigned tree node whose mode
 * parameter reads "inactive", and switches the chosen one to "active". The constructor pulls the
 * config service, culture switcher and access profile from the lookup. OnLoad sets the group box
 * caption from the node and fills the combo box. Each Add click saves the current index, writes
 * "active" into the selected set's mode parameter, then rebuilds the list so the activated entry
 * drops out. m_prevSelectedIndex carries the selection across these rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary.Utils;
using Ixmerix.UIControlLibrary.Properties;

using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.Parameter;
using Ixmerix.UIControlLibrary;


namespace Alrotra.PlutoUI.Fields
{
    public partial class AddFRDlg : ExtendedForm
    {
        private Lookup m_lookup;
        private TreeNode m_assignedNode;
        private IModelDataService m_configService;
        private CultureSwitcher m_cultureSwitcher;
        private ParameterAccessProfile m_parameterAccessProfile;

        /// <summary>
        /// Stays -1 until the first Add; FillFRSelection treats any value not above 0 as "select
        /// the first item".
        /// </summary>
        private int m_prevSelectedIndex = -1;

        public AddFRDlg(Lookup lookup, TreeNode assignedNode)
            : base(lookup)
        {
            m_lookup = lookup;
            m_assignedNode = assignedNode;
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
            InitializeComponent();

            HelpSupport.BindHelpToControl(this);
            m_cultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// Returns null when no parameter set has this id, and an empty array when one exists but
        /// no child qualifies. A child qualifies when its last path segment's Scope equals
        /// ParameterFR and it holds a parameter whose ID.Item is ParameterFRMod with string value
        /// exactly "inactive". Each item carries the child's CurrentInstance as its value and the
        /// path's instance display as its text.
        /// </summary>
        public static ComboBoxItem<long>[] GetInactiveFRs(IModelDataService configService, String id, ParameterAccessProfile parameterAccessProfile)
        {
            IEnumerable<ComboBoxItem<long>> enum1 = null;
            IParameterSet pararameterSet = configService.GetParameterSetById(id);
            if (pararameterSet != null)
            {
                enum1 = from childSet in pararameterSet.ParameterSets
                        where childSet.ID.Path.Last().Scope.Equals(parameterAccessProfile.ParameterFR)
                        from param in childSet.Parameters
                        select new { childSet, param } into b
                        where b.param.ID.Item.Equals(parameterAccessProfile.ParameterFRMod) && b.param.Data.StringValue.Equals("inactive")
                        select new ComboBoxItem<long>(b.childSet.CurrentInstance, b.childSet.ID.Path.GetInstanceDisplay(parameterAccessProfile.ParameterFR));
            }

            // ToArray runs the deferred query once, here; a null query stays null.
            return enum1?.ToArray();
        }

        private void FillFRSelection()
        {
            m_cmbFRInst.Items.Clear();
            ComboBoxItem<long>[] inactiveFrs = GetInactiveFRs(m_configService, m_assignedNode.Name, m_parameterAccessProfile);
            if (inactiveFrs != null)
            {
                m_cmbFRInst.Items.AddRange(inactiveFrs);
            }

            if (m_cmbFRInst.Items.Count > 0)
            {
                m_btnAdd.Enabled = true;
            }
            else
            {
                // The placeholder is a plain string, so the cast in ActivateFR yields null and
                // nothing would be written even if Add were enabled.
                m_cmbFRInst.Items.Add(Resources.ResourceManager.GetString("EmptyItem", m_cultureSwitcher.Language));
                m_btnAdd.Enabled = false;
            }

            // Example: index 3 was selected and activation leaves 3 items (indices 0 to 2); since
            // 3 is not below 3, the last index, 2, is selected. A saved index of 0 or a single
            // item falls through to index 0.
            if (m_prevSelectedIndex > 0 && m_cmbFRInst.Items.Count > 1)
            {
                if (m_prevSelectedIndex < m_cmbFRInst.Items.Count)
                {
                    m_cmbFRInst.SelectedIndex = m_prevSelectedIndex;
                }
                else
                {
                    m_cmbFRInst.SelectedIndex = m_cmbFRInst.Items.Count - 1;
                }
            }
            else // selected index has not been assigned yet
            {
                m_cmbFRInst.SelectedIndex = 0;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_gbProtFunc.Text = m_assignedNode.Text;
            FillFRSelection();
        }

        /// <summary>
        /// Builds the mode parameter's path from idProt, a segment made of ParameterFR plus the
        /// selected instance and its text, and ParameterFRMod. It writes "active" only when that
        /// parameter exists and is Active and does not already hold it. Without a selection or
        /// config service nothing changes.
        /// </summary>
        private void ActivateFR(String idProt)
        {
            IParameter activeFRModeParam = null;

            ComboBoxItem<long> selectedFR = m_cmbFRInst.SelectedItem as ComboBoxItem<long>;
            if (selectedFR != null)
            {
                if (m_configService != null)
                {
                    String pidFRMod = PathTool.JoinPath(new String[] { idProt, PathSegment.BuildString(m_parameterAccessProfile.ParameterFR, selectedFR.Content, selectedFR.DisplayMember), m_parameterAccessProfile.ParameterFRMod });
                    activeFRModeParam = m_configService.GetParameterById(pidFRMod);
                }
            }
            if (activeFRModeParam != null && activeFRModeParam.Active)
            {
                if (activeFRModeParam.Data.StringValue.Equals("active") == false)
                {
                    activeFRModeParam.Data.StringValue = "active";
                }
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Saved before the refill, because FillFRSelection clears the items and resets the
            // selection.
            m_prevSelectedIndex = m_cmbFRInst.SelectedIndex;
            ActivateFR(m_assignedNode.Name);
            FillFRSelection();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
