/*
 * A tool strip button tied to one tree node. The constructor takes the config service, the access
 * profile and the localized caption from the lookup. SetEnabled asks AddFPDlg which field pairs of
 * that node are inactive. Clicking shows AddFPDlg modally over the owner's form and then
 * recomputes the enabled state.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.RS6045UI.Fields;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;

namespace Telnelin.RS6045UI.Configuration
{
    /// <summary>
    /// Toolbar button of a bank node that opens AddFPDlg to switch an inactive field pair on.
    /// Used by KBParamCtrl; enabled while the bank has an inactive field pair.
    /// </summary>
    public class AddFPItem : LeToolStripButton
    {
        private readonly Lookup m_lookup;
        private readonly TreeNode m_assignedNode;
        private readonly IModelDataService m_configService;
        private readonly ParameterAccessProfile m_parameterAccessProfile;

        public AddFPItem(Lookup lookup, TreeNode assignedNode)
        {
            m_lookup = lookup;
            m_assignedNode = assignedNode;
            Name = "AddFP";
            Alignment = ToolStripItemAlignment.Left;
            // With a null lookup, the service and profile stay null and Text is never set, so
            // SetEnabled always disables the button.
            if (lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(lookup, "Config");
                m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
                CultureSwitcher cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                Text = Resources.ResourceManager.GetString("AddFP", cultureSwitcher != null ? cultureSwitcher.Language : null);
            }
        }

        public void SetEnabled()
        {
            var inactiveFPs = (m_configService == null || m_assignedNode == null) ? null
                : AddFPDlg.GetInactiveFPs(m_configService, m_assignedNode.Name, m_parameterAccessProfile);
            Enabled = inactiveFPs != null && inactiveFPs.Length > 0;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (AddFPDlg dlg = new AddFPDlg(m_lookup, m_assignedNode))
            {
                dlg.ShowDialog(Owner != null ? Owner.FindForm() : null);
            }
            // The state is recomputed after the dialog closes because the dialog can change which
            // pairs are inactive. Activating the last one disables the button.
            SetEnabled();
        }
    }
}
