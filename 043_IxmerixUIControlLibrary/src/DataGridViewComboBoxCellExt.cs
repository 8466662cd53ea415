using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	/// <summary>
	/// DataGridViewComboboxCell which resets its editing control when it is detached.
	/// </summary>
	public class DataGridViewComboBoxCellExt : DataGridViewComboBoxCell
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridViewComboBoxCellExt"/> class.
		/// </summary>
		public DataGridViewComboBoxCellExt()
		{
			// The cell shows no drop-down button while not in edit mode.
			DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
		}

		/// <summary>
		/// Clears the selection and data binding of the editing combo box before it is detached.
		/// </summary>
		public override void DetachEditingControl()
		{
			DataGridViewComboBoxEditingControl comboBox;
			// Selection, text and binding are cleared before base detaches, so a cell that next
			// uses the editing control does not start with this cell's items.
			if ((comboBox = OwningColumn.DataGridView.EditingControl as DataGridViewComboBoxEditingControl) != null)
			{
				comboBox.SelectedIndex = -1;
				comboBox.Text = string.Empty;
				comboBox.DisplayMember = null;
				comboBox.ValueMember = null;
				comboBox.DataSource = null;
				comboBox.DropDownStyle = ComboBoxStyle.Simple;
			}

			// Base detaches only after the control has been reset.
			base.DetachEditingControl();
		}
	}
}
