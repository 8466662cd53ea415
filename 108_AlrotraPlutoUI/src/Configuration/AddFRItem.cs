/*
 * A tool strip button tied to one protection function node, where the node's Name identifies the
 * function, that adds an inactive field record through AddFRDlg. SetEnabled asks
 * AddFRDlg.GetInactiveFRs for that function's inactive records and enables the button only when
 * there is at least one. A click shows the dialog modally and reuses one dialog instance. After
 * the dialog closes, the button checks its state again.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Alrotra.PlutoUI.Fields;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// Tool strip button of a protection function that adds one of its inactive field records
    /// (the AddFRDlg the context menu shows too).
    /// </summary>
    public class AddFRItem : LeToolStripButton
    {
        private readonly Lookup m_lookup;
        private readonly TreeNode m_assignedNode;
        private readonly IModelDataService m_configService;
        private readonly ParameterAccessProfile m_parameterAccessProfile;
        private AddFRDlg m_addFRDlg;

        public AddFRItem(Lookup lookup, TreeNode assignedNode)
        {
            m_lookup = lookup;
            m_assignedNode = assignedNode;
            Name = "AddFR";
            Alignment = ToolStripItemAlignment.Left;
            if (lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(lookup, "Config");
                m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
                CultureSwitcher cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                // With a null Lookup the services and the Text stay unset.
                Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("AddFR", cultureSwitcher != null ? cultureSwitcher.Language : null);
            }
            Click += AddFRItem_Click;
        }

        /// <summary>
        /// Enabled while the protection function has an inactive field record to add.
        /// </summary>
        public void SetEnabled()
        {
            // A missing service, a missing node, a null result or an empty result all disable the
            // button.
            var inactiveFRs = (m_configService == null || m_assignedNode == null) ? null
                : AddFRDlg.GetInactiveFRs(m_configService, m_assignedNode.Name, m_parameterAccessProfile);
            Enabled = inactiveFRs != null && inactiveFRs.Length > 0;
        }

        private void AddFRItem_Click(object sender, EventArgs e)
        {
            // The dialog is created on the first click and reused afterwards, always for the node
            // given at construction.
            if (m_addFRDlg == null)
                m_addFRDlg = new AddFRDlg(m_lookup, m_assignedNode);
            // The form holding the tool strip becomes the dialog's owner, or there is no owner
            // when the button is on no strip.
            m_addFRDlg.ShowDialog(Owner != null ? Owner.FindForm() : null);
            // The dialog may have activated a record, so the state is checked again once it
            // closes.
            SetEnabled();
        }
    }
}
