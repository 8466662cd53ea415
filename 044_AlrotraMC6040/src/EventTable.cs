namespace Alrotra.MC6040
{
  using Alrotra.MC6040.Properties;
  using Ixmerix.UIControlLibrary.Data;
  using System.Globalization;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Windows.Forms;

  /// <summary>
  /// Provides an container for event data.
  /// </summary>
  public class EventTable : DataTableExt
  {
    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="EventTable"/> class.
    /// </summary>
    public EventTable() : this(CultureInfo.CurrentUICulture) {  }

    /// <summary>
    /// Initializes a new instance of the <see cref="EventTable"/> class.
    /// </summary>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    public EventTable(CultureInfo cultureInfo) : base(cultureInfo) 
    { 
      // Every constructor calls Construct exactly once; a second call would add columns whose
      // names already exist.
      Construct();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EventTable"/> class.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    public EventTable(string tableName, CultureInfo cultureInfo) : base(tableName, cultureInfo) 
    {
      Construct();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EventTable"/> class.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="tableNamespace">The table namespace.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    public EventTable(string tableName, string tableNamespace, CultureInfo cultureInfo) : base(tableName, tableNamespace, cultureInfo) 
    {
      Construct();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EventTable"/> class.
    /// </summary>
    /// <param name="info">SerializationInfo.</param>
    /// <param name="context">StreamingContext.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    protected EventTable(SerializationInfo info, StreamingContext context, CultureInfo cultureInfo) : base(info, context, cultureInfo) 
    {
      Construct();
    }

    #endregion

    #region functions

    /// <summary>
    /// Adds the columns of the table.
    /// </summary>
    public void Construct()
    {
      // ID holds the entry hash and is used by Synchronize to skip rows that are already present.
      Columns.Add("ID");
      ColumnsExt["ID"].Visible = false;
      ColumnsExt["ID"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now

      // SEC is typed long so that programmatic sorting compares numbers rather than text.
      Columns.Add("SEC").DataType = typeof (long);
      ColumnsExt["SEC"].Visible = false;
      ColumnsExt["SEC"].SortMode = DataGridViewColumnSortMode.Programmatic;

      Columns.Add("OP_HOURS").Caption = Resources.ResourceManager.GetString("Txt_OperationHours", CultureInfo);
      ColumnsExt["OP_HOURS"].Visible = true;
      ColumnsExt["OP_HOURS"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now

      // The column order here must match the argument order of Rows.Add in Synchronize.
      Columns.Add("TYPE");
      ColumnsExt["TYPE"].Visible = false;
      ColumnsExt["TYPE"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now

      Columns.Add("CODE_REP");
      ColumnsExt["CODE_REP"].Visible = false;
      ColumnsExt["CODE_REP"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now

      Columns.Add("MSG").Caption = Resources.ResourceManager.GetString("Txt_Message", CultureInfo);
      ColumnsExt["MSG"].Visible = true;
      ColumnsExt["MSG"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now
      
      Columns.Add("FIX").Caption = Resources.ResourceManager.GetString("Txt_Solution", CultureInfo);
      ColumnsExt["FIX"].Visible = true;
      ColumnsExt["FIX"].SortMode = DataGridViewColumnSortMode.NotSortable; //No sortation for now
    }

    /// <summary>
    /// Synchronizes with response.
    /// </summary>
    /// <param name="eventList">The event list.</param>
    public void Synchronize(EventList<EventEntry> eventList)
    {
      if (eventList != null)
      {
        // A copy: the telegram thread keeps writing the list while the UI reads it.
        foreach (var event_ in eventList.Values.ToArray())
        {
          // Unused slots are skipped, and entries whose ID is already in the table are not added
          // again. Rows are never removed here.
          if (EventHelper.IsEntryValid(event_.HourCounter) && Select(string.Format("ID = '{0}'", event_.GetHashCode())).Length == 0) //add only if not present
          {
            var description = MC6040DataTool.GetDecriptionForType(event_.Event, this.CultureInfo);
            // Values follow the column order: ID, SEC, OP_HOURS, TYPE, CODE_REP (the event
            // number), MSG, FIX.
            Rows.Add(event_.GetHashCode(), (long)event_.HourCounter, Telnelin.Common.Utils.TimeTool.OperatingSecondsToString(event_.HourCounter), MC6040DataTool.MapTypeToString(event_.Event.Type, this.CultureInfo), event_.Event.Num, description.Message, description.Solution);
          }
        }
      }
    }
    
    #endregion
  }
}
