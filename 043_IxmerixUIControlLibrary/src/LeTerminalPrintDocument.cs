/*
 * Prints the text of a RichTextBox terminal window as a paginated document, drawing each character
 * in its own color. Each page gets a header with a logo and the device label, and a footer with
 * the print start time and the page number. OnBeginPrint resets the page counter and the read
 * offset into the text. OnPrintPage then draws the header and footer, works out the content
 * rectangle between them, and lets AddContent continue from the saved offset until the page is
 * full. TerminalOutput must be set before printing, because AddContent reads its text.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    public class LeTerminalPrintDocument : PrintDocument
    {
        #region Private Members
        private Font m_printFont;
        private Rectangle m_dataArea;
        private RichTextBox m_terminalOutput;
        /// <summary>
        /// Index of the next character of the terminal text to print; it is kept between
        /// OnPrintPage calls, so each page resumes where the previous one stopped.
        /// </summary>
        private int m_printOffset;
        private float m_lineHeight;
        /// <summary>
        /// Top of the content area for the current page; it starts at the margin top and AddHeader
        /// may push it down to make room for the logo.
        /// </summary>
        private int m_topMargin;
        private string m_printingDateTimeString;
        private string m_deviceLabel;
        /// <summary>
        /// Measured as a whole to get an average per-character advance, which AddContent uses to
        /// step the x position.
        /// </summary>
        private readonly String m_referenceString = 
            "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        private int m_currentPageNumber;
        #endregion

        #region Constructor
        public LeTerminalPrintDocument() {
            m_printFont = new Font("Consolas", 10);
            InitializeComponent();
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// Get or set print font. 
        /// </summary>
        public Font PrintFont {
            get { return m_printFont; }
            // Only the family of the given font is kept; size is always 10 and style always
            // regular.
            set { m_printFont = new Font(value.FontFamily, 10, FontStyle.Regular); }
        }


        /// <summary>
        /// Print area
        /// </summary>
        public Rectangle DataArea {
            // Computed in OnPrintPage, so before the first page is printed this is an empty
            // rectangle.
            get { return m_dataArea; }
        }


        /// <summary>
        /// Terminal window text - set before call of print().
        /// </summary>
        public RichTextBox TerminalOutput {
            set { m_terminalOutput = value; }
        }

        /// <summary>
        /// Device name to be displayed on the top of page before printing
        /// </summary>
        public string DeviceLabel {
            get { return m_deviceLabel; }
            set { m_deviceLabel = value; }
        }
        #endregion

        #region Protected Methods
        protected override void OnBeginPrint(PrintEventArgs e) {
            m_currentPageNumber = 0;
            m_printOffset = 0;
            // Taken once per print job so every page's footer shows the same time; "g" is the
            // general short date and short time format.
            m_printingDateTimeString = DateTime.Now.ToString("g");

            base.OnBeginPrint(e);
        }
        #endregion

        #region Methods
        protected override void OnPrintPage(PrintPageEventArgs e) {
            
            m_currentPageNumber++;
            
            bool bPrintThisPage = false;
            
            // Reset on every page because AddHeader may enlarge it for the logo.
            m_topMargin = e.MarginBounds.Top;
            m_lineHeight = m_printFont.GetHeight(e.Graphics);
            
            AddHeader(e);            
            AddFooter(e);
            
            // The content starts one line below the header line and ends two lines above the
            // bottom margin. For example, margin top 100, bottom 1000 and line height 15 give Y =
            // 115 and Height = 1000 - (115 + 30) = 855.
            m_dataArea.Y = m_topMargin + (int)m_lineHeight;
            m_dataArea.Height = e.MarginBounds.Bottom - (m_dataArea.Y + 2 * (int)m_lineHeight);
            m_dataArea.X = e.MarginBounds.Left;
            m_dataArea.Width = e.MarginBounds.Width;

            base.OnPrintPage(e);

            AddContent(e, ref bPrintThisPage);

            // Stays false when AddContent reaches the end of the text before the page fills, which
            // ends the job.
            e.HasMorePages = bPrintThisPage;
        }

        protected override void OnEndPrint(PrintEventArgs e) {
            base.OnEndPrint(e);
        }

        private void AddHeader(PrintPageEventArgs e) {
            var headerFont = new Font("Arial", 10);
            
            // print logo 
            Image logo = Resources.LogoForPrintDocument;
            float scale = 0.5f;
            // Half the top margin is the least space kept above the logo. With margin top 100 this
            // is 50; a 60-high logo leaves 40 < 50, so m_topMargin becomes 110 and the header line
            // and content move down.
            int minTopMargin = Convert.ToInt32((1.0 - scale) * e.MarginBounds.Top);
            // if the logo would collide with the page margin, increase margin
            if (e.MarginBounds.Top - logo.Height < minTopMargin)
            {
                
                m_topMargin = minTopMargin + logo.Height;
            }
            // Logo is right-aligned, with its bottom edge on the header line.
            var imageDestinationRect = new System.Drawing.Rectangle(e.MarginBounds.Right - logo.Width,
                                                              m_topMargin - logo.Height, logo.Width, logo.Height);
            e.Graphics.DrawImage(logo, imageDestinationRect);

            // print device label
            int devLabelw = (int)Math.Floor(e.Graphics.MeasureString(m_deviceLabel, headerFont).Width) + 1;
            int devLabelh = (int)Math.Floor(e.Graphics.MeasureString(m_deviceLabel, headerFont).Height) + 1;
            // Label is left-aligned and sits just above the header line; the measured size is
            // rounded down plus one so the rectangle does not clip the text.
            var devLabelPos = new Point(e.MarginBounds.Left,
                                        m_topMargin - devLabelh);
            var devLabelTextRect = new Rectangle(devLabelPos.X, devLabelPos.Y, devLabelw, devLabelh);
            e.Graphics.DrawString(m_deviceLabel, headerFont, Brushes.Black, devLabelTextRect);

            // print header line
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, m_topMargin, e.MarginBounds.Right, m_topMargin);
        }

        private void AddFooter(PrintPageEventArgs e) {
            var footerFont = new Font("Arial", 10);

            // print footer line
            e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, e.MarginBounds.Bottom, e.MarginBounds.Right, e.MarginBounds.Bottom);

            // print date/time stamp centered at the bottom of the page
            var lineOffset = Convert.ToInt32(0.5f * m_lineHeight);
            int w = (int)Math.Floor(e.Graphics.MeasureString(m_printingDateTimeString, footerFont).Width) + 1;
            int h = (int)Math.Floor(e.Graphics.MeasureString(m_printingDateTimeString, footerFont).Height) + 1;
            // Centered between the margins, half a line below the footer line, inside the bottom
            // margin.
            var dateTimeStampPos = new Point(
                    e.MarginBounds.Left + (e.MarginBounds.Right - e.MarginBounds.Left - w) / 2,
                    e.MarginBounds.Bottom + lineOffset);
            var dateTimeStampPRect = new Rectangle(dateTimeStampPos.X, dateTimeStampPos.Y, w, h);
            e.Graphics.DrawString(m_printingDateTimeString, footerFont, Brushes.Black, dateTimeStampPRect);

            // print page-no on the right bottom of the page
            string pageNoString = m_currentPageNumber.ToString();
            w = (int)Math.Floor(e.Graphics.MeasureString(pageNoString, footerFont).Width) + 1;
            h = (int)Math.Floor(e.Graphics.MeasureString(pageNoString, footerFont).Height) + 1;

            // Right-aligned with the right margin, on the same baseline as the time stamp.
            var pageNoStampPos = new Point(e.MarginBounds.Right - w, e.MarginBounds.Bottom + lineOffset);
            var pageNoStampRect = new Rectangle(pageNoStampPos.X, pageNoStampPos.Y, w, h);
            e.Graphics.DrawString(pageNoString, footerFont, Brushes.Black, pageNoStampRect);
        }

        private void AddContent(PrintPageEventArgs e, ref bool bMorePagesToPrint) {
            
            // normalize font size based on font size of reference string for current page and print device
            var fNormalizedFontWidth = e.Graphics.MeasureString(m_referenceString, PrintFont).Width / m_referenceString.Length;
            
            // Each page starts drawing at the top-left of the content area.
            int x = DataArea.X;
            int y = DataArea.Y;
            while (m_printOffset < m_terminalOutput.Text.Length) {
                // A newline moves down one line and back to the left edge before the end-of-page
                // check.
                if (m_terminalOutput.Text[m_printOffset] == '\n') {
                    m_printOffset++;

                    y += (int)m_lineHeight;
                    x = DataArea.X;

                    // The offset already points past the newline, so the next page begins with the
                    // following line.
                    if (IsEndOfPage(y, ref bMorePagesToPrint))
                        return;
                }
                else if (m_terminalOutput.Text[m_printOffset] == '\r') {
                    // Carriage returns are skipped, so a CRLF pair produces a single line break.
                    m_printOffset++;
                }
                else {
                    // print single characters to check if new line is reached
                    // this is important for document margin handling and normalization of fonts

                    m_terminalOutput.Select(m_printOffset, 1);
                    // Selecting the single character exposes its color through SelectionColor;
                    // this changes the text box's selection as a side effect.
                    e.Graphics.DrawString(m_terminalOutput.SelectedText,
                                                         PrintFont,
                                                         new SolidBrush(m_terminalOutput.SelectionColor),
                                                         new PointF(x, y));
                    m_printOffset++;

                    // Fixed advance truncated to whole units; if the 62-character reference
                    // measures 620 wide, each character moves x by 10.
                    x += (int)fNormalizedFontWidth;
                    // Once x passes the right edge, drawing wraps to the left edge of the next
                    // line.
                    if (x > DataArea.X + DataArea.Width) {
                        x = DataArea.X;
                        y += (int)m_lineHeight;

                        // Break ends the loop just as the return does for a newline; the offset is
                        // already past the drawn character.
                        if (IsEndOfPage(y, ref bMorePagesToPrint))
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true once y is below the content area. It sets the flag only when text remains,
        /// so text that ends exactly at the page bottom adds no blank page.
        /// </summary>
        private bool IsEndOfPage(int y, ref bool bMorePagesToPrint) {
            // Records whether text is left when the end of the page is reached.
            bMorePagesToPrint = (y > DataArea.Y + DataArea.Height) && (m_printOffset < m_terminalOutput.Text.Length);
            return (y > DataArea.Y + DataArea.Height);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the component container before the base PrintDocument cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the container released in Dispose.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
