using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using Telnelin.Compress;
using Telnelin.RS6045.FieldEditorImpl;
using LumenWorks.Framework.IO.Csv;

namespace Alrotra.PlutoUI.Fields
{
  internal class ImpExpFieldData
  {
    #region Members

    /// <summary>
    /// Flags let a file that carries both column pairs report Both.
    /// </summary>
    [Flags]
    public enum FormatType { Unknown = 0, AngleDistance = 1, XY = 2, Both = AngleDistance | XY}

    /// <summary>
    /// Order matters: indexes 0/1 are the angle/distance columns and 2/3 the x/y columns used by
    /// import and CheckFormat.
    /// </summary>
    private static readonly string[] Header = {"angle", "distance", "x", "y"};
    private readonly CultureInfo m_CultureInfo;
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ImpExpFieldData"/> class.
    /// </summary>
    /// <param name="cultureInfo">The culture info.</param>
    public ImpExpFieldData(CultureInfo cultureInfo)
      : this (cultureInfo, "", ";")
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImpExpFieldData"/> class.
    /// </summary>
    /// <param name="cultureInfo">The culture info.</param>
    /// <param name="delimiter">The delimiter.</param>
    /// <param name="separator">The separator.</param>
    public ImpExpFieldData(CultureInfo cultureInfo, string delimiter, string separator)
    {
      this.Delimiter = delimiter;
      this.Separator = separator;
      this.m_CultureInfo = cultureInfo;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the delimiter.
    /// </summary>
    /// <value>The delimiter.</value>
    public string Delimiter { get; set; }
    /// <summary>
    /// Gets or sets the separator.
    /// </summary>
    /// <value>The separator.</value>
    public string Separator { get; set; }

    #endregion

    /// <summary>
    /// Exports to CSV.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <param name="list">The list.</param>
    public void ExportToCsv(string filename, IEnumerable<ListItem> list)
    {
      // The file is always overwritten and written as UTF-8.
      System.IO.TextWriter textWriter = new System.IO.StreamWriter(filename, false, System.Text.Encoding.UTF8);
      using (textWriter)
      {
        var line = new StringBuilder();

        // write headers
        line.Append(this.Delimiter);
        // With the defaults (no delimiter, ";") the header row becomes angle;distance;x;y.
        line.Append(String.Join(this.Delimiter + this.Separator + this.Delimiter, ImpExpFieldData.Header));
        line.Append(this.Delimiter);
        textWriter.WriteLine(line);

        // write data
        foreach (ListItem listItem in list)
        {
          line = new StringBuilder();
          // Values get one decimal in the writer's current culture, e.g. 12.34 becomes "12.3" or
          // "12,3"; import accepts either mark.
          line.AppendFormat(this.Delimiter + "{0:f1}" + this.Delimiter + this.Separator, listItem.Angle);
          line.AppendFormat(this.Delimiter + "{0:f1}" + this.Delimiter + this.Separator, listItem.Distance);
          line.AppendFormat(this.Delimiter + "{0:f1}" + this.Delimiter + this.Separator, listItem.XPos);
          line.AppendFormat(this.Delimiter + "{0:f1}" + this.Delimiter, listItem.YPos);

          textWriter.WriteLine(line);
        }
      }
    }

    /// <summary>
    /// Imports from CSV.
    /// </summary>
    /// <param name="beamAngles">The beam angles.</param>
    /// <param name="filename">The filename.</param>
    /// <param name="formatType">Type of the format.</param>
    /// <returns></returns>
    public IEnumerable<ListItem> ImportFromCsv(IBeamMapping beamAngles, string filename, FormatType formatType)
    {
      var items = new List<ListItem>();

      var textReader = new System.IO.StreamReader(filename);
      // Import always splits on ';' and expects a header row, whatever Separator was used on
      // export.
      using (var csv = new CsvReader(textReader, true, ';'))
      {
        var headers = new List<string>(csv.GetFieldHeaders());
        var formatRead = CheckFormat(filename, headers);

        while (csv.ReadNextRecord())
        {
          var listItem = new ListItem(beamAngles);

          // The masked result must equal exactly one format, so Both here or a requested format
          // the file lacks skips this branch.
          if ((formatRead & formatType) == FormatType.AngleDistance)
          {
            try
            {
              // A comma is turned into a point before invariant parsing, so both decimal marks
              // load; a thousands separator would not.
              listItem.Angle = Double.Parse(csv[Header[0]].Replace(',', '.'), CultureInfo.InvariantCulture);
              listItem.Distance = Double.Parse(csv[Header[1]].Replace(',', '.'), CultureInfo.InvariantCulture);
              items.Add(listItem);
              // Continue skips the XY branch and the final throw once a row is read.
              continue;
            }
            catch (FormatException e) // run-time exceptions should not be handled with an exception
            {
              // The record index is put in the message so the user can find the bad row.
              throw new FormatException(String.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("ErrCsvLine", this.m_CultureInfo), csv.CurrentRecordIndex), e);
            }
          }

          // Only a file with x/y columns and no angle/distance columns, or an XY request, reaches
          // here.
          if ((formatRead & formatType) == FormatType.XY)
          {
            try
            {
              // Imported x/y go into the user positions; angle and distance are left to ListItem.
              listItem.UserXPos = Double.Parse(csv[Header[2]].Replace(',', '.'), CultureInfo.InvariantCulture);
              listItem.UserYPos = Double.Parse(csv[Header[3]].Replace(',', '.'), CultureInfo.InvariantCulture);
              items.Add(listItem);
              continue;
            }
            catch (FormatException e) // run-time exceptions should not be handled with an exception
            {
              throw new FormatException(String.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("ErrCsvLine", this.m_CultureInfo), csv.CurrentRecordIndex), e);
            }
          }

          // Reached when the requested format does not match the file's columns; an empty file
          // never gets here and returns no items.
          throw new FormatException(String.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("ErrFormatNotFound", this.m_CultureInfo), filename));
        }
      }
      return items;
    }

    /// <summary>
    /// Checks the format.
    /// </summary>
    /// <param name="filename">The filename.</param>
    /// <param name="headers">The headers.</param>
    /// <returns></returns>
    private FormatType CheckFormat(string filename, IEnumerable<string> headers)
    {
      FormatType formatRead = FormatType.Unknown;
      // Header names are compared case-sensitively and must all be lower case.
      if (headers.Contains(Header[0]) && headers.Contains(Header[1]))
      {
        formatRead |= FormatType.AngleDistance;
      }
      if (headers.Contains(Header[2]) && headers.Contains(Header[3]))
      {
        formatRead |= FormatType.XY;
      }
      // A file with neither full column pair is rejected before any row is read.
      if (formatRead == FormatType.Unknown)
      {
        throw new FormatException(String.Format(string.Format(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("ErrInvalidFormat", this.m_CultureInfo), filename, Header[0], Header[1], Header[2], Header[3])));
      }
      return formatRead;
    }
  }
}
