using System;
using System.IO;

namespace Telnelin.Help
{
    /// <summary>
    /// Finds the pages of the help that a DTM ships. The help namespace ("Dtm.Help") names either
    /// the help folder itself or a help file; for a file, the pages sit in the folder of the same
    /// name without extension beside it (Help\CR50.chm: Help\CR50\), or else beside the file.
    /// </summary>
    public static class HelpTool
    {
        /// <summary>The page the full help opens with when no topic is asked for.</summary>
        public const string DefaultPage = "index.htm";

        public static string GetHelpFolder(string helpNamespace)
        {
            if (string.IsNullOrEmpty(helpNamespace))
                return null;
            string path = helpNamespace;
            if (!Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (Directory.Exists(path))
                return path;
            string folder = Path.Combine(Path.GetDirectoryName(path) ?? string.Empty, Path.GetFileNameWithoutExtension(path));
            if (Directory.Exists(folder))
                return folder;
            folder = Path.GetDirectoryName(path);
            return !string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? folder : null;
        }

        /// <summary>The full path of a page of the help, or null when the help has no such page.</summary>
        public static string GetPagePath(string helpNamespace, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;
            string folder = GetHelpFolder(helpNamespace);
            if (folder == null)
                return null;
            string page = Path.Combine(folder, fileName.TrimStart('/', '\\'));
            return File.Exists(page) ? page : null;
        }

        /// <summary>The address of a page of the help (a file URI; the page need not exist).</summary>
        public static Uri BuildUri(string helpNamespace, string fileName)
        {
            string folder = GetHelpFolder(helpNamespace) ?? AppDomain.CurrentDomain.BaseDirectory;
            return new Uri(Path.GetFullPath(Path.Combine(folder, (fileName ?? string.Empty).TrimStart('/', '\\'))));
        }
    }
}
