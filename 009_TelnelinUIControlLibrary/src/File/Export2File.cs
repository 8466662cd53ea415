using System;
using System.Windows.Forms;
using log4net;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Properties;

namespace Telnelin.UIControlLibrary.File
{
    /// <summary>
    /// What export and import to a file share: the lookup's culture and logger, the dialog's filter,
    /// and running the file action with a failure logged and shown to the user.
    /// </summary>
    public abstract class FileActionBase
    {
        protected Lookup m_lookup;
        protected Control m_parent;
        protected CultureSwitcher m_cultureSwitcher;
        protected ILog m_logger;

        protected FileActionBase(Lookup lookup, Control parent)
        {
            m_lookup = lookup;
            m_parent = parent;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().Name);
                }
            }
            if (m_cultureSwitcher == null)
            {
                m_cultureSwitcher = new CultureSwitcher();
            }
        }

        /// <summary>Filter of the file dialog.</summary>
        protected virtual string FileFilter
        {
            get { return "XML (*.xml)|*.xml|*.*|*.*"; }
        }

        /// <summary>Shows the dialog and runs the action on the chosen file; a failure is logged and shown.</summary>
        protected void Run(FileDialog dialog, string titleKey, string failedKey, string logText, Action<string> action)
        {
            dialog.Filter = FileFilter;
            dialog.Title = Resources.ResourceManager.GetString(titleKey, m_cultureSwitcher.Language) ?? string.Empty;
            if (dialog.ShowDialog(m_parent) != DialogResult.OK)
            {
                return;
            }
            try
            {
                action(dialog.FileName);
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error(logText + dialog.FileName + " failed", ex);
                }
                MessageBox.Show(m_parent,
                    (Resources.ResourceManager.GetString(failedKey, m_cultureSwitcher.Language) ?? string.Empty) + Environment.NewLine + ex.Message,
                    Resources.ResourceManager.GetString(titleKey, m_cultureSwitcher.Language) ?? string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Export of DTM data to a file chosen by the user; the derived class writes the file
    /// (Write2File). A failure is logged and shown to the user.
    /// </summary>
    public abstract class Export2File : FileActionBase
    {
        protected Export2File(Lookup lookup, Control parent) : base(lookup, parent)
        {
        }

        public virtual void ExportItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.OverwritePrompt = true;
                Run(dialog, "ToolExport2File", "MsgExportFailed", "Export to ", Write2File);
            }
        }

        public abstract void Write2File(String fileName);
    }

    /// <summary>
    /// Import of DTM data from a file chosen by the user; the derived class reads and applies
    /// it (ReadFromFile) and throws to reject a file. A failure is logged and shown to the user.
    /// </summary>
    public abstract class ImportFromFile : FileActionBase
    {
        protected ImportFromFile(Lookup lookup, Control parent) : base(lookup, parent)
        {
        }

        public virtual void ImportItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckFileExists = true;
                Run(dialog, "ToolImportFromFile", "MsgImportFailed", "Import from ", ReadFromFile);
            }
        }

        public abstract void ReadFromFile(String fileName);
    }
}
