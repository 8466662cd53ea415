/*
 * Shows one grid row for each available output signal parameter of the output module set, and lets
 * the user choose each port's function group and function. Rows are first laid out as outputs.
 * When the control is attached to a parent, UpdateContent re-evaluates every row through
 * EASignalValidator: ports used as EDM inputs or for FP activation become read-only input rows,
 * and the rest get editable combo boxes built from the signal's enumeration. A committed combo
 * choice is written straight into the parameter's Data.StringValue, and change events from the
 * event client refill the matching row. Signals whose assigned value is no longer available are
 * collected during a refresh and reported afterwards in a warning box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.RS6045.ModelDesc;
using Alrotra.RS.Common;
using Telnelin.FieldEditor;
using Telnelin.Common.Utils;
using Telnelin.UIControlLibrary;


namespace Telnelin.RS6045UI.Configuration
{
	public class EAParamCtrl : DtmAppContent
	{
		#region ColumnnsName

		/// <summary>
		/// Column names serve as cell indexers and as switch labels in the event handlers, so each
		/// must equal the Name given to its column in InitializeComponent.
		/// </summary>
		private const string ColNamePort = "ColPort";
		private const string ColNameDirection = "ColDirection";
		private const string ColNameFunctionGroup = "ColFunctionGroup";
		private const string ColNameFunction = "ColFunction";

		#endregion ColumnnsName

		/// <summary>
		/// Bound as DisplayMember and ValueMember on every combo cell whose DataSource holds
		/// ComboBoxItem objects, so these must stay the names of ComboBoxItem's display and content
		/// properties.
		/// </summary>
		private const string DisplayMember = "DisplayMember";
		private const string Content = "Content";

		#region Controls

		private LeDataGridView m_tblEAUsage;

		#endregion Controls

		/// <summary>
		/// Current row of the grid, kept by TblEAUsage_SelectionChanged; every Set* method compares
		/// rows to it by reference, so only this row's combo cells get the selected style and
		/// drop-down button.
		/// </summary>
		private DataGridViewRow m_selRow = null;
		private DataGridViewTextBoxColumn ColPort;
		private DataGridViewImageColumn ColDirection;
		private DataGridViewComboBoxColumn ColFunctionGroup;
		private DataGridViewComboBoxColumn ColFunction;

		#region Services

		private EASignalValidator m_eaSignalValidator;
		/// <summary>
		/// Refreshed at the start of each UpdateContent and passed to InspectFPActivation for ports
		/// EA3 and EA4; it is null until the first UpdateContent.
		/// </summary>
		private Telnelin.Parameter.IParameter[] m_sigSrcUsingEA = null;

		#endregion Services

		private Telnelin.Services.Lookup m_lookup;
		private Telnelin.ModelDataService.IModelDataService m_configService;
		private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
		private EventClient m_eventClient;
		private Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile;
		/// <summary>
		/// Names of signals assigned to a port but currently unavailable, filled while the combos
		/// are rebuilt; UpdateContent clears it first, so only entries gathered during its own
		/// refresh get reported.
		/// </summary>
		private List<string> m_missingSignals = new List<string>();
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		protected log4net.ILog m_logger;
		public LeDataGridView TblEAUsage
		{
			get { return m_tblEAUsage; }
		}

		/// <summary>
		/// The order matters: services are looked up before InitializeAssistence and the validator
		/// uses them, the cell templates are swapped before any row exists, and the validator must
		/// exist before InitializeRows because filling the combos queries it.
		/// </summary>
		public EAParamCtrl(Telnelin.Services.Lookup lookup)
			: base(lookup)
		{
			this.m_lookup = lookup;

			if (m_lookup != null)
			{
				m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
				m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
				m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
				this.m_logger = m_lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(this.GetType().Name);
				m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
			}
			InitializeComponent();
			InitAssistence();

			// Only rows added after this point get EAUTComboBoxCell instances, so it has to come
			// before InitializeRows.
			ColFunctionGroup.CellTemplate = new EAUTComboBoxCell();
			ColFunction.CellTemplate = new EAUTComboBoxCell();

			m_eaSignalValidator = new EASignalValidator(m_configService, m_parameterAccessProfile);

			InitializeRows();

			// Applied after the rows are built so the whole control, including the grid, is
			// switched to the current language.
			m_cultureSwitcher.ApplyLanguage(this);

			// Handling DataError replaces the grid's default error dialog, for example when a cell
			// value does not match its newly replaced list; the problem is only logged.
			this.m_tblEAUsage.DataError += new DataGridViewDataErrorEventHandler(m_tblEAUsage_DataError);
		}


		#region Assistence

		/// <summary>
		/// Back and next navigation targets; their tree nodes are resolved in OnParentChanged, and
		/// a button stays disabled while its node is null.
		/// </summary>
		AssistenceReference m_successor;
		AssistenceReference m_predecessor;

		private void InitAssistence()
		{
			// The predecessor is bank 1 of protection set 1 under the module set root; the
			// successor is entry 1 of the ParameterFR child beneath that bank.
			String predecessorId = m_configService.CreateRawPath(m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet", 1), "Bank", 1);
			m_predecessor = new AssistenceReference(predecessorId);
			m_predecessor.Button = new BtnBack(m_cultureSwitcher.Language);
			m_predecessor.Button.Click += new EventHandler(m_predecessor.BtnAssistence_Click);
			m_successor = new AssistenceReference(m_configService.CreateRawPath(predecessorId, m_parameterAccessProfile.ParameterFR, 1));
			m_successor.Button = new BtnNext(m_cultureSwitcher.Language);
			// The next button uses BtnNext_Click, which also shows an info box, while the back
			// button calls the reference's own handler directly.
			m_successor.Button.Click += new System.EventHandler(BtnNext_Click);
		}
		#endregion

		/// <summary>
		/// Logs column, row and error context without changing the event arguments, so the grid
		/// neither throws nor shows its own dialog.
		/// </summary>
		private void m_tblEAUsage_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			if (m_logger != null)
			{
				m_logger.WarnFormat("Spalte: {0} Zeile: {1} Fehler: {2}", e.ColumnIndex, e.RowIndex, e.Context.ToString());
			}
		}

		/// <summary>
		/// Builds one row per available parameter whose ID item is "Signal" in each port set. The
		/// row Tag keeps the parameter path and the port cell Tag keeps the display order used for
		/// sorting. If the module set is not found, the grid stays empty.
		/// </summary>
		private void InitializeRows()
		{
			int rowIndex = 0;
			DataGridViewRow row = null;
			this.m_tblEAUsage.Rows.Clear();
			string outputModSetId = m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "OutpModASet", 1);
			Telnelin.Parameter.IParameterSet paramSet = m_configService.GetParameterSetById(outputModSetId);
			if (paramSet == null)
			{
				return;
			}

			foreach (IParameterSet portParamSet in paramSet.ParameterSets)
			{
				foreach (IParameter param in portParamSet.Parameters)
				{
					if (param.IsAvailable() && param.ID.Item.Equals("Signal"))
					{
						rowIndex = m_tblEAUsage.Rows.Add();
						// Guards against an index outside the row collection before the row is
						// read.
						if (rowIndex >= 0 && rowIndex < m_tblEAUsage.Rows.Count)
						{
							row = m_tblEAUsage.Rows[rowIndex];
							if (row != null)
							{
								row.Tag = param.ID;
								row.Cells[ColNamePort].Value = portParamSet.Name;
								row.Cells[ColNamePort].Tag = portParamSet.DisplayOrder;
								// Every row starts as an output row; DisplayPortUsage switches
								// some to inputs later.
								AdjustOutputUsage(row);
							}
						}
					}
				}
			}
			this.m_tblEAUsage.Sort(new EAComparer());
		}

		/// <summary>
		/// Orders rows by the display order stored in the port cell Tag, which must be a boxed int
		/// or the cast throws; an argument that is not a row counts as 0. Example: tags 3 and 1
		/// give 3 - 1 = 2, so the row tagged 1 comes first.
		/// </summary>
		private class EAComparer : System.Collections.IComparer
		{
			#region IComparer-interface
			public int Compare(object lhs, object rhs)
			{
				int lhsDisplayOrder = 0, rhsDisplayOrder = 0;
				DataGridViewRow row = lhs as DataGridViewRow;
				if (row != null)
				{
					lhsDisplayOrder = (int)row.Cells[ColNamePort].Tag;
				}
				if ((row = rhs as DataGridViewRow) != null)
				{
					rhsDisplayOrder = (int)row.Cells[ColNamePort].Tag;
				}
				return lhsDisplayOrder - rhsDisplayOrder;
			}
			#endregion IComparer-Interface
		}

		/// <summary>
		/// Chooses input or output layout per row from the scope of the last path element. EA1 and
		/// EA2 become EDM inputs (OSSD_A, OSSD_B) when EDM sets 1 and 2 are active. EA3 and EA4
		/// become FP-activation inputs when any signal source uses them. Every other case falls
		/// through to the output layout.
		/// </summary>
		private void DisplayPortUsage()
		{
			ParameterPath id = null;
			foreach (DataGridViewRow row in m_tblEAUsage.Rows)
			{
				id = row.Tag as ParameterPath;
				if (id != null)
				{
					string scope = id.Path.Last().Scope;
					bool eaIsActive = false;
					switch (scope)
					{
						case "EA1":
							eaIsActive = m_eaSignalValidator.IsEDMActive("EDMset1");
							if (eaIsActive)
							{
								AdjustInputUsage(row, eEDMItems.OSSD_A);
								// continue skips the AdjustOutputUsage call below, which would
								// otherwise overwrite the input layout.
								continue;
							}
							break;
						case "EA2":
							eaIsActive = m_eaSignalValidator.IsEDMActive("EDMset2");
							if (eaIsActive)
							{
								AdjustInputUsage(row, eEDMItems.OSSD_B);
								continue;
							}
							break;
						case "EA3":
						case "EA4":
							string[] fpActivation = m_eaSignalValidator.InspectFPActivation(m_sigSrcUsingEA, scope);
							// An empty or null result means the port is not used for FP
							// activation, so the row stays an output.
							if (fpActivation != null && fpActivation.Count() > 0)
							{
								AdjustInputUsage(
									row,
									DisplayFPActivationShort(fpActivation),
									DisplayFPActivation(fpActivation));
								continue;
							}
							break;
					}
					AdjustOutputUsage(row);
				}
			}
		}

		/// <summary>
		/// Cell text lists at most three entries. Example: P1, P2, P3, P4 gives "P1, P2, P3 ..."
		/// while three or fewer are all listed; the tooltip gets the full list.
		/// </summary>
		private string DisplayFPActivationShort(IEnumerable<string> portUsage)
		{
			const string message = " ...";
			string shortDescription;
			if (portUsage.Count() > 3)
			{
				shortDescription = DisplayFPActivation(portUsage.Take(3));
				shortDescription += message;
			}
			else
			{
				shortDescription = DisplayFPActivation(portUsage);
			}
			return shortDescription;
		}

		/// <summary>
		/// Joins the entries with ", "; an empty sequence gives an empty string.
		/// </summary>
		private string DisplayFPActivation(IEnumerable<string> portUsage)
		{
			StringBuilder sb = new StringBuilder(100);
			foreach (string port in portUsage)
			{
				if (sb.Length > 0)
				{
					sb.Append(", ");
				}
				sb.Append(port);
			}
			return sb.ToString();
		}

		#region EventHandling
		/// <summary>
		/// The app panel's parent is read before navigating and then used as owner of the message
		/// box shown after the switch.
		/// </summary>
		void BtnNext_Click(object sender, EventArgs e)
		{
			Control parent = m_parentAppPanel.Parent;
			m_successor.BtnAssistence_Click(sender, e);
			MessageBox.Show(parent,
				Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgLeaveAssistence", m_cultureSwitcher.Language),
				Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgLeaveAssistenceCaption", m_cultureSwitcher.Language),
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void SetBtnAssistenceEnabled(AssistenceReference reference)
		{
			if (reference == null) return;

			if (reference.Node != null)
			{
				reference.Button.Enabled = true;
			}
			else
			{
				reference.Button.Enabled = false;
			}
		}

		/// <summary>
		/// On attach, the predecessor node is searched in the whole tree and the successor only
		/// among the predecessor's direct children. The buttons are added to the action area, the
		/// content is refreshed, and the change handler is subscribed. On detach it is removed
		/// again; a new delegate for the same target and method compares equal, so the removal
		/// works.
		/// </summary>
		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.Parent != null)
			{

				if (AssignedNode != null)
				{
					m_predecessor.Node = (from n in AssignedNode.TreeView.Nodes.Find(m_predecessor.Name, true) select n).FirstOrDefault();
					m_successor.Node = null;
					if (m_predecessor.Node != null)
					{
						m_successor.Node = (from n in m_predecessor.Node.Nodes.Find(m_successor.Name, false) select n).FirstOrDefault();
					}
				}

				if (m_parentAppPanel != null && m_parentAppPanel.ActionArea != null)
				{
					m_parentAppPanel.ActionArea.Controls.Add(m_successor.Button);
					SetBtnAssistenceEnabled(m_successor);
					m_parentAppPanel.ActionArea.Controls.Add(m_predecessor.Button);
					SetBtnAssistenceEnabled(m_predecessor);
					m_parentAppPanel.ActionArea.Show();
				}

				UpdateContent();
				m_eventClient.Config_ParameterValueChanged += new Action<IParameter>(Parameter_ValueChanged);
			}
			else
			{
				m_eventClient.Config_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
			}
		}

		/// <summary>
		/// The signal sources must be fetched before DisplayPortUsage reads them. The deduplicated
		/// missing names are copied by ToArray and shown via BeginInvoke, so the warning appears
		/// after the current refresh has finished; clearing the list afterwards does not affect
		/// that copy.
		/// </summary>
		public void UpdateContent()
		{
			this.m_sigSrcUsingEA = m_eaSignalValidator.GetSigSrcUsingEA();
			m_missingSignals.Clear();
			DisplayPortUsage();
			if (m_missingSignals.Count > 0)
			{
				this.BeginInvoke(new Action<string[]>(NotifyMissingSignals), new object[] { m_missingSignals.Distinct().ToArray() });
				m_missingSignals.Clear();
			}
		}

		/// <summary>
		/// Reacts only when the changed parameter is the signal of a row, then rebuilds the row's
		/// group and function combos from its new value.
		/// </summary>
		private void Parameter_ValueChanged(IParameter param)
		{
			DataGridViewRow eaUsageRow = GetRowById(param.ID.RawPath);
			if (eaUsageRow == null)
			{
				return;
			}
			eOutFunctionGroup availableFunctionGroup = GetFunctionGroupFromSignal(param);
			OutFunctionGroupMap map = CreateOutFunctionGroupMap(param);
			SetOutFunctionGroup(eaUsageRow, map, param, availableFunctionGroup);
			SetOutFunction(eaUsageRow, map, param, availableFunctionGroup);
		}

		/// <summary>
		/// Linear search by raw path over the row Tags; null if no row matches.
		/// </summary>
		private DataGridViewRow GetRowById(string id)
		{
			ParameterPath pathInTag = null;
			foreach (DataGridViewRow row in m_tblEAUsage.Rows)
			{
				pathInTag = row.Tag as ParameterPath;
				if (pathInTag != null && pathInTag.RawPath.Equals(id))
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// EDM input: direction icon set to input, group fixed to EDM, and function showing the
		/// enum name's localized resource text.
		/// </summary>
		private void AdjustInputUsage(DataGridViewRow row, eEDMItems eDMItem)
		{
			SetDirection(row, eIODirection.Input);
			SetInFunctionGroup(row, eInFunctionGroup.EDM);
			string functionDescriptor = Enum.GetName(typeof(eEDMItems), eDMItem);
			ComboBoxItem<string> cmbItem = new ComboBoxItem<string>(functionDescriptor, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString(functionDescriptor, m_cultureSwitcher.Language));
			SetInFunction(row, cmbItem, null);
		}

		/// <summary>
		/// FP-activation text serves as both key and display text, since it is built at runtime and
		/// has no resource entry.
		/// </summary>
		private void AdjustInputUsage(DataGridViewRow row, string text, string toolTipText)
		{
			SetDirection(row, eIODirection.Input);
			SetInFunctionGroup(row, eInFunctionGroup.FPActivation);
			ComboBoxItem<string> cmbItem = new ComboBoxItem<string>(text, text);
			SetInFunction(row, cmbItem, toolTipText);
		}

		private void AdjustOutputUsage(DataGridViewRow row)
		{
			SetDirection(row, eIODirection.Output);

			// Determine the parameter (output signal) the port is linked to
			IParameter outputMod = ReadOutputMod(row);
			eOutFunctionGroup defaultFunctionGroup = GetFunctionGroupFromSignal(outputMod);
			OutFunctionGroupMap map = CreateOutFunctionGroupMap(outputMod);
			SetOutFunctionGroup(row, map, outputMod, defaultFunctionGroup);
			SetOutFunction(row, map, outputMod, defaultFunctionGroup);
		}

		/// <summary>
		/// Finds the group by checking which enum has a member named like the signal value, in the
		/// order A, B, device functions, diagnosis. Any other value, "inactive" included, maps to
		/// Inactive. Example: "RFL2" gives DeviceFunctions.
		/// </summary>
		private eOutFunctionGroup GetFunctionGroupFromSignal(IParameter param)
		{
			eOutFunctionGroup functionGroup = eOutFunctionGroup.Inactive;
			string signalName = param.Data.StringValue;
			if (Enum.GetNames(typeof(EASignalValidator.eProtFuncA)).Contains(signalName))
			{
				functionGroup = eOutFunctionGroup.ProtectionFunctionA;
			}
			else if (Enum.GetNames(typeof(EASignalValidator.eProtFuncB)).Contains(signalName))
			{
				functionGroup = eOutFunctionGroup.ProtectionFunctionB;
			}
			else if (Enum.GetNames(typeof(eDeviceFunctions)).Contains(signalName))
			{
				functionGroup = eOutFunctionGroup.DeviceFunctions;
			}
			else if (Enum.GetNames(typeof(eDiagnostic)).Contains(signalName))
			{
				functionGroup = eOutFunctionGroup.Diagnosis;
			}
			return functionGroup;
		}

		/// <summary>
		/// Returns null when the row has no path Tag or there is no config service.
		/// </summary>
		private IParameter ReadOutputMod(DataGridViewRow row)
		{
			IParameter outputMod = null;

			ParameterPath id = null;
			if (row != null)
			{
				id = row.Tag as ParameterPath;
			}
			if (id != null && m_configService != null)
			{
				outputMod = m_configService.GetParameterById(id.ToString());
			}
			return outputMod;
		}

		/// <summary>
		/// The Tag records the direction while the image shows it; ValueIsIcon is false because the
		/// resources are set as images.
		/// </summary>
		private void SetDirection(DataGridViewRow row, eIODirection direction)
		{
			DataGridViewImageCell cell = row.Cells[ColNameDirection] as DataGridViewImageCell;
			if (cell != null)
			{
				cell.ValueIsIcon = false;
				cell.Tag = direction;
				if (direction == eIODirection.Input)
				{
					cell.Value = Telnelin.RS6045UI.Properties.Resources.DigInput;
				}
				else
				{
					cell.Value = Telnelin.RS6045UI.Properties.Resources.DigOutput;
				}
			}
		}

		/// <summary>
		/// Keeps the parameter enumeration values whose StringValue equals a member name of T, in
		/// the enumeration's order, shown by the value's Name. Values with no matching member and
		/// members with no matching value are dropped. The query is deferred and runs again each
		/// time it is enumerated.
		/// </summary>
		private IEnumerable<ComboBoxItem<EnumItem>> GetFunctionsByFunctionGroup<T>(EnumParameterClass enumeration) where T : struct, IComparable
		{
			return
				enumeration.Enumeration.Values.Join(Enum.GetNames(typeof(T)),
					                                value => value.StringValue,
					                                signal => signal,
					                                (value, signal) => new { Item = value, Signal = signal })
				.Select(value => new ComboBoxItem<EnumItem>(value.Item, value.Item.Name));
		}

		/// <summary>
		/// Builds one item list per group in the order of eOutFunctionGroup. Inactive holds only
		/// values whose StringValue is "inactive". A group with no matching values is left out of
		/// the map, so it cannot be offered in the group combo.
		/// </summary>
		private OutFunctionGroupMap CreateOutFunctionGroupMap(IParameter outputMod)
		{
			OutFunctionGroupMap map = new OutFunctionGroupMap(Enum.GetNames(typeof(eOutFunctionGroup)).Count());
			IEnumerable<ComboBoxItem<EnumItem>> availableOutFunctions = null;
			var enumeration = outputMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
			foreach (eOutFunctionGroup functionKey in Enum.GetValues(typeof(eOutFunctionGroup)))
			{
				switch (functionKey)
				{
					case eOutFunctionGroup.ProtectionFunctionA:
						availableOutFunctions = GetFunctionsByFunctionGroup<EASignalValidator.eProtFuncA>(enumeration);
						break;
					case eOutFunctionGroup.ProtectionFunctionB:
						availableOutFunctions = GetFunctionsByFunctionGroup<EASignalValidator.eProtFuncB>(enumeration);
						break;
					case eOutFunctionGroup.DeviceFunctions:
						availableOutFunctions = GetFunctionsByFunctionGroup<eDeviceFunctions>(enumeration);
						break;
					case eOutFunctionGroup.Diagnosis:
						availableOutFunctions = GetFunctionsByFunctionGroup<eDiagnostic>(enumeration);
						break;
					case eOutFunctionGroup.Inactive:
					default:
						availableOutFunctions = (from value in enumeration.Enumeration.Values where value.StringValue.Equals("inactive") select new ComboBoxItem<EnumItem>(value, value.Name));
						break;
				}
				if (availableOutFunctions != null && availableOutFunctions.Count() > 0)
				{
					map.Add(functionKey, availableOutFunctions.ToArray());
				}
			}
			return map;
		}

		/// <summary>
		/// The cell value is the group's enum name, matching the Content of the items built by
		/// FillCmbOutFunctionGroup. If the cell is being edited, the editing control keeps its own
		/// selection, so the new value is also pushed into it.
		/// </summary>
		private void SetOutFunctionGroup(DataGridViewRow row, OutFunctionGroupMap outFunctionGroupMap, IParameter outputMod, eOutFunctionGroup selectedItem)
		{
			DataGridViewComboBoxCell cmbCell = row.Cells[ColNameFunctionGroup] as DataGridViewComboBoxCell;
			if (cmbCell == null) { return; }

			FillCmbOutFunctionGroup(cmbCell, outFunctionGroupMap, outputMod, selectedItem);
			cmbCell.Value = Enum.GetName(typeof(eOutFunctionGroup), selectedItem);
			cmbCell.ReadOnly = false;

			if (cmbCell.IsInEditMode)
			{
				DataGridViewComboBoxEditingControl editControl = m_tblEAUsage.EditingControl as DataGridViewComboBoxEditingControl;
				if (editControl != null)
				{
					editControl.SelectedValue = cmbCell.Value;
				}
			}

			if (object.ReferenceEquals(row, m_selRow))
			{
				SetCmbSelectedCellStyle(cmbCell);
			}
		}

		/// <summary>
		/// Each map key becomes a localized item. Protection group A or B is dropped when
		/// protection set 1 or 2 is unavailable. If that group is the row's current one it is kept,
		/// so the cell value still matches, and the signal's name is recorded as missing.
		/// </summary>
		private void FillCmbOutFunctionGroup(DataGridViewComboBoxCell cmbCell, OutFunctionGroupMap outFunctionGroupMap,
			IParameter outputMod, eOutFunctionGroup selectedItem)
		{
			cmbCell.Value = null;
			cmbCell.DataSource = null;

			cmbCell.ValueType = typeof(ComboBoxItem<string>);
			cmbCell.DisplayMember = DisplayMember;
			cmbCell.ValueMember = Content;

			List<ComboBoxItem<string>> cmbItemsList = new List<ComboBoxItem<string>>(7);

			foreach (eOutFunctionGroup key in outFunctionGroupMap.Keys)
			{
				if (key == eOutFunctionGroup.ProtectionFunctionA && !m_eaSignalValidator.IsProtSetAvailable(1))
				{
					if (selectedItem != eOutFunctionGroup.ProtectionFunctionA || outputMod == null || m_missingSignals == null)
					{
						continue;
					}
					EnumParameterClass enumeration = outputMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
					m_missingSignals.Add(enumeration.Data2Item(outputMod.Data).Name);
				}
				else if (key == eOutFunctionGroup.ProtectionFunctionB && !m_eaSignalValidator.IsProtSetAvailable(2))
				{
					if (selectedItem != eOutFunctionGroup.ProtectionFunctionB || outputMod == null || m_missingSignals == null)
					{
						continue;
					}
					EnumParameterClass enumeration = outputMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
					m_missingSignals.Add(enumeration.Data2Item(outputMod.Data).Name);
				}
				string functionDescriptor = Enum.GetName(typeof(eOutFunctionGroup), key);
				var cmbItem = new ComboBoxItem<string>(functionDescriptor, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString(functionDescriptor, m_cultureSwitcher.Language));
				cmbItemsList.Add(cmbItem);
			}
			cmbCell.DataSource = cmbItemsList.ToArray();
		}

		/// <summary>
		/// An input row's group cell holds exactly one read-only item, so the combo only shows the
		/// fixed group.
		/// </summary>
		private void SetInFunctionGroup(DataGridViewRow row, eInFunctionGroup selectedItem)
		{
			DataGridViewComboBoxCell cmbCell = row.Cells[ColNameFunctionGroup] as DataGridViewComboBoxCell;
			if (cmbCell == null) { return; }
			string functionDescriptor = Enum.GetName(typeof(eInFunctionGroup), selectedItem);
			ComboBoxItem<string> cmbItem = new ComboBoxItem<string>(functionDescriptor, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString(functionDescriptor, m_cultureSwitcher.Language));
			InsertSingleCmbItem(cmbCell, cmbItem);
			cmbCell.ReadOnly = true;
			cmbCell.Value = cmbItem.Content;
			if (object.ReferenceEquals(row, m_selRow))
			{
				SetCmbSelectedCellStyle(cmbCell);
			}
		}

		/// <summary>
		/// The tooltip is set only for non-empty text; EDM rows pass null.
		/// </summary>
		private void SetInFunction(DataGridViewRow row, ComboBoxItem<string> cmbItem, string toolTipText)
		{
			DataGridViewComboBoxCell cmbCell = row.Cells[ColNameFunction] as DataGridViewComboBoxCell;
			if (cmbCell == null) { return; }
			cmbCell.ReadOnly = true;
			InsertSingleCmbItem(cmbCell, cmbItem);
			cmbCell.Value = cmbItem.Content;
			if (!string.IsNullOrEmpty(toolTipText))
			{
				cmbCell.ToolTipText = toolTipText;
			}

			if (object.ReferenceEquals(row, m_selRow))
			{
				SetCmbSelectedCellStyle(cmbCell);
			}
		}

		/// <summary>
		/// Detaches the value and old list before changing binding settings, then binds an array
		/// holding only the given item.
		/// </summary>
		private void InsertSingleCmbItem(DataGridViewComboBoxCell cmbCell, ComboBoxItem<string> cmbItem)
		{
			cmbCell.Value = null;
			cmbCell.DataSource = null;

			cmbCell.ValueType = typeof(ComboBoxItem<string>);
			cmbCell.DisplayMember = DisplayMember;
			cmbCell.ValueMember = Content;

			cmbCell.DataSource = new ComboBoxItem<string>[] { cmbItem };
		}

		/// <summary>
		/// With no parameter the cell contents are left unchanged and only the selected style is
		/// applied. Otherwise the cell is made editable first, and FillCmbOutFunction may set it
		/// read-only again.
		/// </summary>
		private void SetOutFunction(DataGridViewRow row, OutFunctionGroupMap outFunctionGroupMap,
			IParameter outputMod, eOutFunctionGroup selectedFunctionGroup)
		{
			DataGridViewComboBoxCell cmbCell = row.Cells[ColNameFunction] as DataGridViewComboBoxCell;
			if (cmbCell == null) { return; }

			if (outputMod != null)
			{
				cmbCell.ReadOnly = false;
				FillCmbOutFunction(cmbCell, outFunctionGroupMap, outputMod, selectedFunctionGroup);
				EnumParameterClass enumeration = outputMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
				// Attention: Assigning the value although cmbCell.DataSource yet may be null: Problems
				if (cmbCell.DataSource != null)
				{
					cmbCell.Value = enumeration.Data2Item(outputMod.Data);
				}
				if (cmbCell.IsInEditMode)
				{
					DataGridViewComboBoxEditingControl editControl = m_tblEAUsage.EditingControl as DataGridViewComboBoxEditingControl;
					if (editControl != null)
					{
						editControl.SelectedValue = cmbCell.Value;
					}
				}
			}
			if (object.ReferenceEquals(row, m_selRow))
			{
				SetCmbSelectedCellStyle(cmbCell);
			}
		}

		/// <summary>
		/// The cell is read-only when a protection group's set is unavailable and always for
		/// Inactive. Device functions are filtered, and diagnosis stays as is. If the group is not
		/// in the map, DataSource stays null and SetOutFunction skips assigning a value.
		/// </summary>
		private void FillCmbOutFunction(DataGridViewComboBoxCell cmbCell, OutFunctionGroupMap outFunctionGroupMap,
			IParameter outputMod, eOutFunctionGroup selectedFunctionGroup)
		{
			// Reset the DataSource to avoid strange effects when setting it once again
			cmbCell.Value = null;
			cmbCell.DataSource = null;

			IEnumerable<ComboBoxItem<EnumItem>> allItems;
			if (!outFunctionGroupMap.TryGetValue(selectedFunctionGroup, out allItems))
			{
				allItems = null;
			}

			switch (selectedFunctionGroup)
			{
				case eOutFunctionGroup.ProtectionFunctionA:
					{
						if (!m_eaSignalValidator.IsProtSetAvailable(1))
						{
							cmbCell.ReadOnly = true;
						}
						break;
					}
				case eOutFunctionGroup.ProtectionFunctionB:
					{
						if (!m_eaSignalValidator.IsProtSetAvailable(2))
						{
							cmbCell.ReadOnly = true;
						}
						break;
					}
				case eOutFunctionGroup.DeviceFunctions:
					{
						if (allItems != null)
						{
							allItems = RemoveUnavailableDeviceFunctions(allItems.ToArray(), outputMod);
						}
						break;
					}
				case eOutFunctionGroup.Inactive:
					{
						cmbCell.ReadOnly = true;
						break;
					}
			}

			cmbCell.ValueType = typeof(ComboBoxItem<EnumItem>);
			cmbCell.DisplayMember = DisplayMember;
			cmbCell.ValueMember = Content;
			if (allItems != null)
			{
				cmbCell.DataSource = allItems.ToArray();
			}
		}

		/// <summary>
		/// For values starting with "RFL", the number that SplitTool extracts is checked as a
		/// reflection zone. Unavailable values are removed, except the one currently assigned,
		/// which stays so the cell can still show it and is recorded as missing. Order is kept.
		/// </summary>
		private IEnumerable<ComboBoxItem<EnumItem>> RemoveUnavailableDeviceFunctions(ComboBoxItem<EnumItem>[] allItems, IParameter outputMod)
		{
			List<ComboBoxItem<EnumItem>> unavailableItems = new List<ComboBoxItem<EnumItem>>();
			foreach (ComboBoxItem<EnumItem> item in allItems)
			{
				if (item.Content.StringValue.StartsWith("RFL"))
				{
					int reflZone = 0;
					SplitTool.SplitNumberFromText(item.Content.StringValue, out reflZone);
					if (!ConfigModelValidator.IsReflAreaSigAvailable(m_configService, reflZone))
					{
						if (item.Content.StringValue.Equals(outputMod.Data.StringValue))
						{
							if (m_missingSignals != null)
							{
								EnumParameterClass enumeration = outputMod.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
								m_missingSignals.Add(enumeration.Data2Item(outputMod.Data).Name);
							}
						}
						else
						{
							unavailableItems.Add(item);
						}
					}
				}
			}
			if (unavailableItems.Count > 0)
			{
				return allItems.Except(unavailableItems);
			}
			return allItems;
		}

		/// <summary>
		/// Returns the first enumeration value whose ID ends with the suffix, or null.
		/// </summary>
		private EnumItem FindEnumItem(IParameter param, string suffix)
		{
			return (from value in param.ParameterClass.GetLookup().LookFor<EnumParameterClass>().Enumeration.Values
					where value.ID.EndsWith(suffix) select value).FirstOrDefault();
		}

		/// <summary>
		/// A committed group choice writes that group's default signal: ABSCHALT for A and B,
		/// PARKEN for device functions, XMELD for diagnosis, and "inactive" otherwise. If the
		/// default is not found, "inactive" is used; if that is missing too, nothing is written.
		/// Only output group cells are editable, so Content always parses as eOutFunctionGroup.
		/// Only the parameter is changed here, not the cells.
		/// </summary>
		private void FunctionGroup_SelectionChangeCommitted(object sender, EventArgs e)
		{
			DataGridViewComboBoxEditingControl senderControl = sender as DataGridViewComboBoxEditingControl;
			if (senderControl == null || m_selRow == null) return;

			IParameter outputMod = null;
			ParameterPath id = m_selRow.Tag as ParameterPath;
			if (id != null)
			{
				outputMod = m_configService.GetParameterById(id.ToString());
			}

			if (outputMod == null) return;

			ComboBoxItem<string> cmbItem = senderControl.SelectedItem as ComboBoxItem<string>;

			if (cmbItem != null)
			{
				EnumItem signal = null;
				switch ((eOutFunctionGroup)Enum.Parse(typeof(eOutFunctionGroup), cmbItem.Content))
				{
					case eOutFunctionGroup.ProtectionFunctionA:
						{
							signal = FindEnumItem(outputMod, Enum.GetName(typeof(EASignalValidator.eProtFuncA), EASignalValidator.eProtFuncA.ABSCHALT));
							break;
						}
					case eOutFunctionGroup.ProtectionFunctionB:
						{
							signal = FindEnumItem(outputMod, Enum.GetName(typeof(EASignalValidator.eProtFuncB), EASignalValidator.eProtFuncB.ABSCHALT));
							break;
						}
					case eOutFunctionGroup.DeviceFunctions:
						{
							signal = FindEnumItem(outputMod, Enum.GetName(typeof(eDeviceFunctions), eDeviceFunctions.PARKEN));
							break;
						}
					case eOutFunctionGroup.Diagnosis:
						{
							signal = FindEnumItem(outputMod, Enum.GetName(typeof(eDiagnostic), eDiagnostic.XMELD));
							break;
						}
					default:
						{
							signal = FindEnumItem(outputMod, "inactive");
							break;
						}
				}

				if (signal == null)
				{
					signal = FindEnumItem(outputMod, "inactive");
				}

				if (signal != null)
				{
					outputMod.Data.StringValue = signal.StringValue;
				}
			}
		}

		/// <summary>
		/// Writes the chosen function's StringValue into the parameter of the selected row.
		/// </summary>
		private void Function_SelectionChangeCommitted(object sender, EventArgs e)
		{
			DataGridViewComboBoxEditingControl senderControl = sender as DataGridViewComboBoxEditingControl;
			if (senderControl == null || m_selRow == null) return;

			IParameter outputMod = null;
			ParameterPath id = m_selRow.Tag as ParameterPath;
			if (id != null)
			{
				outputMod = m_configService.GetParameterById(id.ToString());
			}

			if (outputMod == null) return;

			ComboBoxItem<EnumItem> cmbItem = senderControl.SelectedItem as ComboBoxItem<EnumItem>;
			outputMod.Data.StringValue = cmbItem.Content.StringValue;
		}

		/// <summary>
		/// Read-only cells show no drop-down button and use the group box background when selected;
		/// editable cells show a white background with a button.
		/// </summary>
		private void SetCmbSelectedCellStyle(DataGridViewComboBoxCell cmbCell)
		{
			if (cmbCell == null) return;

			if (cmbCell.ReadOnly)
			{
				cmbCell.Style.SelectionBackColor = Konstanten.colorGroupBoxBack;
				cmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			}
			else
			{
				cmbCell.Style.SelectionBackColor = System.Drawing.Color.White;
				cmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			}
		}


		/// <summary>
		/// Hides the combo buttons on the previously selected row before m_selRow moves on, then
		/// styles the new row according to each cell's read-only state.
		/// </summary>
		private void TblEAUsage_SelectionChanged(object sender, EventArgs e)
		{
			DataGridViewComboBoxCell cmbCell = null;

			if (m_selRow != null)
			{
				// Rücksetzen des alten selektierten Eintrages
				cmbCell = m_selRow.Cells[ColNameFunctionGroup] as DataGridViewComboBoxCell;
				cmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

				cmbCell = m_selRow.Cells[ColNameFunction] as DataGridViewComboBoxCell;
				cmbCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			}

			m_selRow = m_tblEAUsage.CurrentRow;

			if (m_selRow != null)
			{
				// Neuen einen selektierten Eintrag festlegen
				cmbCell = m_selRow.Cells[ColNameFunctionGroup] as DataGridViewComboBoxCell;
				SetCmbSelectedCellStyle(cmbCell);

				cmbCell = m_selRow.Cells[ColNameFunction] as DataGridViewComboBoxCell;
				SetCmbSelectedCellStyle(cmbCell);
			}
		}

		/// <summary>
		/// The grid reuses the combo editing control for other cells, so both handlers are removed
		/// before the one for this column is attached. This prevents handlers from stacking up or a
		/// group handler firing on a function cell; removing a handler that was never attached has
		/// no effect.
		/// </summary>
		private void TblEAUsage_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridViewComboBoxEditingControl cmbControl = null;
			if ((cmbControl = e.Control as DataGridViewComboBoxEditingControl) != null)
			{
				e.CellStyle.BackColor = System.Drawing.Color.White;
				switch (m_tblEAUsage.CurrentCell.OwningColumn.Name)
				{
					case ColNameFunctionGroup:
						cmbControl.SelectionChangeCommitted -= Function_SelectionChangeCommitted;
						cmbControl.SelectionChangeCommitted -= FunctionGroup_SelectionChangeCommitted;
						cmbControl.SelectionChangeCommitted += FunctionGroup_SelectionChangeCommitted;
						break;
					case ColNameFunction:
						cmbControl.SelectionChangeCommitted -= FunctionGroup_SelectionChangeCommitted;
						cmbControl.SelectionChangeCommitted -= Function_SelectionChangeCommitted;
						cmbControl.SelectionChangeCommitted += Function_SelectionChangeCommitted;
						break;
				}
			}
		}

		/// <summary>
		/// Message text: localized header, a blank line, then one signal per line.
		/// </summary>
		private void NotifyMissingSignals(string[] missingSignals)
		{
			string caption = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgMissSignalsCaption", m_cultureSwitcher.Language);
			string message = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgMissSignals", m_cultureSwitcher.Language) + System.Environment.NewLine;
			foreach (string signal in missingSignals)
			{
				message = message + System.Environment.NewLine + signal;
			}
			MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Clicking a group or function cell opens that column's quick help topic.
		/// </summary>
		private void TblEAUsage_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			switch (m_tblEAUsage.Columns[e.ColumnIndex].Name)
			{
				case ColNameFunctionGroup:
					{
						base.HelpSupport.ShowQuickHelp("QHID_EA-FunctionGroup.htm");
						break;
					}
				case ColNameFunction:
					{
						base.HelpSupport.ShowQuickHelp("QHID_EA-Function.htm");
						break;
					}
			}
		}

		private void m_tblEAUsage_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		#endregion EventHandling

		/// <summary>
		/// Columns are added in the order port, direction, group, function. EditOnEnter opens a
		/// combo for editing as soon as its cell is entered, and single full-row selection makes
		/// CurrentRow the selected row.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EAParamCtrl));
			EAUTHeaderCellStyle headerCellStyle = new EAUTHeaderCellStyle();
			EAUTCellStyleBase defaultCellStyle = new EAUTCellStyleBase();
			this.m_tblEAUsage = new LeDataGridView();
			this.ColPort = new DataGridViewTextBoxColumn();
			this.ColDirection = new DataGridViewImageColumn();
			this.ColFunctionGroup = new DataGridViewComboBoxColumn();
			this.ColFunction = new DataGridViewComboBoxColumn();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_tblEAUsage)).BeginInit();
			this.SuspendLayout();
			// 
			// m_tblEAUsage
			// 
			this.m_tblEAUsage.AllowUserToAddRows = false;
			this.m_tblEAUsage.AllowUserToDeleteRows = false;
			this.m_tblEAUsage.AllowUserToResizeColumns = false;
			this.m_tblEAUsage.AllowUserToResizeRows = false;
			resources.ApplyResources(this.m_tblEAUsage, "m_tblEAUsage");
			this.m_tblEAUsage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.m_tblEAUsage.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.m_tblEAUsage.BackgroundColor = System.Drawing.Color.FromArgb(239, 239, 239);
			this.m_tblEAUsage.BorderStyle = BorderStyle.None;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			headerCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			headerCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			headerCellStyle.WrapMode = DataGridViewTriState.False;
			this.m_tblEAUsage.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.m_tblEAUsage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_tblEAUsage.Columns.AddRange(new DataGridViewColumn[] {
				this.ColPort,
				this.ColDirection,
				this.ColFunctionGroup,
				this.ColFunction});
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
			defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(202, 205, 208);
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.m_tblEAUsage.DefaultCellStyle = defaultCellStyle;
			this.m_tblEAUsage.EditMode = DataGridViewEditMode.EditOnEnter;
			this.m_tblEAUsage.EnableHeadersVisualStyles = false;
			this.m_tblEAUsage.MultiSelect = false;
			this.m_tblEAUsage.Name = "m_tblEAUsage";
			this.m_tblEAUsage.RowHeadersVisible = false;
			this.m_tblEAUsage.RowTemplate.Resizable = DataGridViewTriState.False;
			this.m_tblEAUsage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_tblEAUsage.CellClick += new DataGridViewCellEventHandler(this.TblEAUsage_CellClick);
			this.m_tblEAUsage.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.TblEAUsage_EditingControlShowing);
			this.m_tblEAUsage.SelectionChanged += new System.EventHandler(this.TblEAUsage_SelectionChanged);
			this.m_tblEAUsage.CellContentClick += new DataGridViewCellEventHandler(this.m_tblEAUsage_CellContentClick);
			// 
			// ColPort
			// 
			this.ColPort.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.ColPort, ColNamePort);
			this.ColPort.Name = ColNamePort;
			this.ColPort.ReadOnly = true;
			this.ColPort.Resizable = DataGridViewTriState.False;
			this.ColPort.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColDirection
			// 
			this.ColDirection.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.ColDirection, ColNameDirection);
			this.ColDirection.Name = ColNameDirection;
			this.ColDirection.ReadOnly = true;
			this.ColDirection.Resizable = DataGridViewTriState.False;
			// 
			// ColFunctionGroup
			// 
			this.ColFunctionGroup.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.ColFunctionGroup.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.ColFunctionGroup, ColNameFunctionGroup);
			this.ColFunctionGroup.Name = ColNameFunctionGroup;
			this.ColFunctionGroup.Resizable = DataGridViewTriState.False;
			// 
			// ColFunction
			// 
			this.ColFunction.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.ColFunction.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this.ColFunction, ColNameFunction);
			this.ColFunction.Name = ColNameFunction;
			this.ColFunction.Resizable = DataGridViewTriState.False;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// EAParamCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_tblEAUsage);
			this.Name = "EAParamCtrl";
			((System.ComponentModel.ISupportInitialize)(this.m_tblEAUsage)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Base font enlarged by 1.5 points.
		/// </summary>
		public static readonly System.Drawing.Font DEFAULT_FONT = new System.Drawing.Font(Konstanten.basisFont.FontFamily, Konstanten.basisFont.Size + 1.5f, System.Drawing.FontStyle.Regular);

		/// <summary>
		/// Common defaults for the grid cells; InitializeComponent then overrides colors and font
		/// on its own instances.
		/// </summary>
		public class EAUTCellStyleBase : DataGridViewCellStyle
		{
			public EAUTCellStyleBase()
			{
				Alignment = DataGridViewContentAlignment.MiddleLeft;
				Font = FieldPairMatrix.DEFAULT_FONT;
				ForeColor = SystemColors.ControlText;
				SelectionForeColor = SystemColors.ControlText;
				WrapMode = DataGridViewTriState.False;
				SelectionBackColor = Konstanten.colorGroupBoxBack;
				BackColor = Konstanten.colorBackPanel;
			}
		}

		/// <summary>
		/// Header variant with a header background and 3 pixels of padding above and below.
		/// </summary>
		public class EAUTHeaderCellStyle : EAUTCellStyleBase
		{
			public EAUTHeaderCellStyle()
			{
				BackColor = Konstanten.colorGroupBoxHeader;
				SelectionBackColor = Konstanten.colorGroupBoxHeader;
				Padding = new Padding(0, 3, 0, 3);
			}
		}

		/// <summary>
		/// Starts without a drop-down button; SetCmbSelectedCellStyle shows one only on the
		/// selected, editable row.
		/// </summary>
		public class EAUTComboBoxCell : DataGridViewComboBoxCell
		{
			public EAUTComboBoxCell()
			{
				DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			}
			/// <summary>
			/// Clears the shared editing control's selection, text, bindings and list before it is
			/// detached, so the next cell that reuses it starts empty.
			/// </summary>
			public override void DetachEditingControl()
			{
				DataGridViewComboBoxEditingControl cmbControl = null;
				if ((cmbControl = this.OwningColumn.DataGridView.EditingControl as DataGridViewComboBoxEditingControl) != null)
				{
					cmbControl.SelectedIndex = -1;
					cmbControl.Text = string.Empty;
					cmbControl.DisplayMember = null;
					cmbControl.ValueMember = null;
					cmbControl.DataSource = null;
					cmbControl.DropDownStyle = ComboBoxStyle.Simple;
				}
				base.DetachEditingControl();
			}
		}

		/// <summary>
		/// Names double as resource keys for the localized function text.
		/// </summary>
		public enum eEDMItems
		{
			OSSD_A,
			OSSD_B,
		};

		/// <summary>
		/// Names serve as combo Content, as resource keys and as Enum.Parse input; the member order
		/// sets the order in which the function group map is built.
		/// </summary>
		public enum eOutFunctionGroup
		{
			Inactive,
			ProtectionFunctionA,
			ProtectionFunctionB,
			DeviceFunctions,
			Diagnosis,
		};

		/// <summary>
		/// Maps each function group to its selectable signal items; it holds only groups with at
		/// least one item.
		/// </summary>
		class OutFunctionGroupMap : Dictionary<eOutFunctionGroup, IEnumerable<ComboBoxItem<EnumItem>>>
		{
			public OutFunctionGroupMap(int capacity)
				: base(capacity)
			{ }
		};

		/// <summary>
		/// Member names are compared with signal StringValues; names starting with RFL are filtered
		/// by reflection zone availability.
		/// </summary>
		public enum eDeviceFunctions
		{
			ZNA,
			PARKEN,
			RFL1,
			RFL2,
			RFL3,
			RFL4,
		};

		public enum eDiagnostic
		{
			XMELD,
			XSCREEN,
		};

		public enum eIODirection
		{
			Output,
			Input
		};

		public enum eInFunctionGroup
		{
			EDM,
			FPActivation,
		}
	} //...class
} //...ns
