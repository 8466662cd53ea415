/*
 * Makes a DataTable create TaggedDataRow rows, each carrying an extra Tag object beside its
 * columns. GetRowType reports that row type, and NewRowFromBuilder builds it from the builder the
 * table supplies.
 */
using System;
using System.Runtime.Serialization;
using System.Data;

namespace Telnelin.Common.Data
{
    [Serializable]
    public class CustomRowDataTable : DataTable
    {
        public CustomRowDataTable()
            : base() { }

        public CustomRowDataTable(string tableName)
            : base(tableName) { }

        public CustomRowDataTable(string tableName, string tableNamespace)
            : base(tableName, tableNamespace) { }

        public CustomRowDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        protected override Type GetRowType()
        {
            return typeof(TaggedDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TaggedDataRow(builder);
        }
    }

    [Serializable]
    public class TaggedDataRow : DataRow
    {
        /// <summary>
        /// Tag is a plain property, not a column, so it is not part of the row's column data.
        /// </summary>
        public Object Tag { get; set; }
        /// <summary>
        /// Rows are built by the table through NewRowFromBuilder, which passes its builder here.
        /// </summary>
        protected internal TaggedDataRow(DataRowBuilder builder) : base(builder) { }
    }
}
