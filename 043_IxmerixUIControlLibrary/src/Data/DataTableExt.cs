using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary.Data
{
    /// <summary>
    /// How a grid shows one column of a DataTableExt.
    /// </summary>
    public class ColumnExt
    {
        public bool Visible { get; set; }

        public DataGridViewColumnSortMode SortMode { get; set; }

        public ColumnExt()
        {
            Visible = true;
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
    }

    /// <summary>
    /// Grid settings per column name. Every column added to the table gets an entry; reading a
    /// name that has none creates it, so settings may be given before the column exists.
    /// </summary>
    public class ColumnExtCollection : Dictionary<string, ColumnExt>
    {
        public new ColumnExt this[string columnName]
        {
            get
            {
                ColumnExt ext;
                if (!TryGetValue(columnName, out ext))
                {
                    ext = new ColumnExt();
                    Add(columnName, ext);
                }
                return ext;
            }
            set { base[columnName] = value; }
        }
    }

    /// <summary>
    /// Data table that knows the culture of its captions and texts and how a DataGridView shows
    /// each column (ColumnsExt, applied by DataGridViewExtension.BindToDataSource).
    /// </summary>
    [Serializable]
    public class DataTableExt : DataTable
    {
        private readonly ColumnExtCollection m_columnsExt = new ColumnExtCollection();

        public CultureInfo CultureInfo { get; set; }

        public ColumnExtCollection ColumnsExt
        {
            get { return m_columnsExt; }
        }

        public DataTableExt(CultureInfo cultureInfo)
        {
            Init(cultureInfo);
        }

        public DataTableExt(string tableName, CultureInfo cultureInfo)
            : base(tableName)
        {
            Init(cultureInfo);
        }

        public DataTableExt(string tableName, string tableNamespace, CultureInfo cultureInfo)
            : base(tableName, tableNamespace)
        {
            Init(cultureInfo);
        }

        protected DataTableExt(SerializationInfo info, StreamingContext context, CultureInfo cultureInfo)
            : base(info, context)
        {
            Init(cultureInfo);
            foreach (DataColumn column in Columns)
            {
                ColumnAdded(column);
            }
        }

        /// <summary>
        /// The columns a grid shows (ColumnsExt Visible), in column order.
        /// </summary>
        public DataColumn[] GetVisibleColumns()
        {
            List<DataColumn> visible = new List<DataColumn>();
            foreach (DataColumn column in Columns)
            {
                if (m_columnsExt[column.ColumnName].Visible)
                {
                    visible.Add(column);
                }
            }
            return visible.ToArray();
        }

        private void Init(CultureInfo cultureInfo)
        {
            CultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;
            Columns.CollectionChanged += Columns_CollectionChanged;
        }

        private void Columns_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            DataColumn column = e.Element as DataColumn;
            if (column == null)
            {
                return;
            }
            if (e.Action == CollectionChangeAction.Add)
            {
                ColumnAdded(column);
            }
            else if (e.Action == CollectionChangeAction.Remove)
            {
                m_columnsExt.Remove(column.ColumnName);
            }
        }

        private void ColumnAdded(DataColumn column)
        {
            // Reading the entry creates it with the defaults.
            ColumnExt ext = m_columnsExt[column.ColumnName];
        }
    }
}
