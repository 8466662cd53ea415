/*
 * Exports the PnIm model data service's XML as a plain UTF-8 file and as a compressed copy named
 * by appending ".zip". First it checks that the service exists and its parameter container has a
 * model. If not, it shows an error box and writes neither file. Both writes use FileMode.Create,
 * which replaces existing files.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.File;
using Telnelin.UIControlLibrary.MessageExtras;

namespace Telnelin.FDT.RS6045UI.File
{
    /// <summary>
    /// This class defines the special export function for the PnImConfig XML file type
    /// </summary>
    public class ExportPnImConfig2File : Export2File
    {
        public ExportPnImConfig2File(Lookup lookup, Control parent) : base(lookup, parent) { }

        public override void Write2File(string fileName)
        {
            IModelDataService pnImDataService = ModelServiceSelector.LookFor(m_lookup, "PnIm");
            // A missing service and a container without a model both produce this message. The
            // method then returns normally, so callers see no exception.
            if (pnImDataService == null || !pnImDataService.ParamContainer.HasModel())
            {
                TopMostMessageBox.Show("PnImConfig (Profinet I&M configuration) not available!", "PnImConfig", MessageBoxIcon.Error);
        
                return;
            }
            // create uncompressed xml file
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // GetBytes yields the bare UTF-8 text, with no byte-order mark.
                byte[] myText = new UTF8Encoding(true).GetBytes(pnImDataService.Xml);
                fs.Write(myText, 0, myText.Length);
            }
            // create compressed configuration file .xml.zip
            fileName += ".zip";
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // The compressed data carries the PnImConfig file-type name and a fixed password
                // string.
                byte[] myText = Telnelin.Compress.SharpZip.CompressData(pnImDataService.Xml, ExportImportFileType.PnImConfig.ToString(), "ZIP_PASSWORD_PLACEHOLDER");
                fs.Write(myText, 0, myText.Length);
            }
        }
    }
}
