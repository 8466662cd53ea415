/*
 * Builds a data table of operating-mode history for grid display and fills it from a shared event
 * list. Every constructor ends in Construct, which defines hidden ID and SEC columns and visible,
 * localized OP_HOURS and MAIN columns. Synchronize then appends one row per valid entry not yet
 * shown, keyed by the entry's hash code, and never removes rows.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Ixmerix.UIControlLibrary.Data;

using Telnelin.Common.Utils;

namespace Alrotra.MC6040
{
    public class OpModeTable : DataTableExt
    {

        #region constructor

        /// <summary>
        /// Chains to the culture constructor instead of calling Construct itself, so the columns
        /// are added once; a second Construct on the same table would fail because a column
        /// collection rejects duplicate names.
        /// </summary>
        public OpModeTable() : this(CultureInfo.CurrentUICulture)
        {
        }

        public OpModeTable(CultureInfo cultureInfo) : base(cultureInfo)
        {
            this.Construct();
        }

        public OpModeTable(string tableName, CultureInfo cultureInfo) : base(tableName, cultureInfo)
        {
            this.Construct();
        }

        protected OpModeTable(SerializationInfo info, StreamingContext context, CultureInfo cultureInfo)
            : base(info, context, cultureInfo)
        {
            this.Construct();
        }

        public OpModeTable(string tableName, string tableNamespace, CultureInfo cultureInfo)
            : base(tableName, tableNamespace, cultureInfo)
        {
            this.Construct();
        }

        #endregion

        #region structure

        public void Construct()
        {
            // Added without a type, so ID holds strings; that is why Synchronize quotes the hash
            // in its filter.
            this.Columns.Add("ID");
            this.ColumnsExt["ID"].Visible = false;
            this.ColumnsExt["ID"].SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Columns.Add("SEC").DataType = typeof(Int64);
            this.ColumnsExt["SEC"].Visible = false;

            this.ColumnsExt["FIX"].SortMode = DataGridViewColumnSortMode.Programmatic;

            this.Columns.Add("OP_HOURS").Caption = Properties.Resources.ResourceManager.GetString("Txt_OperationHours", CultureInfo);
            this.ColumnsExt["OP_HOURS"].Visible = true;
            this.ColumnsExt["OP_HOURS"].SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Columns.Add("MAIN").Caption = Properties.Resources.ResourceManager.GetString("Txt_MainMode", CultureInfo);
            this.ColumnsExt["MAIN"].Visible = true;
            this.ColumnsExt["MAIN"].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        #endregion

        #region data represent

        public void Synchronize(EventList<OpModeEntry> eventList)
        {
            if (eventList != null)
            {
                // A copy: the telegram thread keeps writing the list while the UI reads it.
                foreach (OpModeEntry element in eventList.Values.ToArray())
                {
                    if (EventHelper.IsEntryValid(element.HourCounter))
                    {
                        // An entry counts as present when a row carries its hash code, so two
                        // distinct entries with equal hash codes yield only one row.
                        if (this.Select(string.Format("ID = '{0}'", element.GetHashCode())).Length == 0)
                        {
                            // Rows.Add fills columns by position, so this array must follow the
                            // table's column order.
                            this.Rows.Add(new object[] { element.GetHashCode(), 
                                                     (long)element.HourCounter, 
                                                     TimeTool.OperatingSecondsToString(element.HourCounter),
                                                     MC6040DataTool.TranslateOpMode(element.MainMode) });
                        }
                    }
                }
            }
        }

        #endregion

    }
}
