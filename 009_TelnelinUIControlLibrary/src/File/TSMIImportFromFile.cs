using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary.Properties;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary.File
{
    public class TSMIImportFromFile : Ixmerix.UIControlLibrary.LeToolStripMenuItem
    {
        private CultureSwitcher m_cultureSwitcher;

        public TSMIImportFromFile(Lookup lookup)
        {
            if (lookup != null)
            {
                m_cultureSwitcher = lookup.LookFor<CultureSwitcher>();
            }

            // Name matches the resource key used for the text below. The text uses the culture
            // switcher's language when a lookup provides one, else the current UI culture.
            Name = "ToolImportFromFile";
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            Alignment = ToolStripItemAlignment.Left;
            Image = Resources.ImportFromFile32;
            Text = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("ToolImportFromFile", m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }
    }
}
