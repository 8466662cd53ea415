/*
 * Exports the Config model data service's XML under the SafetyConfig file type. It writes a plain
 * UTF-8 file at the chosen name and a compressed copy named by appending ".zip".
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
    /// This class defines the special export function for the SafetyConfig XML file type
    /// </summary>
    public class ExportSafetyConfig2File : Export2File
    {
        public ExportSafetyConfig2File(Lookup lookup, Control parent) : base(lookup, parent) { }

        public override void Write2File(String fileName)
        {
            IModelDataService confDataService = ModelServiceSelector.LookFor(m_lookup, "Config");
            // create uncompressed xml file
            using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate))
            {
                // OpenOrCreate keeps an existing file's contents. Truncating to zero length here
                // stops a shorter new XML from leaving old bytes at the end.
                fs.SetLength(0);
                byte[] myText = new UTF8Encoding(true).GetBytes(confDataService.Xml);
                fs.Write(myText, 0, myText.Length);
            }
            // create compressed configuration file .xml.zip
            fileName += ".zip";
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // The compressed copy uses FileMode.Create, which truncates by itself. Its data
                // carries the SafetyConfig file-type name and a fixed password string.
                byte[] myText = Telnelin.Compress.SharpZip.CompressData(confDataService.Xml, ExportImportFileType.SafetyConfig.ToString(), "ZIP_PASSWORD_PLACEHOLDER");
                fs.Write(myText, 0, myText.Length);
            }
        }
    }
}
