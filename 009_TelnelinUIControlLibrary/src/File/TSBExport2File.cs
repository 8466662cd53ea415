using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Services;

namespace Telnelin.UIControlLibrary.File
{
    /// <summary>Tool strip button "export to file"; the view wires its Click to an Export2File.</summary>
    public class TSBExport2File : Ixmerix.UIControlLibrary.LeToolStripButton
    {
        public TSBExport2File(Lookup lookup)
        {
            CultureSwitcher cultureSwitcher = (lookup != null) ? lookup.LookFor<CultureSwitcher>() : null;
            Name = "ToolExport2File";
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Alignment = ToolStripItemAlignment.Left;
            Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32;
            Text = Properties.Resources.ResourceManager.GetString("ToolExport2File", (cultureSwitcher != null) ? cultureSwitcher.Language : null);
            ToolTipText = Text;
        }
    }

    /// <summary>Menu item "export to file"; the view wires its Click to an Export2File.</summary>
    public class TSMIExport2File : Ixmerix.UIControlLibrary.LeToolStripMenuItem
    {
        public TSMIExport2File(Lookup lookup)
        {
            CultureSwitcher cultureSwitcher = (lookup != null) ? lookup.LookFor<CultureSwitcher>() : null;
            Name = "ToolExport2File";
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            Alignment = ToolStripItemAlignment.Left;
            Image = Ixmerix.UIControlLibrary.Properties.Resources.Save2Disk32;
            Text = Properties.Resources.ResourceManager.GetString("ToolExport2File", (cultureSwitcher != null) ? cultureSwitcher.Language : null);
        }
    }

    /// <summary>Tool strip button "import from file"; the view wires its Click to an ImportFromFile.</summary>
    public class TSBImportFromFile : Ixmerix.UIControlLibrary.LeToolStripButton
    {
        public TSBImportFromFile(Lookup lookup)
        {
            CultureSwitcher cultureSwitcher = (lookup != null) ? lookup.LookFor<CultureSwitcher>() : null;
            Name = "ToolImportFromFile";
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Alignment = ToolStripItemAlignment.Left;
            Image = Ixmerix.UIControlLibrary.Properties.Resources.ImportFromFile32;
            Text = Properties.Resources.ResourceManager.GetString("ToolImportFromFile", (cultureSwitcher != null) ? cultureSwitcher.Language : null);
            ToolTipText = Text;
        }
    }
}
