// Stand-in for DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn (the DataGridViewAutoFilter
// library), which no registry here serves. Holds the members 108's ServiceAccessListCtrl sets:
// AutomaticSortingEnabled and FilteringEnabled. With filtering on, a click on the column header opens
// a list of the column's distinct values ("(All)" first); picking one sets the Filter of the grid's
// BindingSource, as the library does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataGridViewAutoFilter
{
    public class DataGridViewAutoFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        private const string AllText = "(All)";
        private bool m_automaticSortingEnabled = true;
        private bool m_filteringEnabled = true;
        private DataGridView m_hookedGrid;

        public DataGridViewAutoFilterTextBoxColumn()
        {
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        /// <summary>Whether a header click (outside the filter list) sorts the bound data by this column.</summary>
        [DefaultValue(true)]
        public bool AutomaticSortingEnabled
        {
            get { return m_automaticSortingEnabled; }
            set { m_automaticSortingEnabled = value; }
        }

        /// <summary>Whether the header offers the drop-down filter list.</summary>
        [DefaultValue(true)]
        public bool FilteringEnabled
        {
            get { return m_filteringEnabled; }
            set { m_filteringEnabled = value; }
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (m_hookedGrid != null)
                m_hookedGrid.ColumnHeaderMouseClick -= OnHeaderClick;
            m_hookedGrid = DataGridView;
            if (m_hookedGrid != null)
                m_hookedGrid.ColumnHeaderMouseClick += OnHeaderClick;
        }

        private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (e.ColumnIndex != Index || e.Button != MouseButtons.Left)
                return;
            var source = grid.DataSource as BindingSource;
            string property = DataPropertyName;
            if (source == null || string.IsNullOrEmpty(property))
                return;

            if (m_filteringEnabled && source.SupportsFiltering)
            {
                ShowFilterList(grid, source, property, e);
            }
            else if (m_automaticSortingEnabled && source.SupportsSorting)
            {
                bool ascending = HeaderCell.SortGlyphDirection != SortOrder.Ascending;
                source.Sort = property + (ascending ? " ASC" : " DESC");
                foreach (DataGridViewColumn column in grid.Columns)
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                HeaderCell.SortGlyphDirection = ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        private void ShowFilterList(DataGridView grid, BindingSource source, string property, DataGridViewCellMouseEventArgs e)
        {
            // Distinct values of the column over the unfiltered list.
            string oldFilter = source.Filter;
            source.RemoveFilter();
            var values = new SortedSet<string>(StringComparer.CurrentCulture);
            PropertyDescriptor descriptor = source.GetItemProperties(null).Find(property, true);
            if (descriptor != null)
            {
                foreach (object item in source.List)
                {
                    object value = descriptor.GetValue(item);
                    values.Add(value == null || value == DBNull.Value ? string.Empty : value.ToString());
                }
            }
            source.Filter = oldFilter;

            var menu = new ContextMenuStrip();
            menu.Items.Add(AllText, null, (s, a) => source.RemoveFilter());
            foreach (string value in values)
            {
                string picked = value;
                menu.Items.Add(value, null, (s, a) =>
                    source.Filter = string.Format("[{0}] = '{1}'", property.Replace("]", "\\]"), picked.Replace("'", "''")));
            }
            var rect = grid.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            menu.Show(grid, rect.Left, rect.Bottom);
        }
    }
}
