// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (LumenWorks Framework CSV reader), which no
// registry here serves. Holds only the members that the DTMs call (102, 108): the constructor with
// header flag and delimiter, GetFieldHeaders, ReadNextRecord, CurrentRecordIndex, the indexers and
// Dispose. Fields may be quoted with '"' (a doubled quote inside stands for one quote, and a quoted
// field may span lines); spaces around unquoted fields are trimmed, as the original does by default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        public const char DefaultQuote = '"';

        private TextReader m_reader;
        private readonly bool m_hasHeaders;
        private readonly char m_delimiter;
        private string[] m_headers;
        private Dictionary<string, int> m_headerIndex;
        private string[] m_record;
        private long m_currentRecordIndex = -1;
        private bool m_initialized;

        public CsvReader(TextReader reader, bool hasHeaders)
            : this(reader, hasHeaders, ',')
        {
        }

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            m_reader = reader;
            m_hasHeaders = hasHeaders;
            m_delimiter = delimiter;
        }

        /// <summary>Index of the record read last (0 for the first data record), -1 before the first.</summary>
        public virtual long CurrentRecordIndex
        {
            get { return m_currentRecordIndex; }
        }

        public int FieldCount
        {
            get { EnsureInitialized(); return m_headers != null ? m_headers.Length : (m_record != null ? m_record.Length : 0); }
        }

        public string[] GetFieldHeaders()
        {
            EnsureInitialized();
            return m_headers == null ? new string[0] : (string[])m_headers.Clone();
        }

        public bool ReadNextRecord()
        {
            EnsureInitialized();
            string[] record;
            do
            {
                // Lines that start with '#' come back as data records in this stub, while the
                // library's reader takes '#' as its default comment character and skips such
                // lines.
                record = ReadRawRecord();
                if (record == null)
                {
                    m_record = null;
                    return false;
                }
            }
            while (record.Length == 1 && record[0].Length == 0); // empty lines are skipped
            m_record = record;
            m_currentRecordIndex++;
            return true;
        }

        public string this[int field]
        {
            get
            {
                if (m_record == null)
                    throw new InvalidOperationException("No current record.");
                // By default the library throws a MissingFieldCsvException when a record has fewer
                // fields than expected; this stub never raises that error.
                if (field < 0 || field >= FieldCount)
                    throw new ArgumentOutOfRangeException("field", field, "Field index out of range.");
                // A record shorter than the header reads its missing fields as empty.
                return field < m_record.Length ? m_record[field] : string.Empty;
            }
        }

        public string this[string field]
        {
            get
            {
                if (!m_hasHeaders)
                    throw new InvalidOperationException("The CSV has no headers.");
                int index;
                if (field == null || !m_headerIndex.TryGetValue(field, out index))
                    throw new ArgumentException("'" + field + "' field header not found.", "field");
                return this[index];
            }
        }

        public void Dispose()
        {
            if (m_reader != null)
            {
                m_reader.Dispose();
                m_reader = null;
            }
        }

        private void EnsureInitialized()
        {
            if (m_initialized)
                return;
            m_initialized = true;
            if (!m_hasHeaders)
                return;
            m_headers = ReadRawRecord() ?? new string[0];
            m_headerIndex = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
            for (int i = 0; i < m_headers.Length; i++)
            {
                if (!m_headerIndex.ContainsKey(m_headers[i]))
                    m_headerIndex.Add(m_headers[i], i);
            }
        }

        /// <summary>Reads one record (one line, or more where a quoted field holds line breaks).</summary>
        private string[] ReadRawRecord()
        {
            if (m_reader == null)
                throw new ObjectDisposedException(GetType().FullName);
            int c = m_reader.Peek();
            if (c < 0)
                return null;

            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;      // inside a quoted field
            bool wasQuoted = false;   // the current field was quoted (keep its spaces)
            while (true)
            {
                c = m_reader.Read();
                if (c < 0)
                {
                    fields.Add(Finish(field, wasQuoted));
                    break;
                }
                char ch = (char)c;
                if (quoted)
                {
                    if (ch == DefaultQuote)
                    {
                        if (m_reader.Peek() == DefaultQuote)
                        {
                            m_reader.Read();
                            field.Append(DefaultQuote);
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        field.Append(ch);
                    }
                    continue;
                }
                if (ch == DefaultQuote && field.ToString().Trim().Length == 0)
                {
                    field.Length = 0;
                    quoted = true;
                    wasQuoted = true;
                }
                else if (ch == m_delimiter)
                {
                    fields.Add(Finish(field, wasQuoted));
                    field.Length = 0;
                    wasQuoted = false;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && m_reader.Peek() == '\n')
                        m_reader.Read();
                    fields.Add(Finish(field, wasQuoted));
                    break;
                }
                else if (!(wasQuoted && !quoted))
                {
                    field.Append(ch);
                }
            }
            return fields.ToArray();
        }

        private static string Finish(StringBuilder field, bool wasQuoted)
        {
            return wasQuoted ? field.ToString() : field.ToString().Trim(' ', '\t');
        }
    }
}
