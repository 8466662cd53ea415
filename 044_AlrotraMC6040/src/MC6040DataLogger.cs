namespace Alrotra.MC6040
{
  using Telnelin.Common.Checksum;
  using Telnelin.Parameter;
  using System;
  using System.Globalization;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Logs the live data of the device into a CSV file.
  /// </summary>
  public class MC6040DataLogger : AbstractDataLogger<string>
  {
    #region instance variables
    

    /// <summary>
    /// Cumulative CRC over the values of the current snapshot, used to decide whether the row
    /// differs from the last written one.
    /// </summary>
    private Crc32 m_Crc;
    /// <summary>
    /// CRC of the last written row; it starts at 0.
    /// </summary>
    private long m_LastCrc;

    /// <summary>
    /// One cell per registered column, addressed by DataTypeItem.Index.
    /// </summary>
    private string[] m_Snapshot;

    private TextWriter m_textWriter;

    #endregion

    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="MC6040DataLogger"/> class.
    /// </summary>
    public MC6040DataLogger()
    {
      // Rows are semicolon separated and every value is wrapped in double quotes.
      this.Separator = ";";
      this.Delimiter = "\"";

      // Timestamp is registered first so it takes column 0. The order of these calls is the column
      // order of the file.
      this.AddDataType(PathTool.ToMetaPath("Timestamp"), "dateTime");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamOssd), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamDisplay), "string");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamWa), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamError), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamSensor1), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamBwsOssd), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMutingEnable), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMuting), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamReset), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamReadyForReset), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMS1), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMS2), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMS3), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamMS4), "bool");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamVoltage), "double");
      this.AddDataType(PathTool.ToMetaPath(Constants.ParamTemperature), "double");
    }

    #endregion

    #region properties

    /// <summary>
    /// Gets or sets the separator.
    /// </summary>
    /// <value>The separator.</value>
    public string Separator { get; set; }

    /// <summary>
    /// Gets or sets the value delimiter.
    /// </summary>
    /// <value>The delimiter.</value>
    public string Delimiter { get; set; }

    /// <summary>
    /// Gets or sets the file path.
    /// </summary>
    /// <value>The file path.</value>
    public string FilePath { get; set; }
    
    #endregion

    #region IDataLogger Members

    /// <summary>
    /// Starts the logger.
    /// </summary>
    public override void StartLogger()
    {
      if (!this.LoggerEnabled)
      {
        // The file is only opened and the header written when starting from the stopped state.
        // StreamWriter overwrites an existing file at FilePath.
        this.m_textWriter = new StreamWriter(this.FilePath);

        // Header cells are placed by their stored index, not by dictionary enumeration order.
        var header = new string[this.DataTypes.Count];
        foreach (var item in this.DataTypes)
          header[item.Value.Index] = Delimiter + item.Key + Delimiter;

        this.m_textWriter.WriteLine(String.Join(Separator, header));
      }

      base.StartLogger();
    }

    /// <summary>
    /// Starts the snapshot.
    /// </summary>
    public override void StartSnapshot()
    {
      base.StartSnapshot();

      if (this.SnapshotEnabled)
      {
        // A fresh array per snapshot; columns not logged in this snapshot stay null and
        // String.Join writes them as empty cells.
        this.m_Snapshot = new string[this.DataTypes.Count];
        this.m_Crc = Crc32.CreateCumulativ();

        var now = DateTime.UtcNow;
        // Ticks count 100 ns units, so dividing by 10 gives microseconds. The timestamp bypasses
        // the CRC so that a new time alone does not make a row count as changed.
        this.LogDataInternal("Timestamp", now.Ticks / 10, false);
      }
    }

    private void LogDataInternal(string parameter, object data, bool calcCrc)
    {
      if (!this.CanLogData())
        return;

      // Doubles get one decimal with the invariant culture, e.g. 12.345 becomes "12.3", so the
      // file and the CRC do not depend on the user's culture. Other values have trailing NUL
      // characters removed.
      var converted = default(string);

      //Data nicht in derivate namespace casten, da sonst 10^7x ArgumentNullException (da AssemblyQualifiedName == null)
      if (data is double)
        converted = ((double)data).ToString("F1", CultureInfo.InvariantCulture);
      else
        converted = data.ToString().Trim('\0');

      // Only values marked for the CRC feed the cumulative hash; the order of LogData calls
      // therefore affects the result.
      if (calcCrc)
        this.m_Crc.ComputeHash(Encoding.UTF8.GetBytes(converted));

      // The parameter must be a key registered with AddDataType; otherwise the dictionary lookup
      // throws KeyNotFoundException.
      this.m_Snapshot[this.DataTypes[parameter].Index] = Delimiter + converted + Delimiter;
    }

    /// <summary>
    /// Logs the data of a parameter into the current snapshot.
    /// </summary>
    /// <param name="parameter">The parameter.</param>
    /// <param name="data">The data to log.</param>
    public override void LogData(string parameter, object data)
    {
      this.LogDataInternal(parameter, data, true);
    }

    /// <summary>
    /// Stops the snapshot and writes it if its content has changed.
    /// </summary>
    public override void StopSnapshot()
    {
      if (this.SnapshotEnabled)
      {
        // The first four bytes of the hash are read as an unsigned 32-bit value.
        var currCrc = BitConverter.ToUInt32(this.m_Crc.Hash, 0); //uint32
        
        // A row is written only when its CRC differs from the last written one, so unchanged
        // snapshots are dropped.
        if (this.m_LastCrc != currCrc)
        {
          this.m_textWriter.WriteLine(String.Join(Separator, this.m_Snapshot));

          this.m_LastCrc = currCrc;
        }
      }

      base.StopSnapshot();
    }

    /// <summary>
    /// Stops the logger and closes the file.
    /// </summary>
    public override void StopLogger()
    {
      // The file is closed here; StartLogger opens it anew and writes a fresh header.
      this.m_textWriter.Flush();
      this.m_textWriter.Close();
      this.m_textWriter.Dispose();

      base.StopLogger();
    }
    #endregion
  }
}
