using System;
using System.Text;

namespace Alrotra.CR50.FirmwareReload
{
    /// <summary>
    /// The information of CR50 reload file
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// The information of CR50 reload file
        /// </summary>
        public FileInfo()
        {
            // Initialize
            this.series = "CR50 Series";            
            // The series text doubles as the search marker, so changing the string changes which
            // files are recognised.
            this.pattern = Encoding.ASCII.GetBytes(this.series);
            this.version = string.Empty;
            this.date = string.Empty;
        }

        #region Properties
        /// <summary>
        /// The information of CR50 reload file series
        /// </summary>
        public string Series
        {
            get { return this.series; }
        }

        /// <summary>
        /// The information of CR50 reload file version
        /// </summary>
        public string Version
        {
            get { return this.version; }
        }

        /// <summary>
        /// The information of CR50 reload file date
        /// </summary>
        public string Date
        {
            get { return this.date; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Search the file info in the buffer
        /// </summary>
        /// <param name="buffer">byte buffer</param>
        public bool SearchInBuffer(byte[] buffer)
        {
            var sb = string.Empty;
            var i = 0;
            
            this.version = string.Empty;
            this.date = string.Empty;

            // On success i points just past the marker and the rest of its text, at the first zero
            // byte after it.
            if (!this.SearchInfoStartPattern(buffer, ref i))
            {
                // Pattern not found
                return false;
            }

            // Found info pattern!
            while (i < buffer.Length)
            {
                var c = (char)buffer[i];
                // Only printable ASCII from space to 'z' is collected; bytes such as '{', '~' or
                // control codes are dropped without ending the field.
                if ((c >= ' ') && (c <= 'z'))
                {
                    sb += c.ToString();
                }
                else
                {
                    // A zero byte ends a field; runs of zeros with nothing collected are skipped,
                    // so empty fields never consume a slot.
                    if ((c == '\0') && (sb.Length > 0))
                    {
                        // The first non-empty field becomes the version and the second the date;
                        // later fields are read but discarded.
                        if (this.version.Length == 0)
                        {
                            // Version information
                            this.version = sb;                            
                        }
                        else
                        {
                            if (this.date.Length == 0)
                            {
                                // Date information
                                this.date = sb;
                            }
                        }
                        sb = string.Empty;
                    }
                }
                ++i;
            }
            
            // Returns true once the marker is found, even if no version or date followed it.
            return true;
        }        
        #endregion

        #region Private Methods
        /// <summary>
        /// Search information file patterns
        /// </summary>
        private bool SearchInfoStartPattern(byte[] buffer, ref int offset)
        {
            bool found = false;
            var length = buffer.Length;

            while (offset < length)
            {
                // Example: for a buffer holding "xxCR50 Series v1\0", the match starts at offset 2
                // and the scan then runs to the zero after "v1".
                if (buffer[offset] == this.pattern[0])
                {
                    // Found the first character
                    found = true;
                    for (int i = 0; i < this.pattern.Length; ++i)
                    {
                        // The bound check stops a marker cut off at the end of the buffer from
                        // reading past it.
                        if (offset + i >= length || this.pattern[i] != buffer[offset + i])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        offset += this.pattern.Length;
                        // Skips any bytes after the marker up to the next zero byte; bytes above
                        // 127 count as non-zero here.
                        while (offset < length && buffer[offset] > '\0')
                        {
                            ++offset;
                        }
                        break;
                    }
                }
                // A failed partial match resumes one byte later, so overlapping starts are still
                // tried.
                ++offset;
            }

            return found;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// File information pattern
        /// </summary>
        private readonly string series;

        /// <summary>
        /// File information pattern bytes
        /// </summary>
        private readonly byte[] pattern;
        
        /// <summary>
        /// File information version
        /// </summary>
        private string version;

        /// <summary>
        /// File information date
        /// </summary>
        private string date;
        #endregion
    }
}
