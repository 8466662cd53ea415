/*
 * A four-column table kept as four parallel string lists, with a Count the caller sets,
 * independent of the list lengths.
 */
using System;
using System.Collections.Generic;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
 {
    public class CsvFile
    {
        public CsvFile()
        {
        }

        public int Count { get; set; }

        public List<String> FirstColumn { get; } = new List<String>();
        public List<String> SecondColumn { get; } = new List<String>();
        public List<String> ThirdColumn { get; } = new List<String>();
        public List<String> FourthColumn { get; } = new List<String>();

        /// <summary>
        /// Builds a new row from position index of each column; an index past the end of any column
        /// throws.
        /// </summary>
        public List<String> GetLine(int index)
        {
            return new List<String>() { FirstColumn[index], SecondColumn[index], ThirdColumn[index], FourthColumn[index] };
        }
    }
}
