/*
 * Builds a tree-node context menu whose only entry opens a dialog for adding an FR. The
 * constructor takes the culture switcher, the "Config" model service and the access profile from
 * the lookup. Each time the menu pops up, the entry is rebuilt and enabled only when the config
 * service reports inactive FRs for the node's name. Clicking it shows a single reused dialog
 * modally over the field control's parent.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.ModelDataService;
using Telnelin.FieldEditor;
using Alrotra.PlutoUI.Fields;
using Telnelin.I18N;
using Telnelin.Services;


#endregion


namespace Alrotra.PlutoUI.Configuration
{
    public class ProtFuncContextMenu : ContextMenu
    {
        #region Properties

        Lookup m_lookup;
        FieldControl m_fieldControl;
	    TreeNode m_assignedNode;
        CultureSwitcher m_cultureSwitcher;
        IModelDataService m_configService;
        ParameterAccessProfile m_parameterAccessProfile;
        #endregion


        #region Construction

        public ProtFuncContextMenu(Lookup lookup, TreeNode assignedNode, FieldControl fieldControl)
        {
            m_lookup = lookup;
            m_fieldControl = fieldControl;
	        m_assignedNode = assignedNode;

            // With a null lookup these three stay null, yet OnPopup reads all of them, so the menu
            // needs a lookup before it is opened.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
        }

        #endregion


        #region Overrides of ContextMenu

        /// <summary>
        /// Generiert einen Kontextmenüeintrag.
        /// </summary>
        protected override void OnPopup(EventArgs e)
        {
            base.OnPopup(e);

            // Clearing first keeps the menu at one entry; without it, every popup would append
            // another item.
            MenuItems.Clear();

            var itemAddFR = new MenuItem(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("AddFR", m_cultureSwitcher.Language));
	        var inactiveFRs = AddFRDlg.GetInactiveFRs( m_configService, m_assignedNode.Name, m_parameterAccessProfile );
            if (inactiveFRs == null || inactiveFRs.Length == 0)
                itemAddFR.Enabled = false; 
            itemAddFR.Click += ShowAddFRDlg_Click;

            MenuItems.Add(itemAddFR);
        }

        private void ShowAddFRDlg_Click(object sender, EventArgs e)
        {
            // The dialog is built on the first click and reused afterwards, so it keeps the node
            // given at construction.
            if (m_addFRDlg == null)
                m_addFRDlg = new AddFRDlg(m_lookup, m_assignedNode);
            m_addFRDlg.ShowDialog(m_fieldControl.Parent);
        }

        AddFRDlg m_addFRDlg;
        #endregion
    }
}
