using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Data;

namespace Ixmerix.UIControlLibrary
{
	public static class DataGridViewExtension
	{
		/// <summary>
		/// Update the header text by table columns caption.
		/// </summary>
		/// <param name="view">The DatagGridView</param>
		/// <param name="table">The DataTable</param>
		public static void UpdateHeaderTextByColumnCaption(this DataGridView view, System.Data.DataTable table)
		{
			for (int i = 0; i < table.Columns.Count; i++)
			{
				// Columns are matched by position, not name; table columns beyond the grid's
				// column count are ignored.
				if (view.Columns.Count > i)
				{
					view.Columns[i].HeaderText = table.Columns[i].Caption;
				}
			}
		}

		/// <summary>
		/// Binds to data source.
		/// </summary>
		/// <param name="view">The DataGridView.</param>
		/// <param name="table">The extened result devices list.</param>
		public static void BindToDataSource(this DataGridView view, DataTableExt table)
		{
			// Set first so the bound columns exist before they are looked up by name below.
			view.DataSource = table;

			foreach (var columnMeta in table.ColumnsExt)
			{
				var column = view.Columns[columnMeta.Key];
				// Metadata for a column the grid did not create is skipped.
				if (column != null)
				{
					column.Visible = columnMeta.Value.Visible;
					column.SortMode = columnMeta.Value.SortMode;
				}
			}
		}
	}
}
