using System.Text;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.File;
using Telnelin.UIControlLibrary.MessageExtras;

namespace Alrotra.FDT.PlutoUI.File
{
    /// <summary>
    /// Export of one of the DTM's models (Config, Misc, Comm, PnComm, PnIm) to an XML file, as the
    /// development tab's export buttons call it (040's RS6045 exports have
    /// the same shape). A model that is not loaded is reported and nothing is written.
    /// </summary>
    public abstract class ExportModelConfig2File : Export2File
    {
        private readonly string m_model;

        protected ExportModelConfig2File(Lookup lookup, Control parent, string model) : base(lookup, parent)
        {
            m_model = model;
        }

        public override void Write2File(string fileName)
        {
            IModelDataService service = ModelServiceSelector.LookFor(m_lookup, m_model);
            if (service == null || !service.ParamContainer.HasModel())
            {
                TopMostMessageBox.Show(m_model + " configuration not available!", m_model, MessageBoxIcon.Error);
                return;
            }
            global::System.IO.File.WriteAllText(fileName, service.Xml, new UTF8Encoding(false));
        }
    }

    public class ExportSafetyConfig2File : ExportModelConfig2File
    {
        public ExportSafetyConfig2File(Lookup lookup, Control parent) : base(lookup, parent, "Config") { }
    }

    public class ExportMiscConfig2File : ExportModelConfig2File
    {
        public ExportMiscConfig2File(Lookup lookup, Control parent) : base(lookup, parent, "Misc") { }
    }

    public class ExportCommConfig2File : ExportModelConfig2File
    {
        public ExportCommConfig2File(Lookup lookup, Control parent) : base(lookup, parent, "Comm") { }
    }

    public class ExportPnCommConfig2File : ExportModelConfig2File
    {
        public ExportPnCommConfig2File(Lookup lookup, Control parent) : base(lookup, parent, "PnComm") { }
    }

    public class ExportPnImConfig2File : ExportModelConfig2File
    {
        public ExportPnImConfig2File(Lookup lookup, Control parent) : base(lookup, parent, "PnIm") { }
    }
}
