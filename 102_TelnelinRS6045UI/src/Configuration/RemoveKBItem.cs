/*
 * Provides a toolbar button that removes a bank from the configuration tied to a tree node. The
 * constructor takes the culture switcher and the "Config" model service from the lookup, and a
 * click passes the node's Name as the bank set id and its Text as the display name to RemoveKB.
 * RemoveKB asks IsDirectRemoveable first, then asks the user to confirm. Removal does not delete
 * anything: it sets the bank's BankMod parameter to "inactive".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.LogService;
using log4net;
using Ixmerix.UIControlLibrary;
using System.Globalization;

namespace Telnelin.RS6045UI.Configuration
{
    public class RemoveKBItem : LeToolStripButton
    {
        private Lookup m_lookup;
        /// <summary>
        /// The tree node this button acts on. Its Name is used as the bank set id and its Text
        /// appears in the confirmation message.
        /// </summary>
        private TreeNode m_assignedNode;

        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_configService;

        public RemoveKBItem (Lookup lookup, TreeNode assignedNode)
            : base ()
        {
            m_lookup = lookup;
            m_assignedNode = assignedNode;

            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Image = Resources.DeleteBank32;

            if (null != m_lookup)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher> ();

                m_configService = ModelServiceSelector.LookFor (m_lookup, "Config");
            }

            Text = Resources.ResourceManager.GetString ("DeleteKB", m_cultureSwitcher.Language);
        }

        protected override void OnClick (EventArgs e)
        {
            base.OnClick (e);

            RemoveKB (m_configService, m_assignedNode.Name, m_assignedNode.Text, m_cultureSwitcher.Language);
        }

        /// <summary>
        /// Turns the id into a path and allows removal only when its "Bank" instance is above 1.
        /// For example, Bank 1 gives false and Bank 2 gives true, and an id that yields no path
        /// also gives false.
        /// </summary>
        public static bool IsKBRemovable (string idBankSet)
        {
            bool isRemovable = false;

            Path path;
            PathTool.ConvertPath (idBankSet, out path);
            if (null != path)
            {
                long bank = path.GetInstance ("Bank");
                if (1 < bank)
                {
                    isRemovable = true;
                }
            }

            return isRemovable;
        }

        public static bool IsDirectRemoveable (IModelDataService configService, string idBankSet)
        {
            bool isRemovable = false;
            // Without a config service, nothing is ever removable.
            if (null == configService)
            {
                return isRemovable;
            }

            IParameterSet bankSet2Remove = configService.GetParameterSetById (idBankSet);
            if (null != bankSet2Remove)
            {
                // Gathers sibling sets under the same parent whose last path scope is "Bank",
                // whose instance is higher than this one, and whose BankMod parameter is "active".
                var bankMods = bankSet2Remove.Parent.ParameterSets
                    .Where (set => set.ID.Path.Last().Scope.Equals ("Bank") && (set.CurrentInstance > bankSet2Remove.CurrentInstance))
                    .SelectMany (set => set.Parameters, (set, parameter) => new {set, parameter})
                    .Where (b => b.parameter.ID.Item.Equals ("BankMod") && b.parameter.Data.StringValue.Equals ("active"))
                    .Select (b => b.set);

                // Removal is allowed only if no later bank is active. For example, with banks 1, 2
                // and 3 all active, removing bank 2 is denied and removing bank 3 is allowed.
                if (bankMods.Count () == 0)
                {
                    isRemovable = true;
                }
            }

            return isRemovable;
        }

        internal static void RemoveKB (IModelDataService configService, string idBankSet, string name, CultureInfo language)
        {
            // When removal is denied, the user gets an information message and the configuration
            // is left unchanged.
            if (false == RemoveKBItem.IsDirectRemoveable (configService, idBankSet))
            {
                MessageBox.Show (Resources.ResourceManager.GetString ("MsgDeleteKBDenied", language), Resources.ResourceManager.GetString ("DeleteKB", language), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show (string.Format (Resources.ResourceManager.GetString ("MsgDeleteKB", language), name), Resources.ResourceManager.GetString ("DeleteKB", language), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (null != configService)
            {
                // The BankMod parameter id is the bank set id joined with "BankMod".
                string idBankMod = PathTool.JoinPath (new string[] {idBankSet, "BankMod"});
                IParameter bankMod = configService.GetParameterById (idBankMod);
                // Only an existing BankMod that is currently active gets switched to "inactive",
                // and that is what marks the bank as removed.
                if (null != bankMod && bankMod.Active)
                {
                    bankMod.Data.StringValue = "inactive";
                }
            }
        }
    }
}
