/*
 * Builds the toolbar menu item for the RS4 import, setting its name, icon, left alignment and a
 * caption in the current language.
 */
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;

namespace Telnelin.RS6045UI.ConfigurationFromRS4
{
  /// <summary>
  /// Import RS4 configuration item for toolstrip
  /// </summary>
  public class TSMIItemImportRS4Config : LeToolStripMenuItem
  {
    /// <summary>
    /// Caltural switcher
    /// </summary>
    private CultureSwitcher m_cultureSwitcher = null;

    public TSMIItemImportRS4Config(Lookup lookup)
    {
      if (lookup != null)
      {
        m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
      }

      Name = "ToolImportRS4Configuration";
      DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
      Alignment = ToolStripItemAlignment.Left;
      Image = Telnelin.RS6045UI.Properties.Resources.ImportRS4Config32;
      // Without a culture switcher a null culture is passed, and the resource manager then uses
      // the current UI culture.
      Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
    }
  }
}
