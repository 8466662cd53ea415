/*
 * Writes field points to a semicolon-style CSV file and reads them back as ListItem objects.
 * Export writes a fixed header plus one row per item with angle, distance, X and Y. Import reads
 * the header row first, asks CheckFormat which column pairs are present, and then fills each
 * ListItem from either the angle/distance pair or the X/Y pair. Malformed numbers or missing
 * columns end the import with a FormatException whose message comes from localized resources.
 */
namespace Telnelin.RS6045UI.Fields
{
    using LumenWorks.Framework.IO.Csv;
    using Telnelin.RS6045.FieldEditorImpl;
    using Telnelin.RS6045UI.Properties;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    internal class ImpExpFieldData
    {
        /// <summary>
        /// Flag values combine, so a file holding all four columns is Both (1 | 2 = 3).
        /// </summary>
        [Flags]
        public enum FormatType
        {
            Unknown = 0,
            AngleDistance = 1,
            XY = 2,
            Both = AngleDistance | XY
        }

        /// <summary>
        /// Used only to pick the language of error messages from the resources, not to format or
        /// parse numbers.
        /// </summary>
        private readonly System.Globalization.CultureInfo m_CultureInfo;
        /// <summary>
        /// Gets or sets the Delimiter.
        /// </summary>
        public string Delimiter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Separator.
        /// </summary>
        public string Separator
        {
            get;
            set;
        }

        /// <summary>
        /// The order matters, because import reads columns by index: 0 and 1 form the polar pair, 2
        /// and 3 the Cartesian pair.
        /// </summary>
        private static readonly string[] Header = new string[] { "angle", "distance", "x", "y" };
        /// <summary>
        /// Initializes a new instance of the <see cref="ImpExpFieldData"/> class.
        /// </summary>
        public ImpExpFieldData(System.Globalization.CultureInfo cultureInfo)
            : this(cultureInfo, "", ";")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImpExpFieldData"/> class.
        /// </summary>
        public ImpExpFieldData(System.Globalization.CultureInfo cultureInfo, string delimiter, string separator)
        {
            // With the shorter constructor the delimiter is empty, so values are written unquoted
            // and separated by ";".
            Delimiter = delimiter;
            Separator = separator;

            m_CultureInfo = cultureInfo;
        }

        /// <summary>
        /// An existing file is overwritten.
        /// </summary>
        public void ExportToCsv(string filename, IEnumerable<ListItem> list)
        {
            using (TextWriter tw = new StreamWriter(filename, false, Encoding.UTF8))
            {
                var strB = new StringBuilder();

                // Header schreiben
                strB.Append(Delimiter);
                // With the defaults the header becomes angle;distance;x;y, and the last column
                // gets no trailing separator.
                strB.Append(string.Join(Delimiter + Separator + Delimiter, Header));
                strB.Append(Delimiter);    // ZeilenEnde
                tw.WriteLine(strB);

                foreach (var item in list)
                {
                    strB = new StringBuilder();
                    // Values are rounded to one decimal in the current culture, so 12.46 is
                    // written as 12.5 or as 12,5.
                    strB.AppendFormat(Delimiter + "{0:f1}" + Delimiter + Separator, item.Angle);
                    strB.AppendFormat(Delimiter + "{0:f1}" + Delimiter + Separator, item.Distance);
                    strB.AppendFormat(Delimiter + "{0:f1}" + Delimiter + Separator, item.XPos);
                    strB.AppendFormat(Delimiter + "{0:f1}" + Delimiter, item.YPos);

                    tw.WriteLine(strB);
                }
            }
        }

        /// <summary>
        /// The reader always splits on ';' and treats the first line as headers.
        /// </summary>
        public IEnumerable<ListItem> ImportFromCsv(IBeamMapping beamAngles, string filename, FormatType formatType)
        {
            IList<ListItem> list = new List<ListItem>();

            using (var csvReader = new CsvReader(new StreamReader(filename), true, ';'))
            {
                var headers = new List<string>(csvReader.GetFieldHeaders());
                // Throws before any record is read if neither column pair is complete.
                var format = CheckFormat(filename, headers);

                while (csvReader.ReadNextRecord())
                {
                    var listItem = new ListItem(beamAngles);

                    // The file's format is masked by the requested one, and a pair is read only if
                    // exactly that one flag remains. For example, a file with all four columns (3)
                    // read with XY (2) gives 2, so the X/Y columns are used.
                    if ((format & formatType) == FormatType.AngleDistance)
                    {
                        try
                        {
                            // Commas become dots before an invariant parse, so both 12,5 and 12.5
                            // give 12.5.
                            listItem.Angle = 
                                double.Parse(
                                    csvReader[Header[0]].Replace(',', '.'), 
                                    System.Globalization.NumberFormatInfo.InvariantInfo);
                            listItem.Distance = double.Parse(
                                csvReader[Header[1]].Replace(',', '.'), 
                                System.Globalization.NumberFormatInfo.InvariantInfo);
                            
                            list.Add(listItem);
                            // Skips the final throw once the row is stored.
                            continue;
                        }
                        catch (FormatException ex)
                        {
                            // The message carries the current record index, and the original
                            // exception is kept as the inner exception.
                            throw new FormatException(
                                string.Format(Resources.ResourceManager.GetString("ErrCsvLine", m_CultureInfo), csvReader.CurrentRecordIndex), 
                                ex);
                        }
                    }

                    if ((format & formatType) == FormatType.XY)
                    {
                        try
                        {
                            // Only the user coordinates are set here.
                            listItem.UserXPos = double.Parse(
                                csvReader[Header[2]].Replace(',', '.'), 
                                System.Globalization.NumberFormatInfo.InvariantInfo);
                            listItem.UserYPos = double.Parse(
                                csvReader[Header[3]].Replace(',', '.'), 
                                System.Globalization.NumberFormatInfo.InvariantInfo);

                            list.Add(listItem);
                            continue;
                        }
                        catch (FormatException ex)
                        {
                            throw new FormatException(
                                string.Format(Resources.ResourceManager.GetString("ErrCsvLine", m_CultureInfo), csvReader.CurrentRecordIndex), 
                                ex);
                        }
                    }

                    // Reached when no single pair matched the combined format, which aborts the
                    // whole import.
                    throw new FormatException(
                        string.Format(Resources.ResourceManager.GetString("ErrFormatNotFound", m_CultureInfo), filename));
                }
            }

            return list;
        }

        private FormatType CheckFormat(string filename, IEnumerable<string> headers)
        {
            // Header names must match exactly, because Contains compares strings case-sensitively
            // here. For example, headers angle, distance and x give only AngleDistance (1),
            // because y is missing.
            var formatType = (headers.Contains(Header[0]) && headers.Contains(Header[1]) ? FormatType.AngleDistance : 0)
                             | (headers.Contains(Header[2]) && headers.Contains(Header[3]) ? FormatType.XY : 0);
            if (formatType == FormatType.Unknown)
            {
                // The message receives the file name and all four expected column names.
                throw new FormatException(
                                string.Format(
                                    string.Format(Resources.ResourceManager.GetString("ErrInvalidFormat", m_CultureInfo), filename, Header[0], Header[1], Header[2], Header[3])));
            }

            return formatType;
        }
    }
}
