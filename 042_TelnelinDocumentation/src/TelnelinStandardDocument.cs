using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using Color = iTextSharp.text.BaseColor;
using Font = iTextSharp.text.Font;
using Image = System.Drawing.Image;

using Telnelin;
using Telnelin.Documentation;

namespace Telnelin.Documentation
{
  /// --------------------------------------------------------------------
  /// <summary>
  /// Standard document with header and footer, derived from iText Document.
  /// </summary>
  /// <history>
  /// Marked as Standard [Sta].
  /// </history>
  /// --------------------------------------------------------------------
  public class TelnelinStandardDocument : Document
  {
    // iText member variables
    private static List<string> m_sysFonts;                  
    /// <summary>
    /// Also decides whether Close reads the first pass back with the owner password and re-encrypts
    /// the final file.
    /// </summary>
    private bool m_encryptionEnabled;
    /// <summary>
    /// Writes the first pass into m_pdfDataStreamWithoutFooter, not into the final stream.
    /// </summary>
    private PdfWriter m_pdfWriter;       // PDF byte writer object, final pdf file

            #region Constants
    protected const float SpacingBeforeHeadline = 20f;
    protected const float SpacingBeforeHeadlineGB = 15f;
    protected const float SpacingBeforeLine = 4f;
    /// <summary>
    /// Used as SetLeading(0, MultipliedLeading): line height is 1.05 × font size, e.g. 10.5 pt for
    /// the 10 pt font and 12.6 pt for headline 1.
    /// </summary>
    protected const float MultipliedLeading = 1.05f;    // First line height
    /// <summary>
    /// The three widths are relative, 16 : 1 : 20 out of 37 parts. On 481.6 pt that is about 208.3,
    /// 13.0 and 260.3 pt.
    /// </summary>
    protected const int COLWIDTH_DES = 16;              // Column width for description
    protected const int COLWIDTH_SEP = 1;               // Column width for separator
    protected const int COLWIDTH_VAL = 20;              // Column width for value
            #endregion

    /// <summary>
    /// First pass: pages with header but without footer, read back in Close.
    /// </summary>
    MemoryStream m_pdfDataStreamWithoutFooter;  // PDF without footer
    /// <summary>
    /// Null until Close has run.
    /// </summary>
    MemoryStream m_pdfDataStream;               // final PDF create
    TelnelinHeaderFooter m_frame;                     // page header and footer

    // Standard fonts and selector for standard fonts
    static TelnelinFontSelector m_fontSelector;
    /// <summary>
    /// These selectors are static. The first document builds them from the font list of that
    /// moment, and every later instance shares them.
    /// </summary>
    static TelnelinFontSelector m_fontSelectorSwitch;
    static TelnelinFontSelector m_fontSelectorH1;
    static TelnelinFontSelector m_fontSelectorUL;

    // Standard settings
    protected Color COLOR_BACKGROUND_HEADLINE = new Color(204, 204, 204);
    protected Color COLOR_BACKGROUND_GRIDHEAD = new Color(204, 204, 204);

    // iTextTelnelinDocument settings
    private byte[] m_opw = Encoding.UTF8.GetBytes("OWNER_PASSWORD_PLACEHOLDER");
    /// <summary>
    /// Copying and printing stay allowed in the encrypted file.
    /// </summary>
    private int m_per = PdfWriter.ALLOW_COPY | PdfWriter.ALLOW_PRINTING;
    /// <summary>
    /// 128-bit standard encryption; metadata stays readable without decryption.
    /// </summary>
    private int m_enT = PdfWriter.STANDARD_ENCRYPTION_128 | PdfWriter.DO_NOT_ENCRYPT_METADATA;

    /// <summary>
    /// Set once in the constructor, so every page shows the construction time, in the current
    /// culture's short date and time format.
    /// </summary>
    String m_printTimeString = string.Empty;
    
    // -----------------------------------------------------------------
    // Constructors
    // -----------------------------------------------------------------
    #region Constructors
    /// -----------------------------------------------------------------
    /// Standard constructor
    /// -----------------------------------------------------------------
    public TelnelinStandardDocument() :
      this(string.Empty, string.Empty, false)
    { }


    /// -----------------------------------------------------------------
    /// Standard constructor with title
    /// -----------------------------------------------------------------
    public TelnelinStandardDocument(String title)
      : this(title, string.Empty, false)
    { }


    /// -----------------------------------------------------------------
    /// Standard constructor with title and left footer
    /// -----------------------------------------------------------------
    public TelnelinStandardDocument(String title, String footerLeft) :
      this(title, footerLeft, false)
    { }


    /// -----------------------------------------------------------------
    /// Standard constructor with encryption option
    /// -----------------------------------------------------------------
    public TelnelinStandardDocument(String title, String footerLeft, bool encrypt)
      : this(title, footerLeft, encrypt, iTextSharp.text.PageSize.A4, Utilities.MillimetersToPoints(25),
      Utilities.MillimetersToPoints(15), Utilities.MillimetersToPoints(30),
      Utilities.MillimetersToPoints(39))
    { }
    #endregion


    // -----------------------------------------------------------------
    // Constructors
    // -----------------------------------------------------------------
    #region Constructors
    public TelnelinStandardDocument(String title, string footerLeft, bool encrypt,
      iTextSharp.text.Rectangle pageSize, float marginLeft, float marginRight, 
      float marginTop, float marginBottom)
      : base(pageSize, marginLeft, marginRight, marginTop, marginBottom)
    {
      // ----------------------------------------------
      // Get All fonts (static since expensive)
      // ----------------------------------------------
      if (m_sysFonts == null)
      {
        // Built only once per process, since registering the Windows font directory is slow; later
        // documents reuse this list.
        m_sysFonts = new List<string>();
        FontFactory.RegisterDirectories();
        foreach (String name in FontFactory.RegisteredFamilies)
        {
          m_sysFonts.Add(name);
        }
      }

      // ----------------------------------------------
      // standard font selector (static)
      // ----------------------------------------------
      if (m_fontSelector == null)
      {
        // 10 pt regular, used for body text, values and grid cells.
        m_fontSelector = new TelnelinFontSelector(m_sysFonts, 10);
      }


      // ----------------------------------------------
      // font selector for regular single line switch tables (static)
      // ----------------------------------------------
      if (m_fontSelectorSwitch == null)
      {
        // 8 pt, used only for the column headers of switch tables.
        m_fontSelectorSwitch = new TelnelinFontSelector(m_sysFonts, 8);
      }



      // ----------------------------------------------
      // Bold headline font selector (static)
      // ----------------------------------------------
      if (m_fontSelectorH1 == null)
      {
        // 12 pt bold for headline 1.
        m_fontSelectorH1 = new TelnelinFontSelector(m_sysFonts, 12, Font.BOLD);
      }


      // ----------------------------------------------
      // Underlined font selector (static)
      // ----------------------------------------------
      if (m_fontSelectorUL == null)
      {
        // 10 pt underlined for group box headlines.
        m_fontSelectorUL = new TelnelinFontSelector(m_sysFonts, 10, Font.UNDERLINE);
      }



      //------------------------------------------------------------------
      // Standard header and footer
      //------------------------------------------------------------------
      m_frame = new TelnelinHeaderFooter(m_sysFonts);

      //------------------------------------------------------------------
      // Set title (header left)
      //------------------------------------------------------------------
      m_frame.HeaderLeft = title;

      //------------------------------------------------------------------
      // Set footer left
      //------------------------------------------------------------------
      m_frame.FooterLeft = footerLeft;

      //------------------------------------------------------------------
      // Stream for the document without footer
      //------------------------------------------------------------------
      m_pdfDataStreamWithoutFooter = new MemoryStream();

      //------------------------------------------------------------------
      // PdfWriter object used in this document at this point
      // the writer has access to the document and the output stream
      // the handler object holds the logic of the page content etc.
      //------------------------------------------------------------------
      m_pdfWriter = PdfWriter.GetInstance(this, m_pdfDataStreamWithoutFooter);

      //------------------------------------------------------------------
      // Assign the page event "chaining to the pdfWriter".
      // We have encapsulated the page properties in an own object:
      // PdfPageEventHelper (with the title, fonts to use etc.)
      // Assign the helper to the writer which will call it.
      //------------------------------------------------------------------
      m_pdfWriter.PageEvent = m_frame;

      //------------------------------------------------------------------
      // Set the security options: set encryption if requested
      //------------------------------------------------------------------
      m_encryptionEnabled = encrypt;
      // Must be set before the document is opened, because iText rejects encryption afterwards.
      // The first pass gets the same owner password that Close uses to read it back.
      if (m_encryptionEnabled)
      {
        // Encoding: no need for user password
        m_pdfWriter.SetEncryption(null, m_opw, m_per, m_enT);
      }

      //------------------------------------------------------
      // Print time
      //------------------------------------------------------
      DateTime currentDate = DateTime.Now;
      m_printTimeString = currentDate.ToShortDateString() + " "
        + currentDate.ToShortTimeString();
    }
    #endregion

    // -----------------------------------------------------------------
    //
    // Public properties
    //
    // -----------------------------------------------------------------
    #region Public properties

    public MemoryStream PdfDataStream 
    { 
      // Null before Close; afterwards it holds the final PDF with footers.
      get { return m_pdfDataStream; } 
    }


    public TelnelinHeaderFooter HeaderFooter 
    { 
      get { return m_frame; } 
    }

    public TelnelinFontSelector StdFontSel 
    { 
      get { return m_fontSelector; } 
    }

    public TelnelinFontSelector StdFontSelSwitch
    {
        get { return m_fontSelectorSwitch; }
    }

    public TelnelinFontSelector FontSelH1 
    { 
      get { return m_fontSelectorH1; } 
    }

    public TelnelinFontSelector FontSelUL 
    { 
      get { return m_fontSelectorUL; } 
    }

    public float DocumentWidth
    {
      // Content width between the side margins; for A4 with the defaults, 595 − 70.9 − 42.5 ≈
      // 481.6 pt.
      get { return (Right - Left); }
    }

    public float DocumentHeight
    {
      // Content height; for A4 with the defaults, 842 − 85.0 − 110.6 ≈ 646.4 pt.
      get { return (Top - Bottom); }
    }
    #endregion



    // -----------------------------------------------------------------
    // Public methods
    // -----------------------------------------------------------------
    #region Public methods

    /// --------------------------------------------------------------------
    /// <summary>
    /// Closes the document.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public override void Close()
    {
      // After this the first pass is complete and nothing more can be added to it; the footer is
      // stamped onto a copy.
      base.Close();

      //------------------------------------------------------
      // First close must be closed since we need the total number
      // of pages
      //------------------------------------------------------

      //------------------------------------------------------
      // New memory stream which will contain all pdf data
      //------------------------------------------------------
      m_pdfDataStream = new MemoryStream();

      //------------------------------------------------------
      // PdfStamper object to apply the footer
      // to the all pages
      //------------------------------------------------------
      PdfReader pdfReader;
      PdfStamper stamper;
      if (m_encryptionEnabled)
      {
        // When encryption is enabled the first pass is encrypted, so it can only be read back with
        // the owner password.
        pdfReader = new PdfReader(m_pdfDataStreamWithoutFooter.GetBuffer(), m_opw);
        stamper = new PdfStamper(pdfReader, m_pdfDataStream);
        // Applies the same password, permissions and mode to the final file.
        stamper.SetEncryption(null, m_opw, m_per, m_enT);
      }
      else
      {
        pdfReader = new PdfReader(m_pdfDataStreamWithoutFooter.GetBuffer());
        stamper = new PdfStamper(pdfReader, m_pdfDataStream);
      }

      // Total for the "n / total" text, e.g. "3 / 7" on page three of seven.
      int numberOfPages = pdfReader.NumberOfPages;

      //------------------------------------------------------
      // Add footer with print time and (including the page number) to
      // all pages
      //------------------------------------------------------
      for (int pageNumber = 1; pageNumber <= numberOfPages; pageNumber++)
      {
        // --------------------------------------------------
        // Footer with four columns, fixed width
        // --------------------------------------------------
        PdfPTable table = new PdfPTable(4);
        // Relative widths out of 100; on 481.6 pt that is about 192.6, 120.4, 96.3 and 72.2 pt.
        table.SetWidths(new int[] { 40, 25, 20, 15 });
        table.TotalWidth = Right - Left;
        table.LockedWidth = true;

        // Cell 1
        PdfPCell cell = new PdfPCell(m_frame.HFFontSel.Process(m_frame.FooterLeft));
        // Only the top border is drawn, forming the rule above the footer.
        cell.Border = PdfPCell.TOP_BORDER;
        cell.BorderWidth = m_frame.BorderWidth;
        cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
        // No outer padding, so the left text and the page number line up with the content edges.
        cell.PaddingLeft = 0;
        table.AddCell(cell);

        // Cell 2: Printed
        cell = new PdfPCell(m_frame.HFFontSel.Process(m_printTimeString));
        cell.Border = PdfPCell.TOP_BORDER;
        cell.BorderWidth = m_frame.BorderWidth;
        cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
        table.AddCell(cell);

        // Cell 3
        cell = new PdfPCell(new Phrase(string.Empty));
        cell.Border = PdfPCell.TOP_BORDER;
        cell.BorderWidth = m_frame.BorderWidth;
        // Empty spacer, so the row has four cells and the page number stays in the right-hand
        // column.
        table.AddCell(cell);

        // Cell 4: Page number
        cell = new PdfPCell(
          m_frame.HFFontSel.Process(pageNumber.ToString() + " / " + numberOfPages.ToString()));
        cell.Border = PdfPCell.TOP_BORDER;
        cell.BorderWidth = m_frame.BorderWidth;
        cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
        cell.PaddingRight = 0;
        table.AddCell(cell);

        // Absolute positioning below 'Bottom' by the footer margin
        table.WriteSelectedRows(
          0, -1, 
          Left, Bottom - m_frame.MarginBottom,
          stamper.GetOverContent(pageNumber));
      }

      // Close the stamper
      stamper.Close();
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a new page.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddNewPage()
    {
      // iText ignores NewPage on a page with no content yet, so two calls in a row do not produce
      // a blank page.
      base.NewPage();
    }    


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a headline 1 to the main document.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddHeadline1(String text)
    {
      Document doc = this;
      
      // If the current position is already in the last 55% of the page/
      // switch to a new page
      if (m_pdfWriter.GetVerticalPosition(false) < (0.55 * doc.PageSize.Height))
      {
        // The vertical position is measured from the page bottom, and the threshold is taken from
        // the full page height. On A4 that is 0.55 × 842 ≈ 463 pt, so a headline 1 lower than that
        // starts a new page.
        doc.NewPage();
      }

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeHeadline;

      // A one-cell table across the content width gives the grey bar; the default cell border
      // stays, unlike in headline 3.
      PdfPCell cell = new PdfPCell(FontSelH1.Process(text));
      cell.BackgroundColor = COLOR_BACKGROUND_HEADLINE;
      cell.PaddingBottom = 6;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a headline 2 to the main document.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddHeadline2(String text)
    {
      Document doc = this;
      // If the current position is already in the last 35% of the page/
      // switch to a new page
      if (m_pdfWriter.GetVerticalPosition(false) < (0.35 * doc.PageSize.Height))
      {
        // Same rule at 35 %: below about 295 pt on A4.
        doc.NewPage();
      }

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeHeadline;

      // Same bar as headline 1, but in the regular 10 pt font.
      PdfPCell cell = new PdfPCell(StdFontSel.Process(text));
      cell.BackgroundColor = COLOR_BACKGROUND_HEADLINE;
      cell.PaddingBottom = 6;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a headline 3 to the main document.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddHeadline3(String text)
    {
      Document doc = this;
      // If the current position is already in the last 20% of the page/
      // switch to a new page
      if (m_pdfWriter.GetVerticalPosition(false) < (0.2 * doc.PageSize.Height))
      {
        // Same rule at 20 %: below about 168 pt on A4.
        doc.NewPage();
      }

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeHeadline;

      PdfPCell cell = new PdfPCell(StdFontSel.Process(text));
      cell.BackgroundColor = COLOR_BACKGROUND_HEADLINE;
      cell.PaddingBottom = 6;
      // No border, unlike headlines 1 and 2.
      cell.Border = PdfPCell.NO_BORDER;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }

    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a group box headline to the main document.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddHeadlineGroupBox(String text)
    {
      Document doc = this;
      // If the current position is already in the last 15% of the page/
      // switch to a new page
      if (m_pdfWriter.GetVerticalPosition(false) < (0.15 * doc.PageSize.Height))
      {
        // 15 % is about 126 pt on A4, only some 16 pt above the default content bottom of 110.6
        // pt.
        doc.NewPage();
      }

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeHeadlineGB;

      // Underlined, with no background and no left padding, so it lines up with body text.
      PdfPCell cell = new PdfPCell(FontSelUL.Process(text));
      cell.PaddingBottom = 2;
      cell.Border = PdfPCell.NO_BORDER;
      cell.PaddingLeft = 0;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }

    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a line of text to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddTextWithExtraSpacingBeforeLine(String text)
    {
      // 12 pt spacing before, instead of the usual 4 pt.
      AddText(text, 12f);
    }    


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a line of text to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddText(String text)
    {
      AddText(text, SpacingBeforeLine);
    }    

    private void AddText(String text, float spacingBeforeLine)
    {
      Document doc = this;

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = spacingBeforeLine;

      PdfPCell cell = new PdfPCell(StdFontSel.Process(text));            
      cell.Border = PdfPCell.NO_BORDER;
      // No left padding, so the text starts at the left content edge.
      cell.PaddingLeft = 0;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }

    
    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a description - value field pair to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddValue(String description, String value)
    {
      Document doc = this;

      // Description, colon and value in the COLWIDTH_* proportions, so pairs added one after
      // another line up in columns.
      PdfPTable table = new PdfPTable(3);
      table.SetWidths(new int[] { COLWIDTH_DES, COLWIDTH_SEP, COLWIDTH_VAL });
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeLine;
      

      // Description cell
      PdfPCell cell = new PdfPCell(StdFontSel.Process(description));
      cell.Border = PdfPCell.NO_BORDER;
      cell.PaddingLeft = 0;
      cell.SetLeading(0, MultipliedLeading);
      table.AddCell(cell);

      // Separator cell
      cell = new PdfPCell(StdFontSel.Process(":"));
      // Keeps the default padding, unlike the description and value cells.
      cell.Border = PdfPCell.NO_BORDER;
      table.AddCell(cell);

      // Value cell
      cell = new PdfPCell(StdFontSel.Process(value));
      cell.Border = PdfPCell.NO_BORDER;
      cell.PaddingLeft = 0;
      cell.SetLeading(0, MultipliedLeading);
      table.AddCell(cell);

      doc.Add(table);
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a blank line to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddBlankLine()
    {
      Document doc = this;

      PdfPTable table = new PdfPTable(1);
      table.TotalWidth = doc.Right - doc.Left;
      table.LockedWidth = true;
      table.SpacingBefore = SpacingBeforeLine;

      // A space rather than an empty string, so the cell holds one line of the 10 pt font and the
      // blank line is as tall as a text line.
      PdfPCell cell = new PdfPCell(StdFontSel.Process(" "));
      cell.Border = PdfPCell.NO_BORDER;
      cell.PaddingLeft = 0;
      cell.SetLeading(0, MultipliedLeading);

      table.AddCell(cell);
      doc.Add(table);
    }
    

    /// --------------------------------------------------------------------
    /// <summary>
    /// Add dataGird content to document as table.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddDataGridViewContent(DataGridView dataGrid)
    {
      // Any failure is swallowed. Because the table is added only at the end, the document then
      // gets nothing from this grid.
      try
      {
        //------------------------------------------------------
        // Check input parameters
        //------------------------------------------------------
        if (dataGrid == null)
        {
          // A grid without columns also adds nothing, because the table constructor rejects zero
          // columns and the catch swallows that.
          return;
        }

        //------------------------------------------------------
        // The doc object
        //------------------------------------------------------
        Document doc = this;

        //------------------------------------------------------
        // Create table with column size from DataGrid.
        //------------------------------------------------------
        PdfPTable table = new PdfPTable(dataGrid.ColumnCount);

        //------------------------------------------------------
        // Set width of columns
        //------------------------------------------------------
        int[] colWidth = new int[dataGrid.ColumnCount];
        for (int i = 0; i < colWidth.Length; i++)
        {
          // Pixel widths act only as proportions, e.g. 100, 50, 50 give 50 %, 25 % and 25 % of the
          // content width. Invisible columns count too, since Visible is never checked.
          colWidth[i] = dataGrid.Columns[i].Width;
        }
        table.SetWidths(colWidth);

        //------------------------------------------------------
        // Set overall width and locked width
        //------------------------------------------------------
        table.TotalWidth = doc.Right - doc.Left;
        table.LockedWidth = true;

        //------------------------------------------------------
        // Set tables spacing before
        //------------------------------------------------------
        table.SpacingBefore = 12f;

        //------------------------------------------------------
        // Add headers from DataGrid
        //------------------------------------------------------
        foreach (DataGridViewColumn dataGridViewColumn in dataGrid.Columns)
        {
          iTextSharp.text.pdf.PdfPCell cell =
            new PdfPCell(StdFontSel.Process(dataGridViewColumn.HeaderText));

          cell.BackgroundColor = COLOR_BACKGROUND_GRIDHEAD;
          cell.PaddingBottom = 6;
          cell.SetLeading(0, MultipliedLeading);
          table.AddCell(cell);
        }

        //------------------------------------------------------
        // Reset DefaultCell
        //------------------------------------------------------
        table.DefaultCell.BackgroundColor = null;
        // The header row repeats at the top of each page the table runs onto.
        table.HeaderRows = 1;

        //------------------------------------------------------
        // Add cells from DataGrid
        //------------------------------------------------------
        foreach (DataGridViewRow dataGridViewRow in dataGrid.Rows)
        {
          // Add all our cells to the table
          foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
          {
            // Create, init standard cell
            PdfPCell cell = new PdfPCell();
            // Only string and image values are rendered. Other value types, and any cell whose
            // conversion throws, get the plain empty cell, so the columns stay aligned.
            try
            {
              // Create and add DataGrid cell based on type
              if (dataGridViewCell.FormattedValueType == typeof(string))
              {
                cell = new PdfPCell(StdFontSel.Process(dataGridViewCell.FormattedValue.ToString()));
                cell.PaddingBottom = 3;
                cell.SetLeading(0, MultipliedLeading);
              }
              else if (dataGridViewCell.FormattedValueType == typeof(System.Drawing.Image))
              {
                Image image = (Image)(dataGridViewCell as DataGridViewImageCell).Value;
                // Encoded in the image's own RawFormat.
                cell = new PdfPCell(PdfImageTool.GetInstance(image, image.RawFormat));
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                cell.VerticalAlignment = PdfPCell.ALIGN_CENTER;
              }
            }
            catch (System.Exception)
            { }
            finally
            {
              //----------------------------------------------
              // Always add cell
              //----------------------------------------------
              table.AddCell(cell);
            }
          }
        }

        //------------------------------------------------------
        // Add table to doc.
        //------------------------------------------------------
        doc.Add(table);
      }
      catch (System.Exception)
      { }
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds a field pair to the test report which has a dataGrid in switchover.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddFieldPairSwitchDataGridView(String description, DataGridView dataGrid)
    {
      try
      {
        //------------------------------------------------------
        // Check input parameters
        //------------------------------------------------------
        if (dataGrid == null)
        {
          return;
        }

        //------------------------------------------------------
        // Fixed width for all columns but first
        //------------------------------------------------------
        Document doc = this;        
        
        // Main table
        PdfPTable tableMain = new PdfPTable(1);
        tableMain.TotalWidth = doc.Right - doc.Left;
        tableMain.LockedWidth = true;
        tableMain.SpacingBefore = SpacingBeforeLine;
        // The whole block moves to the next page instead of splitting, as long as it fits on one
        // page.
        tableMain.KeepTogether = true;

        //-------------------- Table 1 --------------------
        // Description and seperator on left
        // Datagrid Table as switch dataGridView
        PdfPTable table1 = new PdfPTable(3);
        // Same proportions as AddValue, so the description and colon line up with ordinary value
        // pairs; the third cell stays empty.
        table1.SetWidths(new int[] { COLWIDTH_DES, COLWIDTH_SEP, COLWIDTH_VAL });
        table1.TotalWidth = doc.Right - doc.Left;
        table1.LockedWidth = true;
        table1.SpacingBefore = SpacingBeforeLine;

        // Description cell
        PdfPCell cell = new PdfPCell(StdFontSel.Process(description));
        cell.Border = PdfPCell.NO_BORDER;
        cell.PaddingLeft = 0;
        cell.SetLeading(0, MultipliedLeading);
        table1.AddCell(cell);

        // Separator cell
        cell = new PdfPCell(StdFontSel.Process(":"));
        cell.Border = PdfPCell.NO_BORDER;
        table1.AddCell(cell);

        // "Datagrid cell"
        cell = new PdfPCell(StdFontSel.Process(string.Empty));
        cell.Border = PdfPCell.NO_BORDER;
        table1.AddCell(cell);

        // Description table
        cell = new PdfPCell(table1);
        cell.Border = PdfPCell.NO_BORDER;
        tableMain.AddCell(cell);


        //-------------------- Table 2 --------------------
        // Datagrid 'dataGrid'
        // Create table with column size from DataGrid.
        PdfPTable table2 = new PdfPTable(dataGrid.ColumnCount);

        //------------------------------------------------------
        // Set width of columns
        //------------------------------------------------------
        int[] colWidth = new int[dataGrid.ColumnCount];
        for (int i = 0; i < colWidth.Length; i++)
        {
          if (i == 0)
          {
            // Widths are in points, e.g. five columns give 25 + 4 × 13 = 77 pt.
            colWidth[i] = 25;
          }
          else
          {
            colWidth[i] = 13;
          }
        }
        table2.SetWidths(colWidth);

        //------------------------------------------------------
        // Set overall width and locked width
        //------------------------------------------------------
        int swichoverTableWidth = 0;
        // The sum is the absolute width of the switch table and also, below, the relative width of
        // its cell in the outer table.
        Array.ForEach(colWidth, i => swichoverTableWidth += i);
        table2.TotalWidth = swichoverTableWidth;
        table2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
        table2.LockedWidth = true;

        //------------------------------------------------------
        // Add headers from DataGrid
        //------------------------------------------------------
        foreach (DataGridViewColumn dataGridViewColumn in dataGrid.Columns)
        {
          // Headers use the 8 pt switch font; the body cells below use the 10 pt standard font.
          PdfPCell cell2 =
            new PdfPCell(StdFontSelSwitch.Process(dataGridViewColumn.HeaderText));
          cell2.BackgroundColor = COLOR_BACKGROUND_GRIDHEAD;
          cell2.PaddingBottom = 4;
          cell2.SetLeading(0, MultipliedLeading);
          cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
          table2.AddCell(cell2);
        }

        //------------------------------------------------------
        // Reset DefaultCell
        //------------------------------------------------------
        table2.DefaultCell.BackgroundColor = null;
        table2.HeaderRows = 1;

        //------------------------------------------------------
        // Add cells from DataGrid
        //------------------------------------------------------
        foreach (DataGridViewRow dataGridViewRow in dataGrid.Rows)
        {
          // Reset for every row, so the first cell of each row becomes the grey, left-aligned row
          // label.
          Boolean first = true;

          // Add all our cells to the table
          foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
          {
            // Create, init standard cell
            PdfPCell cell2 = new PdfPCell();
            try
            {
              // A null FormattedValue throws here and leaves the plain empty cell, without the row
              // label styling.
              cell2 = new PdfPCell(StdFontSel.Process(dataGridViewCell.FormattedValue.ToString()));
              cell2.PaddingBottom = 3;
              cell2.SetLeading(0, MultipliedLeading);

              if (first) // first cell
              {
                first = false;
                cell2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                cell2.BackgroundColor = COLOR_BACKGROUND_GRIDHEAD;
              }
              else // following cells
              {
                cell2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                // Takes the back colour the grid displays, so state colours shown on screen carry
                // over into the PDF.
                cell2.BackgroundColor = new Color(dataGridViewCell.InheritedStyle.BackColor);
              }
            }
            catch (System.Exception)
            { }
            finally
            {
              // Always add cell
              table2.AddCell(cell2);
            }
          }
        }

        //-------------------- Merged --------------------
        // Main table
        // 2 columns, switchover on left
        // Empty filler on right
        // Fixed width
        PdfPTable table = new PdfPTable(2);
        // Relative widths. With four columns (64 pt) the switch cell gets 64/65 of 481.6 ≈ 474.2
        // pt and the filler about 7.4 pt.
        table.SetWidths(new int[] { swichoverTableWidth, 1 });
        table.TotalWidth = doc.Right - doc.Left;
        table.LockedWidth = true;

        //-------------------- Cell 1 --------------------
        // switchover dataGridView
        cell = new PdfPCell(table2);
        cell.Border = PdfPCell.NO_BORDER;
        cell.PaddingLeft = 0;
        cell.SetLeading(0, MultipliedLeading);
        table.AddCell(cell);

        //-------------------- Cell 2 --------------------
        // Format cell to fill the remaining space
        cell = new PdfPCell(StdFontSel.Process(string.Empty));
        cell.Border = PdfPCell.NO_BORDER;
        table.AddCell(cell);

        // All tables
        cell = new PdfPCell(table);
        cell.Border = PdfPCell.NO_BORDER;
        // 5 pt gap between the description line and the switch table.
        cell.PaddingTop = 5;
        tableMain.AddCell(cell);

        // Add to doc
        doc.Add(tableMain);
      }
      catch (System.Exception)
      { }
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds an image to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddImage(Image img, ImageFormat imgFormat)
    {
      // Failures are swallowed, and nothing is added.
      try
      {
        Document doc = this;

        // The image is first encoded in imgFormat and then read by iText.
        iTextSharp.text.Image pdfImage =
          PdfImageTool.GetInstance(img, imgFormat);

        if (pdfImage != null)
        {
          doc.Add(pdfImage);
        }
      }
      catch (System.Exception)
      { }
    }

    
    /// --------------------------------------------------------------------
    /// <summary>
    /// Adds an bitmap image to the test report.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public void AddBitmapImage(Image img)
    {
      AddImage(img, ImageFormat.Bmp);
    }
    #endregion
  }
}
