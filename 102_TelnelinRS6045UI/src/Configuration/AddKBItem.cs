using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;

namespace Telnelin.RS6045UI.Configuration
{
    /// <summary>
    /// Toolbar button of a protective function node (ProtSet) that switches the next inactive bank
    /// on (BankMod "active"); the counterpart of RemoveKBItem. Used by
    /// ProtFuncParamCtrl, ProtFuncContextMenu and AddFPDlg. In a common protective mode
    /// (ConfigModelValidator.IsCommonProtMod) the same bank of the related ProtSet is switched on
    /// too, so both ProtSets keep the same number of active banks.
    /// </summary>
    public class AddKBItem : LeToolStripButton
    {
        private const string ProtModId = "R:1[1].CModAset:1[1].ProtMod";

        private Lookup m_lookup;
        private TreeNode m_assignedNode;
        private IModelDataService m_configService;

        public AddKBItem(Lookup lookup, TreeNode assignedNode)
            : base()
        {
            m_lookup = lookup;
            m_assignedNode = assignedNode;
            Name = "AddKB";
            Alignment = ToolStripItemAlignment.Left;
            if (null != m_lookup)
            {
                CultureSwitcher cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                Text = Resources.ResourceManager.GetString("AddKB", cultureSwitcher != null ? cultureSwitcher.Language : null);
            }
        }

        /// <summary>Enabled while the protective function still has an inactive bank.</summary>
        public void SetEnabled()
        {
            Enabled = m_configService != null && m_assignedNode != null && GetInactiveKBs(m_configService, m_assignedNode.Name).Length > 0;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            AddKBItem_Click(m_configService, m_assignedNode);
            SetEnabled();
        }

        /// <summary>The banks of the ProtSet <paramref name="idProtSet"/> whose BankMod is "inactive".</summary>
        public static ComboBoxItem<long>[] GetInactiveKBs(IModelDataService configService, string idProtSet)
        {
            IParameterSet protSet = configService == null ? null : configService.GetParameterSetById(idProtSet);
            if (protSet == null)
            {
                return new ComboBoxItem<long>[0];
            }
            return (from set in protSet.ParameterSets
                    where set.ID.Path.Last().Scope.Equals("Bank")
                    from param in set.Parameters
                    where param.ID.Item.Equals("BankMod") && param.Data.StringValue.Equals("inactive")
                    select new ComboBoxItem<long>(set.CurrentInstance, set.ID.Path.GetInstanceDisplay("Bank"))).ToArray();
        }

        /// <summary>Switches the first inactive bank of the node's ProtSet on (and its twin in common mode).</summary>
        public static void AddKBItem_Click(IModelDataService configService, TreeNode assignedNode)
        {
            if (configService == null || assignedNode == null)
            {
                return;
            }
            ComboBoxItem<long> first = GetInactiveKBs(configService, assignedNode.Name).FirstOrDefault();
            if (first == null)
            {
                return;
            }
            string idBank = configService.CreateRawPath(assignedNode.Name, "Bank", first.Content);
            ActivateKB(configService, idBank);
            if (IsCommonProtMod(configService))
            {
                Path idBankPath;
                long protSetInstance = GetRelatedProtSetInst(idBank, out idBankPath);
                if (idBankPath != null)
                {
                    string idProtSet = configService.CreateRawPath(idBankPath.GetParentPath().GetParentPath().ToString(), "ProtSet", protSetInstance);
                    ActivateKB(configService, configService.CreateRawPath(idProtSet, "Bank", first.Content));
                }
            }
        }

        private static void ActivateKB(IModelDataService configService, string idBank)
        {
            IParameter bankMod = configService.GetParameterById(PathTool.JoinPath(new string[] { idBank, "BankMod" }));
            if (null != bankMod && bankMod.Active && bankMod.Data.StringValue != "active")
            {
                bankMod.Data.StringValue = "active";
            }
        }

        /// <summary>True when the configured ProtMod is one of the common (dual) modes.</summary>
        public static bool IsCommonProtMod(IModelDataService configService)
        {
            return configService != null && ConfigModelValidator.IsCommonProtMod(configService.GetParameterById(ProtModId));
        }

        /// <summary>
        /// The instance of the ProtSet paired with the one that holds <paramref name="idBank"/>
        /// (1 and 2 form the pair); <paramref name="idBankPath"/> is the bank's path.
        /// </summary>
        public static long GetRelatedProtSetInst(string idBank, out Path idBankPath)
        {
            PathTool.ConvertPath(idBank, out idBankPath);
            if (idBankPath == null)
            {
                return 0;
            }
            long protSetInstance = idBankPath.GetInstance("ProtSet");
            return protSetInstance == 1 ? 2 : 1;
        }
    }
}
