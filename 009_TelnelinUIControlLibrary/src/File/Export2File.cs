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
    /// Export of DTM data to a file chosen by the user; the derived class writes the file
    /// (Write2File). A failure is logged and shown to the user.
    /// </summary>
    public abstract class Export2File
    {
        protected Lookup m_lookup;
        protected Control m_parent;
        protected CultureSwitcher m_cultureSwitcher;
        protected ILog m_logger;

        protected Export2File(Lookup lookup, Control parent)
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

        public virtual void ExportItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FileFilter;
                dialog.OverwritePrompt = true;
                dialog.Title = Resources.ResourceManager.GetString("ToolExport2File", m_cultureSwitcher.Language) ?? string.Empty;
                if (dialog.ShowDialog(m_parent) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    Write2File(dialog.FileName);
                }
                catch (Exception ex)
                {
                    if (m_logger != null)
                    {
                        m_logger.Error("Export to " + dialog.FileName + " failed", ex);
                    }
                    MessageBox.Show(m_parent,
                        (Resources.ResourceManager.GetString("MsgExportFailed", m_cultureSwitcher.Language) ?? string.Empty) + Environment.NewLine + ex.Message,
                        Resources.ResourceManager.GetString("ToolExport2File", m_cultureSwitcher.Language) ?? string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public abstract void Write2File(String fileName);
    }

    /// <summary>
    /// Import of DTM data from a file chosen by the user; the derived class reads and applies
    /// it (ReadFromFile) and throws to reject a file. A failure is logged and shown to the user.
    /// </summary>
    public abstract class ImportFromFile
    {
        protected Lookup m_lookup;
        protected Control m_parent;
        protected CultureSwitcher m_cultureSwitcher;
        protected ILog m_logger;

        protected ImportFromFile(Lookup lookup, Control parent)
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

        protected virtual string FileFilter
        {
            get { return "XML (*.xml)|*.xml|*.*|*.*"; }
        }

        public virtual void ImportItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter;
                dialog.CheckFileExists = true;
                dialog.Title = Resources.ResourceManager.GetString("ToolImportFromFile", m_cultureSwitcher.Language) ?? string.Empty;
                if (dialog.ShowDialog(m_parent) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    ReadFromFile(dialog.FileName);
                }
                catch (Exception ex)
                {
                    if (m_logger != null)
                    {
                        m_logger.Error("Import from " + dialog.FileName + " failed", ex);
                    }
                    MessageBox.Show(m_parent,
                        (Resources.ResourceManager.GetString("MsgImportFailed", m_cultureSwitcher.Language) ?? string.Empty) + Environment.NewLine + ex.Message,
                        Resources.ResourceManager.GetString("ToolImportFromFile", m_cultureSwitcher.Language) ?? string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public abstract void ReadFromFile(String fileName);
    }
}
