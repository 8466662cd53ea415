/*
 * Holds the display settings for a terminal view as plain mutable values: the prefixes and colours
 * for received and transmitted text, the background colour, the font, and flags for hex display,
 * line numbers, time, date and word wrap. Each property reads or writes its backing field directly
 * with no checks, so null prefixes or fonts pass through unchanged. The dialog in this document
 * edits one shared instance in place and redraws its preview from it.
 */
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Alrotra.CR50UI.Properties;
using Telnelin.LogService;
using System.Drawing;
using System.Windows.Forms;
namespace Alrotra.CR50UI.Process
{
    public class TerminalOptions
    {
        #region fields

        /// <summary>
        /// Text shown before each received line in the preview; the preview puts no separator
        /// between it and the data.
        /// </summary>
        private string receivePrefix;

        private string transmitPrefix;

        private Color receiveColor;

        private Color transmitColor;

        private Color backgroundColor;

        /// <summary>
        /// Stored as the reference it is given; the dialog assigns the font object returned by its
        /// font dialog.
        /// </summary>
        private Font terminalFont;

        /// <summary>
        /// When true, the preview shows each character as a two-digit hex byte instead of as text.
        /// </summary>
        private bool hexDisplayEnabled;

        private bool showLineNumber;

        private bool showTime;

        private bool showDate;

        private bool wordWrap;

        #endregion

        #region properties

        public string RxPrefix
        {
            get { return receivePrefix; }
            set { receivePrefix = value; }
        }

        public string TxPrefix
        {
            get { return transmitPrefix; }
            set { transmitPrefix = value; }
        }

        public Color RxColor
        {
            get { return receiveColor; }
            set { receiveColor = value; }
        }

        public Color TxColor
        {
            get { return transmitColor; }
            set { transmitColor = value; }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public Font TerminalFont
        {
            get { return terminalFont; }
            set { terminalFont = value; }
        }

        public bool HexDisplay
        {
            get { return hexDisplayEnabled; }
            set { hexDisplayEnabled = value; }
        }

        public bool ShowLineNumber
        {
            get { return showLineNumber; }
            set { showLineNumber = value; }
        }

        public bool ShowTime
        {
            get { return showTime; }
            set { showTime = value; }
        }

        public bool ShowDate
        {
            get { return showDate; }
            set { showDate = value; }
        }

        public bool WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; }
        }

        #endregion
    }
}
