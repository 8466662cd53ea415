/*
 * Finds a firmware identification record inside a longer text by trying type patterns in order,
 * then slices four fixed-width fields out of it relative to where the first matching pattern
 * starts. SearchForPattern writes every property except when the slicing step is skipped, so the
 * fields are meaningful only after a call that returned true.
 */
using System;
using System.Collections.Generic;
using Telnelin.FDT.DTMCommon;
using Alrotra.FDT.CR100DTM;

namespace Alrotra.CR100UI.Maintenance
{
    public class FirmwareInfo
    {
        #region Private Fields

        /// <summary>
        /// Offsets count from the pattern match, not from the start of the text; the characters in
        /// between (positions 12, 21-22 and 33-52) are skipped.
        /// </summary>
        private const Int32 SeriesOffset = 0x0;
        private const Int32 SeriesLength = 12;

        private const Int32 VersionOffset = 13;
        private const Int32 VersionLength = 8;

        private const Int32 DateOffset = 23;
        private const Int32 DateLength = 10;

        private const Int32 ChecksumOffset = 53;
        private const Int32 ChecksumLength = 8;

        private String seriesString;
        private String versionString;
        private String dateString;
        private String checksumString;
        private String typePattern;

        #endregion

        #region Constructor

        public FirmwareInfo() { }
        #endregion

        #region Properties

        public String SeriesString
        {
            get { return seriesString; }
            set { seriesString = value; }
        }

        public String VersionString
        {
            get { return versionString; }
            set { versionString = value; }
        }

        public String DateString
        {
            get { return dateString; }
            set { dateString = value; }
        }

        public String ChecksumString
        {
            get { return checksumString; }
            set { checksumString = value; }
        }

        public String TypePattern
        {
            get { return typePattern; }
            set { typePattern = value; }
        }

        #endregion

        #region Search string for pattern
        public bool SearchForPattern(String sourceString, List<string> typePatterns)
        {
            bool isFound = false;
            Int32 searchIndex = 0;
            Int32 finalIndex = 0; 

            foreach (string curPattern in typePatterns)
            {
                // The field is overwritten on every attempt, so after a failed search over a
                // non-empty list it holds the last pattern in the list. An empty list returns
                // false and leaves every field as it was.
                typePattern = curPattern;
                searchIndex = sourceString.IndexOf(typePattern);
                if (searchIndex != -1)
                {
                    // Scans from the match onward for a V, v, T or t.
                    finalIndex = sourceString.IndexOfAny(new char[] { 'V', 'v', 'T', 't'}, searchIndex);
                    isFound = true;
                    break;
                }
            }

            // The fields are filled only when a V, v, T or t occurs after the match start. A match
            // whose first character is one of those letters gives finalIndex equal to searchIndex,
            // so true is returned with the fields unchanged. For example, a match at 5 gives
            // series 5-16, version 18-25, date 28-37 and checksum 58-65, so at least 61 characters
            // from the match are needed or Substring throws.
            if ((searchIndex != -1) && (finalIndex > searchIndex))
            {
                seriesString = sourceString.Substring(searchIndex, SeriesLength);
                versionString = sourceString.Substring(searchIndex + VersionOffset, VersionLength);
                dateString = sourceString.Substring(searchIndex + DateOffset, DateLength);
                checksumString = sourceString.Substring(searchIndex + ChecksumOffset, ChecksumLength);
            }

            return isFound;
        }
        #endregion
    }
}
