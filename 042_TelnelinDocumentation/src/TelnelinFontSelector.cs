using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Telnelin.Documentation
{
  /// --------------------------------------------------------------------
  /// <summary>
  ///   <para>Font selector which does base font substitution for*  
  ///   all system fonts.</para>
  /// </summary>
  /// 
  /// <history>
  /// Marked as Standard [Sta].
  /// </history>
  /// --------------------------------------------------------------------
  public class TelnelinFontSelector : FontSelector
  {
    // -----------------------------------------------------------------
    // Public Methods
    // -----------------------------------------------------------------
    #region Public Methods

    /// --------------------------------------------------------------------
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public TelnelinFontSelector(List<string> sysFonts, float size)
      : this(sysFonts, size, Font.NORMAL)
    { }


    /// --------------------------------------------------------------------
    /// <history>
    /// Marked as Standard [Sta].
    /// </history>
    /// --------------------------------------------------------------------
    public TelnelinFontSelector(List<string> sysFonts, float size, int style)
    {
      // Font name comes from System.Drawing.SystemFonts.DefaultFont.Name
      AddFont(FontFactory.GetFont(System.Drawing.SystemFonts.DefaultFont.Name,
        "Identity-H", true, size, style));

      // Somes fonts does not often include the right encoding (Identity-H)
      // Therefore some characters are not printed (e.g. umlauts)
      // Best solution - it is redundant but works!
      AddFont(FontFactory.GetFont(System.Drawing.SystemFonts.DefaultFont.Name, size, style));

      // ------------------------------------------------------------------
      // Add additional system fonts
      // ------------------------------------------------------------------
      if (sysFonts != null)
      {
        // Fonts are tried in the order they are added. The default font therefore wins over these
        // system fonts, and Helvetica, added last, only covers characters that none of them
        // contain.
        foreach (String systemFontName in sysFonts)
        {
          // A family that fails to load is skipped, so one bad font name never aborts construction
          // and the remaining fonts still apply.
          try
          {
            AddFont(FontFactory.GetFont(systemFontName, "Identity-H", true, size, style));
          }
          catch (System.Exception)
          { }
        }
      }

      // ------------------------------------------------------------------
      // Other solution - add the Helvetica to ensure substitution that
      // handles all characters of the range used in this report
      // ------------------------------------------------------------------
      AddFont(FontFactory.GetFont(FontFactory.HELVETICA, size, style));
    }
    #endregion
  }
}
