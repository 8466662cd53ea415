/*
 * Exports the Comm model data service's XML twice. The first copy is a plain UTF-8 file at the
 * chosen name. The second is compressed into a file named by appending ".zip" to that name. Both
 * files are created fresh with FileMode.Create, which replaces any existing file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.File;

namespace Telnelin.FDT.RS6045UI.File
{
    /// <summary>
    /// This class defines the special export function for the ComConfig XML file type
    /// </summary>
    public class ExportCommConfig2File : Export2File
    {
        public ExportCommConfig2File(Lookup lookup, Control parent) : base(lookup, parent) { }

        public override void Write2File(String fileName)
        {
            IModelDataService commDataService = ModelServiceSelector.LookFor(m_lookup, "Comm");
            // create uncompressed xml file
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // GetBytes returns the encoded text only, without a byte-order mark, even though
                // the encoding object is built with one enabled.
                byte[] myText = new UTF8Encoding(true).GetBytes(commDataService.Xml);
                fs.Write(myText, 0, myText.Length);
            }
            // create compressed configuration file .xml.zip
            fileName += ".zip";
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // SharpZip.CompressData receives the XML, the ComConfig file-type name and a fixed
                // password string.
                byte[] myText = Telnelin.Compress.SharpZip.CompressData(commDataService.Xml, ExportImportFileType.ComConfig.ToString(), "ZIP_PASSWORD_PLACEHOLDER");
                fs.Write(myText, 0, myText.Length);
            }
        }
    }
}
