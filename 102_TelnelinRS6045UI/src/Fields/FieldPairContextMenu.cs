using System;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Services;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Context menu of a field pair node (written from its caller FieldControl, in the shape of
    /// 108's FieldPairContextMenu): create an automatic contour, or delete the field pair.
    /// </summary>
    public class FieldPairContextMenu : ContextMenu
    {
        private readonly FieldControl m_fieldControl;
        private readonly FieldTreeNode m_assignedNode;
        private readonly CultureSwitcher m_cultureSwitcher;
        private readonly IModelDataService m_configService;
        private readonly ParameterAccessProfile m_parameterAccessProfile;

        public FieldPairContextMenu(Lookup lookup, TreeNode assignedNode, FieldControl fieldControl)
        {
            m_assignedNode = assignedNode as FieldTreeNode;
            m_fieldControl = fieldControl;
            if (lookup != null)
            {
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                m_configService = ModelServiceSelector.LookFor(lookup, "Config");
                m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
            }
        }

        protected override void OnPopup(EventArgs e)
        {
            base.OnPopup(e);
            MenuItems.Clear();
            MenuItem menuItem = new MenuItem(Properties.Resources.ResourceManager.GetString("CreateAutocontour", m_cultureSwitcher.Language));
            menuItem.Click += m_fieldControl.ShowAutoContourDlg_Click;
            MenuItems.Add(menuItem);
            MenuItems.Add(new MenuItem("-"));
            menuItem = new MenuItem(Properties.Resources.ResourceManager.GetString("DeleteFP", m_cultureSwitcher.Language));
            menuItem.Click += DeleteFieldGroup_Click;
            MenuItems.Add(menuItem);
        }

        public void DeleteFieldGroup_Click(object sender, EventArgs e)
        {
            RemoveFPItem.RemoveFP(m_configService, m_fieldControl, m_assignedNode.FieldRecordIdent, m_cultureSwitcher.Language, m_parameterAccessProfile);
        }
    }
}
