using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using Telnelin.Documentation.Properties;

namespace Telnelin.Documentation
{
  /// --------------------------------------------------------------------
  /// <summary>
  ///   <para>Page event that is raised to generate the page headers, 
  /// footers for the current document.</para>
  /// </summary>
  /// 
  /// <history>
  /// Marked as Standard [Sta].
  /// </history>
  /// --------------------------------------------------------------------
  public class TelnelinHeaderFooter : PdfPageEventHelper
  {
    // -----------------------------------------------------------------
    // Private variables
    // -----------------------------------------------------------------
    #region Private variables
    // Encapsulates the content of a page, including text and graphics.
    private PdfContentByte m_cb;

    // Header/footer margins
    private float m_marginTop = Utilities.MillimetersToPoints(7);
    /// <summary>
    /// Gap between the bottom of the content area and the top of the footer, which
    /// TelnelinStandardDocument.Close stamps on afterwards; 4 mm is about 11.3 pt.
    /// </summary>
    private float m_marginBottom = Utilities.MillimetersToPoints(4);
    /// <summary>
    /// Width of the rule under the header and of the rule above the footer.
    /// </summary>
    private float m_borderWidth = 1f;

    /// <summary>
    /// Empty rather than null defaults, so Process always receives a string when no title or footer
    /// text is given.
    /// </summary>
    private string m_headerLeft = string.Empty;
    private string m_footerLeft = string.Empty;

    #endregion

    // -----------------------------------------------------------------
    // Static members
    // -----------------------------------------------------------------
    #region Static members
    // Font selector for headers and footers (static since expensive)
    private static TelnelinFontSelector m_fontSelector;
    #endregion

    // -----------------------------------------------------------------
    // Constructors
    // -----------------------------------------------------------------
    #region Constructors

    /// --------------------------------------------------------------------
    /// <param name="sysFonts">System fonts (can be NULL)</param>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public TelnelinHeaderFooter(List<string> sysFonts)
    {
      // ----------------------------------------------
      // Standard font selector (static)
      // ----------------------------------------------
      if (m_fontSelector == null)
      {
        // Only the first instance builds the selector. Later instances share it, and the sysFonts
        // they pass are ignored. 9 pt is the size for header and footer text.
        m_fontSelector = new TelnelinFontSelector(sysFonts, 9);
      }
    }
    #endregion

    // -----------------------------------------------------------------
    // Public properties
    // -----------------------------------------------------------------
    #region Public properties
    /// --------------------------------------------------------------------
    /// <summary>
    /// Top margin of the content area
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public float MarginTop
    {
      // Gap between the header rule and the top of the content area; 7 mm is about 19.8 pt.
      get { return m_marginTop; }
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Bottom margin of the content area
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public float MarginBottom
    {
      get { return m_marginBottom; }
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Border width of the header and footer
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public float BorderWidth
    {
      get { return m_borderWidth; }
    }
    
    
    /// --------------------------------------------------------------------
    /// <summary>
    /// Font selector for header/footer.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public TelnelinFontSelector HFFontSel 
    { 
      // Static, so every document uses this same selector.
      get { return m_fontSelector; } 
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Left header text.
    /// Have to be set be the caller before each page creation. Not set
    /// automatically (as the footer for page numbers) since the header should be
    /// the same for the different pages (except 'Printed on').
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public string HeaderLeft
    {
      // Read at every page start, so a new value shows from the next page on.
      set { m_headerLeft = value; }
      get { return m_headerLeft; }
    }


    /// --------------------------------------------------------------------
    /// <summary>
    /// Left footer text.
    /// Have to be set be the caller before each page creation. Not set
    /// automatically (as the footer for page numbers) since the footer should be
    /// the same for the different pages (except 'Printed on').
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public string FooterLeft
    {
      // Read only when the footer is stamped at close time, so the last value set applies to every
      // page.
      set { m_footerLeft = value; }
      get { return m_footerLeft; }
    }
    #endregion


    // -----------------------------------------------------------------
    // Public methods
    // -----------------------------------------------------------------
    #region Public methods

    /// --------------------------------------------------------------------
    /// <summary>
    /// Initialize the direct content.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public override void OnOpenDocument(PdfWriter writer, Document document)
    {
      try
      {
        // Initialize the direct content member 'm_cb'
        m_cb = writer.DirectContent;
      }
      catch (System.Exception ex)
      {
        // Not rethrown, so opening the document continues.
        System.Windows.Forms.MessageBox.Show(ex.Message);
      }
    }
      

    /// --------------------------------------------------------------------
    /// <summary>
    /// Called when a page is initialized.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public override void OnStartPage(PdfWriter writer, Document document)
    {
      // The header, including the logo, is rebuilt and drawn at the start of every page.
      base.OnStartPage(writer, document);

      // -------------------------------------------------------------
      // header
      // -------------------------------------------------------------
      PdfPTable table2 = new PdfPTable(2);
      // Title takes 60 % and logo 40 % of the content width. On A4 with the default 25/15 mm side
      // margins (481.6 pt) that is about 289 pt and 193 pt.
      table2.SetWidths(new int[] { 60, 40 });
      table2.TotalWidth = document.Right - document.Left;
      // The width must be locked before TotalHeight is read. The table is then placed so its
      // bottom rule sits MarginTop above document.Top; with the default 30 mm top margin that is
      // 842 − 85.0 + 19.8 ≈ 776.8 pt.
      table2.LockedWidth = true;

      // cell1
      PdfPCell cell2 = new PdfPCell(HFFontSel.Process(HeaderLeft));
      // Only the bottom border is drawn, forming the rule below the header.
      cell2.Border = PdfPCell.BOTTOM_BORDER;
      cell2.BorderWidth = BorderWidth;
      cell2.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
      cell2.PaddingLeft = 0f;
      cell2.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
      cell2.PaddingBottom = 4;
      table2.AddCell(cell2);

      // cell2
      iTextSharp.text.Image logo = PdfImageTool.GetInstance(Resources.Logo, ImageFormat.Jpeg);
      // The logo cell is only added when an image was obtained.
      if (logo != null)
      {
        // Keeps the aspect ratio within 150 × 30 pt, so the logo never makes the header taller
        // than 30 pt plus padding.
        logo.ScaleToFit(150, 30);
        cell2 = new PdfPCell(logo);
        
        // Same border as the title cell, so the rule runs across the full width.
        cell2.Border = PdfPCell.BOTTOM_BORDER;
        cell2.BorderWidth = BorderWidth;
        cell2.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
        cell2.PaddingRight = 0f;
        cell2.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
        cell2.PaddingBottom = 2f;
        table2.AddCell(cell2);
      }
      // We place the table on page (Note: absolute positioning with 
      // TotalHeight + MarginTop above Top)
      table2.WriteSelectedRows(0, -1, document.Left, 
        document.Top + table2.TotalHeight + MarginTop, writer.DirectContent);
    }

    /// --------------------------------------------------------------------
    /// <summary>
    /// Called when a page is finished.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public override void OnEndPage(PdfWriter writer, Document document)
    {
      // The footer is not drawn here. It needs the total page count and is stamped afterwards in
      // TelnelinStandardDocument.Close.
      base.OnEndPage(writer, document);
    }      
    

    /// --------------------------------------------------------------------
    /// <summary>
    /// Clean up.
    /// </summary>
    /// 
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public override void OnCloseDocument(PdfWriter writer, Document document)
    {
      base.OnCloseDocument(writer, document);
    }
    #endregion

  }
}
