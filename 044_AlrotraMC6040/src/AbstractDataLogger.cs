namespace Alrotra.MC6040
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Provides an abstract implementation for data logging.
  /// </summary>
  /// <typeparam name="T">The type of data which is used for logging.</typeparam>
  public abstract class AbstractDataLogger<T> : IDataLogger<T>
  {
    #region instance variables

    /// <summary>
    /// Next column index handed out by AddDataType. It grows by one on every call, even when an
    /// already registered parameter is added again.
    /// </summary>
    private int m_Index;

    #endregion

    #region abstracts

    /// <summary>
    /// Logs the data of a parameter.
    /// </summary>
    /// <param name="parameter">The parameter.</param>
    /// <param name="data">The data to log.</param>
    public abstract void LogData(string parameter, object data);

    #endregion

    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="AbstractDataLogger{T}"/> class.
    /// </summary>
    protected AbstractDataLogger()
    {
      // Keyed by parameter path; each entry remembers the fixed column position of that parameter
      // within a snapshot.
      this.DataTypes = new Dictionary<string, DataTypeItem>();
    }

    #endregion

    #region properties

    /// <summary>
    /// Gets the data types.
    /// </summary>
    /// <value>The data types.</value>
    protected IDictionary<string, DataTypeItem> DataTypes { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [logger enabled].
    /// </summary>
    /// <value><c>true</c> if [logger enabled]; otherwise, <c>false</c>.</value>
    public bool LoggerEnabled { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [snapshot enabled].
    /// </summary>
    /// <value><c>true</c> if [snapshot enabled]; otherwise, <c>false</c>.</value>
    public bool SnapshotEnabled { get; private set; }

    #endregion

    #region IDataLogger Members

    /// <summary>
    /// Adds the type of the data.
    /// </summary>
    /// <param name="parameter">The parameter.</param>
    /// <param name="dataType">Type of the data.</param>
    public void AddDataType(string parameter, T dataType)
    {
      // Columns follow call order, so the first added parameter gets index 0. Re-adding a key
      // replaces its entry with a new, higher index, and the earlier index is no longer assigned
      // to any key.
      this.DataTypes[parameter] = new DataTypeItem(this.m_Index++, dataType);
    }

    /// <summary>
    /// Starts the logger.
    /// </summary>
    public virtual void StartLogger()
    {
      this.LoggerEnabled = true;
    }

    /// <summary>
    /// Starts the snapshot.
    /// </summary>
    public virtual void StartSnapshot()
    {
      // A snapshot can only begin while the logger runs; otherwise this call leaves
      // SnapshotEnabled false.
      if (this.LoggerEnabled)
        this.SnapshotEnabled = true;
    }

    /// <summary>
    /// Determines whether this instance can log data.
    /// </summary>
    /// <returns><c>true</c> if this instance can log data; otherwise, <c>false</c>.</returns>
    public bool CanLogData()
    {
      // Both flags are checked so that data is accepted only between StartSnapshot and
      // StopSnapshot of a running logger.
      return this.SnapshotEnabled && this.LoggerEnabled;
    }

    /// <summary>
    /// Stops the snapshot.
    /// </summary>
    public virtual void StopSnapshot()
    {
      this.SnapshotEnabled = false;
    }

    /// <summary>
    /// Stops the logger.
    /// </summary>
    public virtual void StopLogger()
    {
      this.LoggerEnabled = false;
    }

    #endregion

    #region [Data type item]

    /// <summary>
    /// Store parameter properties.
    /// </summary>
    protected class DataTypeItem
    {
      /// <summary>
      /// The index within a snapshot.
      /// </summary>
      public readonly int Index;

      /// <summary>
      /// The corresponding data type.
      /// </summary>
      public readonly T DataType;

      /// <summary>
      /// Initializes a new instance of the <see cref="DataTypeItem"/> class.
      /// </summary>
      /// <param name="index">The index.</param>
      /// <param name="dataType">Type of the data.</param>
      public DataTypeItem(int index, T dataType)
      {
        this.Index = index;
        this.DataType = dataType;
      }
    }

    #endregion
  }
}
