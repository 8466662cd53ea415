/*
 * A dialog that lists the protective-field child sets under the assigned configuration node whose
 * mode parameter reads "inactive", and sets the chosen one's mode to "active". OnLoad labels the
 * dialog from the tree node and fills the combo box. Each Add click remembers the selection and
 * activates the chosen set. When AddKBItem reports a common protection mode, it also activates the
 * matching set under the related ProtSet bank. It then refills the list, so the activated entry
 * drops out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.Interop;
using Telnelin.FieldEditor;
using Ixmerix.UIControlLibrary.Utils;
using System.Linq;
using Telnelin.I18N;
using Telnelin.RS6045UI.Configuration;
using Telnelin.Parameter;
using Ixmerix.UIControlLibrary.Properties;

namespace Telnelin.RS6045UI.Fields
{
	public partial class AddFPDlg : ExtendedForm
	{
		/// <summary>
		/// Combo index chosen at the last Add click; -1 before any click, which FillFPSelection
		/// treats like 0 and selects the first item.
		/// </summary>
		private int m_prevSelectedIndex = -1;

		private Lookup m_lookup;
		private TreeNode m_assignedNode;
		private IModelDataService m_configService;
		private CultureSwitcher m_cultureSwitcher;
		private ParameterAccessProfile m_parameterAccessProfile;


		/// <param name="lookup">The lookup.</param>
		/// <param name="assignedNode">The node in the configuration tree, the new <see cref="IFieldProtectionFunctionParameterSet"/> is going to be added to.</param>
		public AddFPDlg(Lookup lookup, TreeNode assignedNode)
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

			// Help
			HelpSupport.BindHelpToControl(this);
			m_cultureSwitcher.ApplyLanguage(this);
		}

		/// <param name="parameterAccessProfile">Specifies the parameter name to use for protective field scope,
		/// and mode</param>
		public static ComboBoxItem<long>[] GetInactiveFPs(IModelDataService configService, string id, ParameterAccessProfile parameterAccessProfile)
		{
			IEnumerable<ComboBoxItem<long>> inactiveFPs = null;
			// Returns null when no parameter set has this id; otherwise an array, possibly empty.
			IParameterSet parameterSet = configService.GetParameterSetById(id);

			if (parameterSet != null)
			{
				// Keeps child sets whose last path segment has the protective-field scope, pairing
				// each with every one of its parameters.
				var allFPs = from childSet in parameterSet.ParameterSets
							 where childSet.ID.Path.Last<PathSegment>().Scope == parameterAccessProfile.ParameterFR
							 from param in childSet.Parameters
						     select new {childSet, param};

				// Deferred query: it runs only when ToArray is called on return. Each item carries
				// the child's instance number as content and its path display text.
				var inactiveFPsQuery = from fpData in allFPs
									   where fpData.param.ID.Item == parameterAccessProfile.ParameterFRMod
												&& fpData.param.Data.StringValue == "inactive"
									   select new ComboBoxItem<long>(fpData.childSet.CurrentInstance, 
										   fpData.childSet.ID.Path.GetInstanceDisplay(parameterAccessProfile.ParameterFR));

				inactiveFPs = inactiveFPsQuery;
			}

			return inactiveFPs?.ToArray();
		}

		private void FillFPSelection()
		{
			m_cmbFPInst.Items.Clear();
			ComboBoxItem<long>[] inactiveFPs = GetInactiveFPs(m_configService, m_assignedNode.Name, m_parameterAccessProfile);
			if (inactiveFPs != null)
			{
				m_cmbFPInst.Items.AddRange(inactiveFPs);
			}

			if (m_cmbFPInst.Items.Count > 0)
			{
				m_btnAdd.Enabled = true;
			}
			else
			{
				// The placeholder is a plain string, not a ComboBoxItem, so ActivateFP's cast
				// yields null and an Add does nothing.
				m_cmbFPInst.Items.Add(Resources.ResourceManager.GetString("EmptyItem",
					m_cultureSwitcher.Language));
				m_btnAdd.Enabled = false;
			}


			// Restores the earlier position, clamped to the new list: a previous index of 3 with 3
			// items left selects index 2.
			if (m_prevSelectedIndex <= 0 || m_cmbFPInst.Items.Count <= 1)
			{
				m_cmbFPInst.SelectedIndex = 0;
			}
			else
			{
				if (m_prevSelectedIndex >= m_cmbFPInst.Items.Count)
				{
					m_cmbFPInst.SelectedIndex = m_cmbFPInst.Items.Count - 1;
				}
				else
				{
					m_cmbFPInst.SelectedIndex = m_prevSelectedIndex;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Group box shows the parent node's text, so the assigned node must have a parent.
			m_gbProtFunc.Text = m_assignedNode.Parent.Text;
			m_lblKBank.Text = m_assignedNode.Text;

			FillFPSelection();
		}

		private void ActivateFP(string idBank)
		{
			IParameter fpMode = null;

			var selectedItem = m_cmbFPInst.SelectedItem as ComboBoxItem<long>;
			if (selectedItem != null && m_configService != null)
			{
				// The mode parameter id is the bank id, then a segment built from scope, instance
				// and display text, then the mode parameter name.
				string idFPMod = PathTool.JoinPath(idBank, PathSegment.BuildString(m_parameterAccessProfile.ParameterFR,
					selectedItem.Content, selectedItem.DisplayMember), m_parameterAccessProfile.ParameterFRMod);

				fpMode = m_configService.GetParameterById(idFPMod);
			}

			// Writes only when the parameter is active and not already set.
			if (fpMode != null && fpMode.Active && fpMode.Data.StringValue != "active")
			{
				fpMode.Data.StringValue = "active";
			}
		}

		private void BtnAdd_Click(object sender, EventArgs e)
		{
			// Saved before the refill so the combo can stay near the same position.
			m_prevSelectedIndex = m_cmbFPInst.SelectedIndex;
			ActivateFP(m_assignedNode.Name);
			if (AddKBItem.IsCommonProtMod(m_configService))
			{
				// remember related ProtSet instance
				Path idBankPath;
				long protSetInstance = AddKBItem.GetRelatedProtSetInst(m_assignedNode.Name, out idBankPath); 
			
				// ProtSet path hangs two levels above the bank path, with the related instance
				// number.
				string idProtSet = m_configService.CreateRawPath(idBankPath.GetParentPath().GetParentPath().ToString(),
					"ProtSet", protSetInstance);

				// Takes the first "Bank"-scoped segment so the same bank can be found beneath the
				// ProtSet.
				PathSegment idBankSeg = idBankPath.Where(segment => segment.Scope == "Bank").FirstOrDefault();
				if (!string.IsNullOrEmpty(idProtSet) && idBankSeg != null)
				{
					string idBank = PathTool.JoinPath(idProtSet, idBankSeg.ToString());
					ActivateFP(idBank);
				}
			}
			FillFPSelection();
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
